/*
 * Sends an SMS about a verification outcome as an HTTP GET to a provider whose base URL and
 * credentials are read from configuration on each call. SendSMS picks one of four fixed message
 * texts by VerificationState and URL-encodes every query value. It returns either the provider's
 * response body or a fixed failure string, so a non-success status comes back as text rather than
 * an exception.
 */
using Microsoft.Extensions.Configuration;
using FenneVia.Core.Enums;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace FenneVia.Repos
{
    public class SMSRepo : ISMSRepo
    {
        private readonly IConfiguration configuration;

        public SMSRepo(IConfiguration configuration)
        {
            this.configuration = configuration;
        }

        public async Task<string> SendSMS(string phoneNumber, VerificationState verificationState, string verificationNumber = null)
        {
            string smsUsername = this.configuration["HollaTagsUsername"];
            string smsPassword = this.configuration["HollaTagsPassword"];
            string smsFrom = this.configuration["HollaTagsFrom"];
            string smsBaseUrl = this.configuration["SMSBaseUrl"];
            // Stays empty for any other VerificationState, and the request is still sent with an
            // empty msg.
            string body = "";
            if (verificationState == VerificationState.SUCCESSFUL)
            {
                // Only the success text carries verificationNumber; a null value leaves the number
                // blank in the interpolated string.
                body = GetSuccessSMSBody(verificationNumber);
            }
            else if (verificationState == VerificationState.MISMATCH)
            {
                body = this.GetMismatchSMSBody();
            }
            else if (verificationState == VerificationState.NOT_CAPTURED)
            {
                body = this.GetNotCapturedSMSBody();
            }
            else if (verificationState == VerificationState.ERROR)
            {
                body = this.GetErrorSMSBody();
            }
            using (HttpClient _client = new HttpClient())
            {
                // The relative "send" path resolves against this base, so the base URL needs a
                // trailing slash for its last segment to be kept.
                _client.BaseAddress = new Uri(smsBaseUrl);
                // WebUtility.UrlEncode turns spaces in the message into plus signs and escapes the
                // reserved characters in each value.
                var response = await _client.GetAsync($"send?user={WebUtility.UrlEncode(smsUsername)}&pass={WebUtility.UrlEncode(smsPassword)}&from={WebUtility.UrlEncode(smsFrom)}&to={WebUtility.UrlEncode(phoneNumber)}&msg={WebUtility.UrlEncode(body)}");
                // Callers must compare the returned text against this string to tell a rejected
                // request from the provider's own reply.
                if (!response.IsSuccessStatusCode)
                {
                    return "SMS PROVIDER DID NOT RETURN OK - SMS NOT SENT";
                }
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// Public and static, unlike the other bodies, so it can be built without an SMSRepo
        /// instance.
        /// </summary>
        public static string GetSuccessSMSBody(string verificationNumber)
        {
            return $"Your recent 'I AM ALIVE' Confirmation was successful. Your 'I AM ALIVE' Confirmation number is {verificationNumber}.";
        }

        private string GetMismatchSMSBody()
        {
            return $"Your recent I AM ALIVE Confirmation was not successful because your fingerprint matching failed. Please visit any of our office for further assistance.";
        }

        private string GetNotCapturedSMSBody()
        {
            return $"Your recent I AM ALIVE Confirmation was not successful because your record was not found in our system. Please visit any of our office for further assistance.";
        }
        private string GetErrorSMSBody()
        {
            return $"Your recent pesnioner I AM ALIVE Confirmation failed resulting to failure in your fingerprint matching. Please visit any of our office for further assistance.";
        }

    }
}
