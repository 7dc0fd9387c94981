/*
 * Holds a pensioner's personal, bank, service-date and death details, with lookup ids each paired
 * with a virtual navigation of the same subject. It has no key property of its own: PensionerId
 * matches the Pensioner navigation, and Pensioners points back through a single BioDatas reference
 * rather than a collection. NokComputation rows refer to this class, not to Pensioners, through
 * their own Pensioner property.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class BioDatas
    {
        public BioDatas()
        {
            // Starts the collection empty so callers can add computation rows to a new instance
            // without a null check; the reference navigations below stay null until assigned or
            // loaded.
            NokComputation = new HashSet<NokComputation>();
        }

        public Guid PensionerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public int? Sex { get; set; }
        public Guid? BankId { get; set; }
        public string Bvn { get; set; }
        public string AccountNumber { get; set; }
        public DateTime? BirthDate { get; set; }
        public DateTime? FirstAppointmentDate { get; set; }
        public DateTime? LastPromotionDate { get; set; }
        public DateTime? RetirementDate { get; set; }
        public string Address { get; set; }
        public Guid? Lgaid { get; set; }
        public bool IsDead { get; set; }
        public int? DeathType { get; set; }
        /// <summary>
        /// Held as double, while NokComputation amounts are decimal, so moving a value between them
        /// needs an explicit conversion.
        /// </summary>
        public double? ComputedAmount { get; set; }
        public double? EmolumentAtRetirement { get; set; }
        public Guid? OrganisationId { get; set; }
        public Guid? StepId { get; set; }
        public Guid? PensionTypeId { get; set; }
        public Guid? GradeId { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Non-nullable, so an instance whose creation time is never set holds DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public Guid? SalaryTypeId { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime? DeathDate { get; set; }
        public double? ElectricityRebate { get; set; }
        public Guid? RetirementLocationId { get; set; }
        public Guid? ServiceTypeId { get; set; }
        public bool AccountNumberVerified { get; set; }
        public string PhoneNumber2 { get; set; }
        public string AgencyFileNumber { get; set; }
        public Guid Rowguid { get; set; }

        public virtual Banks Bank { get; set; }
        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual Grades Grade { get; set; }
        public virtual Lgas Lga { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual Organisations Organisation { get; set; }
        public virtual PensionTypes PensionType { get; set; }
        public virtual Pensioners Pensioner { get; set; }
        /// <summary>
        /// The navigation for RetirementLocationId is typed States.
        /// </summary>
        public virtual States RetirementLocation { get; set; }
        public virtual SalaryTypes SalaryType { get; set; }
        public virtual ServiceTypes ServiceType { get; set; }
        public virtual Steps Step { get; set; }
        public virtual ICollection<NokComputation> NokComputation { get; set; }
    }
}
