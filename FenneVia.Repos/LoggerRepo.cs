/*
 * Writes API and event log entries through the database context, saving each at once, and returns
 * each log table as a newest-first query.
 */
using FenneVia.Core;
using FenneVia.Data;
using System.Collections.Generic;
using System.Linq;

namespace FenneVia.Repos
{
    public class LoggerRepo : ILoggerRepo
    {
        private readonly AppDbContext db;

        public LoggerRepo(AppDbContext Db)
        {
            this.db = Db;
        }

        public void AddAPILog(APILog log)
        {
            db.APILogs.Add(log);
            db.SaveChanges();
        }

        public void AddEventLog(EventLog log)
        {
            db.EventLogs.Add(log);
            db.SaveChanges();
        }

        /// <summary>
        /// Returned unexecuted; the query runs when the caller enumerates it, using this
        /// repository's context.
        /// </summary>
        public IEnumerable<APILog> GetAPILogs()
        {
            return db.APILogs.OrderByDescending(l => l.DateCreated);
        }

        public IEnumerable<EventLog> GetEventLogs()
        {
            return db.EventLogs.OrderByDescending(l => l.DateCreated);
        }
    }
}
