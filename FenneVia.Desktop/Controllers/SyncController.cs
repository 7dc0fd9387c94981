/*
 * Sends the desktop's event and confirmation logs to the API's sync endpoints as JSON. Each call
 * reads the current settings, builds a Base64 apikey from API_USER and API_PASS, and uses a new
 * HttpClient for that one request. No failure is thrown to the caller: a non-success status or any
 * exception yields false and is written to the logger.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FenneVia.Core.Models.DTOs;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace FenneVia.Desktop.Controllers
{
    /// <summary>
    /// Posts each log as JSON to the API at API_BASEURL, with the apikey header that the screens
    /// send, and writes the outcome to the log file. True when the API took the log.
    /// </summary>
    public class SyncController : ISyncController
    {
        private readonly ILogger<SyncController> _logger;

        public SyncController(ILogger<SyncController> logger)
        {
            _logger = logger;
        }

        public Task<bool> SyncEventLog(EventLogDTO eventLog)
        {
            return Post("sync/eventlog", eventLog);
        }

        public Task<bool> SyncConfirmationLog(ConfirmationLogDTO confirmationLog)
        {
            return Post("sync/confirmationlog", confirmationLog);
        }

        private async Task<bool> Post(string path, object log)
        {
            var settings = Properties.Settings.Default;
            // The header value is Base64 of "user:pass" in ASCII. For example, user a and pass b
            // give "a:b", which encodes to YTpi.
            string apikey = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{settings.API_USER}:{settings.API_PASS}"));
            try
            {
                using (var _client = new HttpClient())
                {
                    // API_BASEURL needs its trailing slash, because a relative path such as
                    // sync/eventlog replaces the last segment of a base address that has none.
                    _client.BaseAddress = new Uri(settings.API_BASEURL);
                    _client.DefaultRequestHeaders.Add("apikey", apikey);
                    var response = await _client.PostAsync(path, new StringContent(JsonConvert.SerializeObject(log), Encoding.UTF8, "application/json"));
                    _logger.LogInformation("{Path} answered {Status}", path, (int)response.StatusCode);
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{Path} could not be sent", path);
                return false;
            }
        }
    }
}
