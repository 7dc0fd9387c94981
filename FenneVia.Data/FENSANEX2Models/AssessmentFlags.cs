/*
 * Attaches one flag type to one assessment, recording the creating and last-modifying users by
 * string Id, their times, and an IsDeleted flag.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class AssessmentFlags
    {
        public Guid Id { get; set; }
        public Guid AssessmentId { get; set; }
        public Guid FlagTypeId { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy hold AspNetUsers.Id strings for the two user navigations below.
        /// </summary>
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid Rowguid { get; set; }

        public virtual Assessments Assessment { get; set; }
        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual FlagTypes FlagType { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
    }
}
