/*
 * Saves legacy FENSANEXTest1Context rows to SQLite: a pensioner with a contact row, and a request
 * pointing to a lookup row. A second context then reads them back through navigation properties.
 */
using System.Linq;
using FenneVia.Data.FENSANEX1Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class LegacyContextTests
  {
    /// <summary>
    /// Each context uses the caller's open connection. EnsureCreated builds the schema only when it
    /// is absent, so the second context sees the first context's rows.
    /// </summary>
    private static FENSANEXTest1Context Create(SqliteConnection connection)
    {
      var db = new FENSANEXTest1Context(new DbContextOptionsBuilder<FENSANEXTest1Context>().UseSqlite(connection).Options);
      db.Database.EnsureCreated();
      return db;
    }

    [Fact]
    public void PensionersAndTheirChildRowsAreStoredAndReadBack()
    {
      // An in-memory SQLite database lives only while its connection is open, so one connection is
      // opened here and shared by both contexts.
      var connection = new SqliteConnection("DataSource=:memory:");
      connection.Open();
      using (var db = Create(connection))
      {
        var pensioner = new TblPensioners { PensionerId = 7, PensionerNumber = "PN7", FirstName = "Ada" };
        pensioner.TblPensionerContactInfo.Add(new TblPensionerContactInfo { ResidentialAddress = "1 Marina" });
        db.TblPensioners.Add(pensioner);
        db.TblLkAdjustmentDirection.Add(new TblLkAdjustmentDirection { Id = 1, Direction = "UP" });
        // AdjustmentDirection 1 refers to the lookup row with Id 1.
        db.TblCippdPr.Add(new TblCippdPr { PensionerId = 7, AccountNo = "0011", AdjustmentDirection = 1 });
        db.SaveChanges();
      }

      using (var db = Create(connection))
      {
        // A new context tracks nothing, so Include must load the child rows from the database.
        var pensioner = db.TblPensioners.Include(p => p.TblPensionerContactInfo).AsQueryable().Single(p => p.PensionerNumber == "PN7");
        Assert.Equal("1 Marina", Assert.Single(pensioner.TblPensionerContactInfo).ResidentialAddress);
        var request = db.TblCippdPr.Include(r => r.AdjustmentDirectionNavigation).AsQueryable().Single();
        Assert.Equal("UP", request.AdjustmentDirectionNavigation.Direction);
      }
    }
  }
}
