/*
 * Stores a pensioner's finger enrollment as a string, with an override flag and comment, keyed by
 * PensionerId, which matches the Pensioner navigation, plus creator and modifier user links.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class Biometrics
    {
        public Guid PensionerId { get; set; }
        public string FingerEnrollment { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public bool OverrideFingerEnrollemnt { get; set; }
        public string OverrideComment { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual Pensioners Pensioner { get; set; }
    }
}
