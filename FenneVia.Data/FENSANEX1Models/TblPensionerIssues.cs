/*
 * Holds one set of issue flags for a pensioner. Each flag is a nullable bool, so it can be true,
 * false or not yet set. A validation status string and the owning pensioner's key sit beside the
 * flags.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionerIssues
    {
        public int RecordId { get; set; }
        public bool? NonEnrollementIntoMp { get; set; }
        public bool? NonHarmonizationofMp { get; set; }
        public bool? ShortPaymentOfMp { get; set; }
        public bool? ShortPaymentOfGratuity { get; set; }
        public bool? NonPaymentOfGratuity { get; set; }
        public bool? OmissionFromMp { get; set; }
        public bool? Notes { get; set; }
        public string ValidationStatus { get; set; }
        public long PensionerId { get; set; }
        public bool? PensionArrears { get; set; }
        public bool? DeathCase { get; set; }

        /// <summary>
        /// Links to the owning TblPensioners row by PensionerId; the pensioner's TblPensionerIssues
        /// collection is the reverse side.
        /// </summary>
        public virtual TblPensioners Pensioner { get; set; }
    }
}
