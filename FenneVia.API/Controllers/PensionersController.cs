/*
 * Serves the desktop's two-step pensioner search over HTTP and sends a pensioner's latest
 * confirmation number by SMS or e-mail. Step one only reports whether a pensioner number exists.
 * Step two looks up the pensioner by number plus the search text, counts wrong tries against the
 * pensioner the number belongs to, and refuses when tries are locked or when the pensioner cannot
 * be confirmed again yet. Every return path of both steps writes an event log through LogStep. The
 * two notify endpoints need a verification log already stored for the pensioner and answer 404
 * when there is none.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenneVia.API.Helpers;
using FenneVia.Core;
using FenneVia.Core.Enums;
using FenneVia.Core.Helpers;
using FenneVia.Repos;
using Microsoft.AspNetCore.Mvc;

namespace FenneVia.API.Controllers
{
    /// <summary>
    /// Finds pensioners for the desktop's two search steps and sends their confirmation numbers.
    /// </summary>
    [Route("pensioners")]
    [ApiController]
    public class PensionersController : ControllerBase
    {
        /// <summary>
        /// These come from Startup's scoped registrations, so each request gets its own
        /// repositories and sender.
        /// </summary>
        private readonly IPensionerRepo pensionerRepo;
        private readonly ILoggerRepo loggerRepo;
        private readonly ISMSRepo smsRepo;
        private readonly EmailSender emailSender;

        public PensionersController(IPensionerRepo pensionerRepo, ILoggerRepo loggerRepo, ISMSRepo smsRepo, EmailSender emailSender)
        {
            this.pensionerRepo = pensionerRepo;
            this.loggerRepo = loggerRepo;
            this.smsRepo = smsRepo;
            this.emailSender = emailSender;
        }

        [HttpGet("CheckPensionerNumber")]
        public IActionResult CheckPensionerNumber(string pensionerNumber, string ip, bool isMobile, bool isFacial)
        {
            // An unknown number is still a 200 answer with Data false; only the event log marks it
            // as failed, with the number itself used as the search text.
            bool exists = pensionerRepo.IsVPensionerNumberExist(pensionerNumber);
            LogStep(VerificationSteps.AUTH_STEP1, pensionerNumber, pensionerNumber, null, ip, isMobile, isFacial,
                exists ? null : "Pensioner number not found");
            return Ok(new Success { IsSuccess = true, Data = exists });
        }

        [HttpGet]
        public IActionResult GetPensioner(string pensionerNumber, string search, string ip, bool isMobile, bool isFacial)
        {
            // Tries are counted against the pensioner that the number names, whatever account
            // number comes with it.
            string ownerId = pensionerRepo.GetVPensioners().AsQueryable()
                .Where(p => p.PensionerNumber == pensionerNumber).Select(p => p.Id).FirstOrDefault();
            // A locked pensioner is refused before any lookup, so it cannot keep guessing. An
            // unknown pensioner number leaves ownerId null, which skips both the lock check and
            // the try counting.
            if (ownerId != null && pensionerRepo.IsPensionerVerificationTryLocked(ownerId))
            {
                string locked = "Too many wrong account numbers were given for this pensioner. Please visit any of our office for further assistance.";
                LogStep(VerificationSteps.AUTH_STEP2, search, pensionerNumber, ownerId, ip, isMobile, isFacial, locked);
                return BadRequest(new { errorMessage = locked });
            }

            // Null here means the pensioner number and the search text together matched no
            // pensioner.
            VPensioner pensioner = pensionerRepo.GetVPensioner(pensionerNumber, search);
            if (pensioner == null)
            {
                string notFound = "Pensioner record not found.";
                if (ownerId != null)
                    notFound += $" {pensionerRepo.LogPensionerVerificationTry(ownerId)} tries left.";
                LogStep(VerificationSteps.AUTH_STEP2, search, pensionerNumber, ownerId, ip, isMobile, isFacial, notFound);
                // A miss is returned as 200 with IsSuccess false. The locked and already-confirmed
                // cases instead return 400 with an errorMessage body.
                return Ok(new Success { IsSuccess = false, Data = notFound });
            }

            // When CanVerify is false the pensioner's confirmation is still current, and the
            // answer gives the next confirmation date from the repository.
            if (!pensionerRepo.CanVerify(pensioner.Id))
            {
                string confirmed = $"Pensioner has already been confirmed. The next confirmation date is {pensionerRepo.GetNextConfirmationDate(pensioner.Id)}.";
                LogStep(VerificationSteps.AUTH_STEP2, search, pensionerNumber, pensioner.Id, ip, isMobile, isFacial, confirmed);
                return BadRequest(new { errorMessage = confirmed });
            }

            LogStep(VerificationSteps.AUTH_STEP2, search, pensionerNumber, pensioner.Id, ip, isMobile, isFacial, null);
            // Only the first image the repository returns is sent; when there is none, Base64Image
            // is null.
            return Ok(new Success
            {
                IsSuccess = true,
                Data = new
                {
                    pensioner.Id,
                    pensioner.FirstName,
                    pensioner.MiddleName,
                    pensioner.LastName,
                    pensioner.PensionerNumber,
                    pensioner.EmailAddress,
                    pensioner.FingerprintTemplate,
                    Base64Image = pensionerRepo.GetVPensionerImages(pensioner.Id).FirstOrDefault()?.PhotoImage
                }
            });
        }

        [HttpGet("smsnotify")]
        public async Task<IActionResult> SMSNotify(string id, string phonenumber)
        {
            // Here id is the VPensioner id. The most recent verification log supplies the
            // confirmation number, and such logs are stored when the desktop posts to
            // sync/confirmationlog.
            VPensionerVerificationLog log = pensionerRepo.GetRecentVPensionerVerificationLog(id);
            if (log == null)
                return NotFound(new { errorMessage = "No confirmation was found for this pensioner." });

            // The SMS response text is saved on that same log entry and also returned to the
            // caller as Data.
            string smsResponse = await smsRepo.SendSMS(phonenumber, VerificationState.SUCCESSFUL, log.VerificationId);
            pensionerRepo.UpdateVPensionerVerificationLog(id, log.VerificationId, smsResponse);
            return Ok(new Success { IsSuccess = true, Data = smsResponse });
        }

        [HttpPost("notify")]
        public async Task<IActionResult> Notify(string id, string email, bool isHtml)
        {
            VPensionerVerificationLog log = pensionerRepo.GetRecentVPensionerVerificationLog(id);
            if (log == null)
                return NotFound(new { errorMessage = "No confirmation was found for this pensioner." });

            // Unlike smsnotify, nothing about this e-mail is written back to the verification log.
            await emailSender.SendConfirmationNumber(email, log.VerificationId, isHtml);
            return Ok(new Success { IsSuccess = true });
        }

        /// <summary>
        /// A step succeeds when no error message is given.
        /// </summary>
        private void LogStep(string step, string searchText, string pensionerNumber, string vPensionerId, string ip, bool isMobile, bool isFacial, string errorMessage)
        {
            // DateCreated uses the server's local time. isMobile chooses handheld or desktop as
            // the device, and isFacial chooses facial or fingerprint as the medium.
            loggerRepo.AddEventLog(new EventLog
            {
                Type = step,
                SearchText = searchText,
                IP = ip,
                IsSuccess = errorMessage == null,
                ErrorMessage = errorMessage,
                PensionerNumber = pensionerNumber,
                VPensionerId = vPensionerId,
                DeviceUsed = isMobile ? DeviceUsed.HANDHELD : DeviceUsed.DESKTOP,
                Medium = isFacial ? Medium.FACIAL : Medium.FINGERPRINT,
                DateCreated = DateTime.Now
            });
        }
    }
}
