/*
 * The older row of each kind is added first, so getting "new" before "old" shows that both
 * LoggerRepo lists are sorted by DateCreated, newest first, and not returned in insertion order.
 */
using System;
using System.Linq;
using FenneVia.Core;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class LoggerRepoTests
  {
    [Fact]
    public void LogsComeBackNewestFirst()
    {
      var repo = new LoggerRepo(TestDb.Create());
      repo.AddEventLog(new EventLog { Type = "old", DateCreated = DateTime.Now.AddHours(-1) });
      repo.AddEventLog(new EventLog { Type = "new", DateCreated = DateTime.Now });
      repo.AddAPILog(new APILog { EndPoint = "old", DateCreated = DateTime.Now.AddHours(-1) });
      repo.AddAPILog(new APILog { EndPoint = "new", DateCreated = DateTime.Now });

      Assert.Equal(new[] { "new", "old" }, repo.GetEventLogs().Select(l => l.Type));
      Assert.Equal(new[] { "new", "old" }, repo.GetAPILogs().Select(l => l.EndPoint));
    }
  }
}
