/*
 * Receives the logs that the desktop posts and stores them. Event logs go to the logger
 * repository, and confirmation logs become pensioner verification logs. A confirmation log that
 * carries an e-mail address also sends its confirmation number as a plain-text e-mail. Both
 * endpoints answer with IsSuccess true once the calls return.
 */
using System;
using System.Threading.Tasks;
using FenneVia.API.Helpers;
using FenneVia.Core;
using FenneVia.Core.Helpers;
using FenneVia.Core.Models.DTOs;
using FenneVia.Repos;
using Microsoft.AspNetCore.Mvc;

namespace FenneVia.API.Controllers
{
    /// <summary>
    /// Stores the logs that the desktop sends after each fingerprint match.
    /// </summary>
    [Route("sync")]
    [ApiController]
    public class SyncController : ControllerBase
    {
        private readonly IPensionerRepo pensionerRepo;
        private readonly ILoggerRepo loggerRepo;
        private readonly EmailSender emailSender;

        public SyncController(IPensionerRepo pensionerRepo, ILoggerRepo loggerRepo, EmailSender emailSender)
        {
            this.pensionerRepo = pensionerRepo;
            this.loggerRepo = loggerRepo;
            this.emailSender = emailSender;
        }

        [HttpPost("eventlog")]
        public IActionResult EventLog(EventLogDTO log)
        {
            // DateCreated is stamped here rather than taken from the DTO, so it records when the
            // server received the log.
            loggerRepo.AddEventLog(new EventLog
            {
                Type = log.EventType,
                IP = log.IP,
                IsSuccess = log.IsSuccess,
                VPensionerId = log.VPensionerId,
                ErrorMessage = log.ErrorMessage,
                PensionerNumber = log.PensionerNumber,
                DeviceUsed = log.DeviceUsed,
                Medium = log.Medium,
                DateCreated = DateTime.Now
            });
            return Ok(new Success { IsSuccess = true });
        }

        [HttpPost("confirmationlog")]
        public async Task<IActionResult> ConfirmationLog(ConfirmationLogDTO log)
        {
            // The log is stored before the e-mail goes out. A null, empty or whitespace-only
            // address skips the e-mail.
            pensionerRepo.AddVPensionerVerificationLog(log.VPensionerId, log.VerificationId, log.Duration, log.IP, log.DeviceUsed, log.Medium);
            if (!string.IsNullOrWhiteSpace(log.EmailAddress))
                await emailSender.SendConfirmationNumber(log.EmailAddress, log.VerificationId, false);
            return Ok(new Success { IsSuccess = true });
        }
    }
}
