/*
 * Declares adding and reading back API logs and event logs.
 */
using FenneVia.Core;
using System.Collections.Generic;

namespace FenneVia.Repos
{
    public interface ILoggerRepo
    {
        void AddAPILog(APILog log);
        void AddEventLog(EventLog log);
        IEnumerable<APILog> GetAPILogs();
        IEnumerable<EventLog> GetEventLogs();
    }
}
