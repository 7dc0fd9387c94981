/*
 * Verification site lookup under a state; StateId and State pair with TblLkStates, whose
 * collection lists these sites back.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkVerificationlocations
    {
        public short VerificationLocationId { get; set; }
        public byte StateId { get; set; }
        public string SiteName { get; set; }
        public string Notes { get; set; }
        public string StateCode { get; set; }
        public string PensionerCode { get; set; }

        public virtual TblLkStates State { get; set; }
    }
}
