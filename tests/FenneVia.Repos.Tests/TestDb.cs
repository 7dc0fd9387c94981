/*
 * Builds test fixtures. Create gives each test its own empty SQLite database in memory with the
 * schema made from the model. Settings builds configuration holding only the expiry and try-count
 * keys. AddVPensioner writes one view row into a context from Create.
 */
using System.Collections.Generic;
using FenneVia.Data;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace FenneVia.Repos.Tests
{
  /// <summary>
  /// A fresh AppDbContext over an in-memory SQLite database, schema by EnsureCreated.
  /// </summary>
  internal static class TestDb
  {
    public static AppDbContext Create()
    {
      var connection = new SqliteConnection("DataSource=:memory:");
      // An in-memory SQLite database lasts only while its connection is open, so the opened
      // connection goes to the context and the data survives between calls.
      connection.Open();
      var db = new AppDbContext(new DbContextOptionsBuilder<AppDbContext>().UseSqlite(connection).Options);
      // EnsureCreated makes PensionersView as a table here, which lets AddVPensioner insert into
      // it.
      db.Database.EnsureCreated();
      return db;
    }

    public static IConfiguration Settings(int expiryMonths = 3, int tryCount = 3)
    {
      return new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
      {
        ["VerificationExpiryDuration"] = expiryMonths.ToString(),
        ["TryCount"] = tryCount.ToString()
      }).Build();
    }

    /// <summary>
    /// PensionersView is keyless, so its rows go in by SQL.
    /// </summary>
    public static void AddVPensioner(AppDbContext db, string id, string number, string account, string firstName = "Ada")
    {
      // ExecuteSqlRaw turns {0} to {3} into parameters, so the values are not pasted into the SQL
      // text.
      db.Database.ExecuteSqlRaw("INSERT INTO PensionersView (Id, PensionerNumber, AccountNumber, FirstName, MiddleName, LastName, BVN) VALUES ({0}, {1}, {2}, {3}, 'B', 'Obi', '222')",
        id, number, account, firstName);
    }
  }
}
