/*
 * Checks that the field report for one year and month yields a row only for verification logs
 * dated in that month whose pensioner id has a row in the pensioners view, with the row's fields
 * taken from that view row. The seeded logs cover one match, one log from the wrong month and one
 * log with an unknown pensioner.
 */
using System;
using System.Threading.Tasks;
using FenneVia.Core;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class ReportRepoTests
  {
    [Fact]
    public async Task FieldReportTakesTheMonthsLogsOfKnownPensioners()
    {
      var db = TestDb.Create();
      TestDb.AddVPensioner(db, "v1", "PN1", "0011");
      db.FieldVerificationLogs.Add(new FieldVerificationLog { VPensionerId = "v1", VerificationNumber = "V-MAY", DateCreated = new DateTime(2026, 5, 4, 9, 30, 0) });
      // June 1 lies outside May, so this log must not appear.
      db.FieldVerificationLogs.Add(new FieldVerificationLog { VPensionerId = "v1", VerificationNumber = "V-JUNE", DateCreated = new DateTime(2026, 6, 1) });
      // No view row has this id, so the log has no pensioner to join and is dropped.
      db.FieldVerificationLogs.Add(new FieldVerificationLog { VPensionerId = "unknown", VerificationNumber = "V-LOST", DateCreated = new DateTime(2026, 5, 5) });
      db.SaveChanges();

      var report = await new ReportRepo(db).GetFieldReport(2026, 5);

      var row = Assert.Single(report);
      Assert.Equal("V-MAY", row.VerificationId);
      // The name joins first, middle and last name with spaces; 'B' and 'Obi' are fixed by
      // AddVPensioner.
      Assert.Equal("Ada B Obi", row.PensionerName);
      Assert.Equal("PN1", row.PensionerNumber);
      Assert.Equal("0011", row.AccountNumber);
      Assert.Equal("222", row.BVN);
      // The expected text is built with the same pattern under the current culture, so month and
      // AM/PM wording match the repo's output only if it also formats under the current culture.
      Assert.Equal(new DateTime(2026, 5, 4, 9, 30, 0).ToString("MMM dd, yyyy 'at' hh:mmtt"), row.VerificationDate);
    }
  }
}
