/*
 * Mirrors Biometrics for a NoK record: finger enrollment string, override flag and comment, keyed
 * by NoKid, which matches the NoK navigation; NoKs points back through a single NoKbiometrics
 * reference.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class NoKbiometrics
    {
        public Guid NoKid { get; set; }
        public string FingerEnrollment { get; set; }
        public bool OverrideFingerEnrollemnt { get; set; }
        public string OverrideComment { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual NoKs NoK { get; set; }
    }
}
