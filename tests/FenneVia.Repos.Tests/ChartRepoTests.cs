/*
 * Seeds a TestDb database with event logs and verification logs, then checks the counts ChartRepo
 * derives from them. These are success and failure counts per step, counts per state, and per-city
 * hit rows with an average duration.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenneVia.Core;
using FenneVia.Core.Enums;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class ChartRepoTests
  {
    /// <summary>
    /// Each call saves at once, so every seeded row is already stored when the repository reads.
    /// </summary>
    private static void AddEvent(Data.AppDbContext db, string type, bool ok, string state = null, string city = null)
    {
      db.EventLogs.Add(new EventLog { Type = type, IsSuccess = ok, LocationState = state, LocationCity = city, DateCreated = DateTime.Now });
      db.SaveChanges();
    }

    [Fact]
    public void StepCountsSplitBySuccess()
    {
      var db = TestDb.Create();
      // Three AUTH_STEP1 rows, one success and two failures, plus one CONFITMATION success give
      // step 1 counts of 1 and 2, and totals of 2 successes and 2 failures.
      AddEvent(db, VerificationSteps.AUTH_STEP1, true);
      AddEvent(db, VerificationSteps.AUTH_STEP1, false);
      AddEvent(db, VerificationSteps.AUTH_STEP1, false);
      AddEvent(db, VerificationSteps.CONFITMATION, true);
      var repo = new ChartRepo(db);

      var step1 = repo.GetHitsDetails().Single(c => c.Type == VerificationSteps.AUTH_STEP1);
      Assert.Equal(1, step1.SucessHitsCount);
      Assert.Equal(2, step1.FailedHitsCount);
      // SearchStep1Count counts both outcomes, giving 3, while SearchStep2Count is 0 because no
      // such rows were added.
      var hits = repo.GetVerificationHitsData();
      Assert.Equal(3, hits.SearchStep1Count);
      Assert.Equal(1, hits.ConfirmationCount);
      Assert.Equal(0, hits.SearchStep2Count);
      // A null type totals every step.
      var all = repo.GetHitsChartData(null);
      Assert.Equal(2, all.TotalSuccessCount);
      Assert.Equal(2, all.TotalFailedCount);
      Assert.Equal(1, repo.GetHitsChartData(VerificationSteps.CONFITMATION).TotalSuccessCount);
    }

    [Fact]
    public async Task StateCountsComeFromTheEventLogs()
    {
      var db = TestDb.Create();
      AddEvent(db, "X", true, "Lagos");
      AddEvent(db, "X", false, "Lagos");
      AddEvent(db, "X", true, "Kano");

      var counts = await new ChartRepo(db).GetLocationStateCount();

      // Failures count too: Lagos has one success and one failure, so its count is 2.
      Assert.Equal(2, counts.Single(c => c.LocationState == "Lagos").StateCount);
      Assert.Equal(1, counts.Single(c => c.LocationState == "Kano").StateCount);
    }

    [Fact]
    public async Task CityHitsTakeTheAverageTimeFromTheVerificationLogs()
    {
      var db = TestDb.Create();
      AddEvent(db, "X", true, "Lagos", "Ikeja");
      AddEvent(db, "X", false, "Lagos", "Ikeja");
      AddEvent(db, "X", true, "Lagos", "Epe");
      AddEvent(db, "X", true, "Kano", "Kano");
      // The two Ikeja durations of 10 and 30 average to 20. Epe has events but no verification
      // logs, so its AverageTime comes back as -1.
      db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog { City = "Ikeja", State = "Lagos", Duration = 10, DateCreated = DateTime.Now });
      db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog { City = "Ikeja", State = "Lagos", Duration = 30, DateCreated = DateTime.Now });
      db.SaveChanges();

      var rows = await new ChartRepo(db).GetLocationStateHitsTableData("Lagos");

      // Only cities in Lagos are returned, Ikeja and Epe, and not Kano.
      Assert.Equal(2, rows.Count);
      var ikeja = rows.Single(r => r.LocationCity == "Ikeja");
      Assert.Equal(2, ikeja.TotalHits);
      Assert.Equal(1, ikeja.SuccessHits);
      Assert.Equal(1, ikeja.FailedHits);
      Assert.Equal(20, ikeja.AverageTime);
      Assert.Equal(-1, rows.Single(r => r.LocationCity == "Epe").AverageTime);
    }
  }
}
