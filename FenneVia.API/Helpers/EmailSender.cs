/*
 * Sends a confirmation number by e-mail, reusing the SMS success text as the body so both channels
 * carry the same wording. SMTP host, port and sender address are read from configuration on every
 * send, and a new client and message are created and disposed for each call.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using FenneVia.Repos;
using Microsoft.Extensions.Configuration;

namespace FenneVia.API.Helpers
{
    /// <summary>
    /// E-mails a confirmation number through the SMTP server named by SMTPHost and SMTPPort.
    /// </summary>
    public class EmailSender
    {
        private readonly IConfiguration configuration;

        public EmailSender(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public async Task SendConfirmationNumber(string emailAddress, string verificationNumber, bool isHtml)
        {
            string text = SMSRepo.GetSuccessSMSBody(verificationNumber);
            // Convert.ToInt32 turns a missing SMTPPort into 0 and throws on non-numeric text. For
            // HTML mail the text is HTML-encoded and wrapped in one paragraph.
            using (var client = new SmtpClient(configuration["SMTPHost"], Convert.ToInt32(configuration["SMTPPort"])))
            using (var message = new MailMessage(configuration["SMTPFrom"], emailAddress, "I AM ALIVE Confirmation",
                isHtml ? $"<p>{WebUtility.HtmlEncode(text)}</p>" : text) { IsBodyHtml = isHtml })
            {
                await client.SendMailAsync(message);
            }
        }
    }
}
