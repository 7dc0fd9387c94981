using System.Threading.Tasks;
using FenneVia.Core.Models.DTOs;

namespace FenneVia.Desktop.Controllers
{
    /// <summary>
    /// Sends the desktop's logs to the API.
    /// </summary>
    public interface ISyncController
    {
        Task<bool> SyncEventLog(EventLogDTO eventLog);
        Task<bool> SyncConfirmationLog(ConfirmationLogDTO confirmationLog);
    }
}
