/*
 * Holds biometric data for a pensioner, keyed by RecordId and tied to the pensioner only through
 * the PensionerNumber text.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblBiometrics
    {
        public long RecordId { get; set; }
        public string PensionerNumber { get; set; }
        public string FileName { get; set; }
        public string FingerPrint { get; set; }
        /// <summary>
        /// Raw bytes; this class records no format for them.
        /// </summary>
        public byte[] Passport { get; set; }
        public string Notes { get; set; }
        public string AddedBy { get; set; }
        public DateTime? AddedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// Same short type as TblLkVerificationlocations.VerificationLocationId, though no
        /// navigation property links them here.
        /// </summary>
        public short? VerificationLocationId { get; set; }
        public DateTime? LastVerificationDate { get; set; }
    }
}
