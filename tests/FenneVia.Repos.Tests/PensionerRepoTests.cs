/*
 * Exercises PensionerRepo on a TestDb database, with TestDb.Settings supplying the expiry months
 * and try count limit its rules use. The tests cover storing and finding pensioner records and
 * images, the wait between confirmations, the next confirmation date, the countdown of
 * verification tries, and lookup of a VPensioner by two numbers together.
 */
using System;
using System.Linq;
using FenneVia.Core;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class PensionerRepoTests
  {
    [Fact]
    public void PensionerRecordsAndImagesAreStoredAndFound()
    {
      var db = TestDb.Create();
      var repo = new PensionerRepo(db, TestDb.Settings());

      // AddNewPensioner returns the new Id, which the image and lookup calls below use.
      int id = repo.AddNewPensioner(new Pensioner { PensionNumber = "PN1", AccountNumber = "0011", BVN = "B1", FirstName = "Ada", DateCreated = DateTime.Now });
      repo.AddPensionerImage(id, new byte[] { 1 });
      repo.AddVPensionerImage("v1", new byte[] { 2 });
      repo.AddVPensionerImage("v1", new byte[] { 3 });

      // The string overload finds the record by the value stored as its BVN, "B1".
      Assert.Equal(id, repo.GetPensioner("B1").Id);
      Assert.True(repo.IsPensionerExist("0011"));
      Assert.Equal(id, repo.GetMaxId());
      Assert.Single(db.PensionerImages.AsQueryable().Where(i => i.PensionerId == id));
      // After a second image for v1, the first image returned is the newer one, {3}.
      Assert.Equal(new byte[] { 3 }, repo.GetVPensionerImages("v1").First().PhotoImage);
      // DeletePensioner returns the removed record, after which the lookup by Id gives null.
      Assert.Equal("Ada", repo.DeletePensioner(id).FirstName);
      Assert.Null(repo.GetPensioner(id));
    }

    [Fact]
    public void CanVerifyWaitsForTheExpiryPeriodOnlyWhenImagesExist()
    {
      var db = TestDb.Create();
      var repo = new PensionerRepo(db, TestDb.Settings(expiryMonths: 3));

      // With no images there is nothing to wait for, so CanVerify is true even for an unknown id.
      Assert.True(repo.CanVerify("none"));

      repo.AddVPensionerImage("recent", new byte[] { 1 });
      repo.AddVPensionerVerificationLog("recent", "V1", 10, "ip", "DESKTOP", "FINGERPRINT");
      // A log created now falls within the 3-month expiry, so verification is blocked.
      Assert.False(repo.CanVerify("recent"));

      repo.AddVPensionerImage("old", new byte[] { 1 });
      // A log 91 days old no longer blocks under a 3-month expiry.
      db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog { VPensionerId = "old", VerificationId = "V0", DateCreated = DateTime.Now.AddDays(-91) });
      db.SaveChanges();
      Assert.True(repo.CanVerify("old"));

      // Images but no log: the wait counts as over on every date.
      var monthly = new PensionerRepo(db, TestDb.Settings(expiryMonths: 1));
      // The image is added through repo but checked through monthly; both share db, so monthly
      // sees it.
      repo.AddVPensionerImage("never", new byte[] { 1 });
      Assert.True(monthly.CanVerify("never"));
    }

    [Fact]
    public void NextConfirmationDateIsTheNewestLogPlusTheExpiryMonths()
    {
      var db = TestDb.Create();
      var repo = new PensionerRepo(db, TestDb.Settings(expiryMonths: 3));
      // January 31 plus 3 months clamps to April 30, since AddMonths keeps within the month's
      // days. The log 40 days older is ignored.
      var newest = new DateTime(2026, 1, 31, 10, 0, 0);
      db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog { VPensionerId = "v1", VerificationId = "A", DateCreated = newest.AddDays(-40) });
      db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog { VPensionerId = "v1", VerificationId = "B", DateCreated = newest });
      db.SaveChanges();

      Assert.Equal(new DateTime(2026, 4, 30).ToLongDateString(), repo.GetNextConfirmationDate("v1"));
      Assert.Equal("B", repo.GetRecentVPensionerVerificationLog("v1").VerificationId);
    }

    [Fact]
    public void TriesCountDownAndLockAtTheTryCountLimit()
    {
      // With tryCount 3, each logged try returns the tries left: 2, 1, then 0. At 0 the id is
      // locked, and a fourth try still returns 0.
      var repo = new PensionerRepo(TestDb.Create(), TestDb.Settings(tryCount: 3));

      Assert.False(repo.IsPensionerVerificationTryLocked("v1"));
      Assert.Equal(2, repo.LogPensionerVerificationTry("v1"));
      Assert.Equal(1, repo.LogPensionerVerificationTry("v1"));
      Assert.False(repo.IsPensionerVerificationTryLocked("v1"));
      Assert.Equal(0, repo.LogPensionerVerificationTry("v1"));
      Assert.True(repo.IsPensionerVerificationTryLocked("v1"));
      Assert.Equal(0, repo.LogPensionerVerificationTry("v1"));
      // Tries are counted per id, so v2 is unaffected.
      Assert.False(repo.IsPensionerVerificationTryLocked("v2"));
    }

    [Fact]
    public void VPensionerIsFoundOnlyByBothNumbers()
    {
      var db = TestDb.Create();
      var repo = new PensionerRepo(db, TestDb.Settings());
      TestDb.AddVPensioner(db, "v1", "PN1", "0011");

      // Both numbers must match; changing either one finds nothing.
      Assert.Equal("v1", repo.GetVPensioner("PN1", "0011").Id);
      Assert.Null(repo.GetVPensioner("PN1", "9999"));
      Assert.Null(repo.GetVPensioner("PN2", "0011"));
      // IsVPensionerNumberExist checks the pension number alone, while IsVPensionerExist needs
      // both numbers.
      Assert.True(repo.IsVPensionerNumberExist("PN1"));
      Assert.False(repo.IsVPensionerExist("PN1", "9999"));
      Assert.Equal("Ada", repo.FindVPensioner("v1").FirstName);
    }
  }
}
