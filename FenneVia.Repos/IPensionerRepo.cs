/*
 * Declares storage operations for Pensioner records, keyed by int id or by number, and VPensioner
 * records, keyed by strings. It covers lookups, existence checks, create, update and delete, and
 * image storage, plus the verification bookkeeping below.
 */
using FenneVia.Core;
using System.Collections.Generic;

namespace FenneVia.Repos
{
    public interface IPensionerRepo
    {
        IEnumerable<Pensioner> GetPensioners();
        Pensioner GetPensioner(int id);
        bool IsPensionerExist(string number);
        Pensioner GetPensioner(string number);

        IEnumerable<VPensioner> GetVPensioners();
        VPensioner FindVPensioner(string id);
        bool IsVPensionerExist(string pensionerNumber, string search);
        bool IsVPensionerNumberExist(string number);
        VPensioner GetVPensioner(string pensionerNumber, string search);

        /// <summary>
        /// Returns an int for the new pensioner, while update returns nothing and delete hands back
        /// the removed Pensioner.
        /// </summary>
        int AddNewPensioner(Pensioner pensioner);
        void UpdatePensioner(Pensioner pensioner);
        Pensioner DeletePensioner(int id);

        int GetMaxId();
        void LogEvent(EventLog log);

        void AddPensionerImage(int pensionerId, byte[] img);
        void AddVPensionerImage(string vPensionerId, byte[] img);
        int GetVerificationExpiryDuration();
        bool CanVerify(string id);
        string GetNextConfirmationDate(string id);

        IEnumerable<VPensionerImage> GetVPensionerImages(string vPensionerId);
        VPensionerVerificationLog GetRecentVPensionerVerificationLog(string vPensionerId);
        /// <summary>
        /// Takes the verification id and client details only; the code and SMS response are written
        /// separately through UpdateVPensionerVerificationLog.
        /// </summary>
        void AddVPensionerVerificationLog(string vPensionerId, string verificationId, int duration, string ip, string device, string medium);
        void UpdateVPensionerVerificationLog(string vPensionerId, string code, string smsResponse);
        /// <summary>
        /// Logging a try returns an int, and lock state is read through
        /// IsPensionerVerificationTryLocked, both keyed by the VPensioner id.
        /// </summary>
        int LogPensionerVerificationTry(string vPensionerId);
        bool IsPensionerVerificationTryLocked(string vPensionerId);

    }
}
