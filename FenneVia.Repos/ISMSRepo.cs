/*
 * Declares sending an SMS for a verification outcome, returning text asynchronously.
 */
using FenneVia.Core.Enums;
using System.Threading.Tasks;

namespace FenneVia.Repos
{
    public interface ISMSRepo
    {
        Task<string> SendSMS(string phoneNumber, VerificationState verificationState, string verificationNumber = null);
    }
}
