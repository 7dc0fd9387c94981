/*
 * Records one employment period of a pensioner, with its own Id and a PensionerId matching the
 * Pensioner navigation, so a pensioner can hold many through Pensioners.EmploymentHistories.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class EmploymentHistories
    {
        public Guid Id { get; set; }
        public Guid PensionerId { get; set; }
        /// <summary>
        /// Sector appears both as text here and as SectorId; StepId, GradeId, SectorId and
        /// OrganizationId have no navigation in this class, so related rows are found by id.
        /// </summary>
        public string Sector { get; set; }
        public DateTime? FirstAppointmentDate { get; set; }
        public DateTime? LastPromotionDate { get; set; }
        public DateTime? DateOfExit { get; set; }
        public Guid? StepId { get; set; }
        public Guid? GradeId { get; set; }
        public Guid? SectorId { get; set; }
        public Guid? OrganizationId { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual Pensioners Pensioner { get; set; }
    }
}
