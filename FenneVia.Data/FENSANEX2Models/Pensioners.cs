/*
 * Serves as the record that BioDatas, Biometrics, EmploymentHistories and NoKs point to through
 * PensionerId, pairing a location and PenNumber with audit fields and an import marker.
 * Per-pensioner details (BioDatas, Biometrics, Photos, RawFingerCaptures) are single references,
 * while assessments, audits, documents, employment histories and NoKs are collections.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class Pensioners
    {
        public Pensioners()
        {
            // Every collection is created empty so a new pensioner can take child rows directly;
            // the single references stay null until assigned or loaded.
            Assessments = new HashSet<Assessments>();
            Audits = new HashSet<Audits>();
            Documents = new HashSet<Documents>();
            EmploymentHistories = new HashSet<EmploymentHistories>();
            NoKs = new HashSet<NoKs>();
        }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Unlike most ids here, LocationId is not nullable, so every pensioner carries a location
        /// id.
        /// </summary>
        public Guid LocationId { get; set; }
        public string PenNumber { get; set; }
        public bool IsImported { get; set; }
        public string ImportId { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual Locations Location { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual BioDatas BioDatas { get; set; }
        public virtual Biometrics Biometrics { get; set; }
        public virtual Photos Photos { get; set; }
        public virtual RawFingerCaptures RawFingerCaptures { get; set; }
        public virtual ICollection<Assessments> Assessments { get; set; }
        public virtual ICollection<Audits> Audits { get; set; }
        public virtual ICollection<Documents> Documents { get; set; }
        public virtual ICollection<EmploymentHistories> EmploymentHistories { get; set; }
        public virtual ICollection<NoKs> NoKs { get; set; }
    }
}
