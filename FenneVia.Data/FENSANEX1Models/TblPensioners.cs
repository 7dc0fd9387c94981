/*
 * Central pensioner record holding personal, service, bank and payroll details, keyed by
 * PensionerId. It also holds collections of the dependent rows that point back to it. Most lookup
 * ids are nullable small integers, so a row can exist before those lookups are filled in. The
 * seven collections are the reverse side of the Pensioner navigation on types such as
 * TblPensionerIssues, TblPpdPr and TblPreComputationInfo. Those types store this record's key in
 * their PensionerId.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensioners
    {
        /// <summary>
        /// Starts every collection as an empty HashSet, so a new pensioner can be enumerated or
        /// given children without a null check. The public setters still let loading code replace
        /// these sets later.
        /// </summary>
        public TblPensioners()
        {
            PensionerMaturityDates = new HashSet<PensionerMaturityDates>();
            TblComputationAdjustment = new HashSet<TblComputationAdjustment>();
            TblPensionerComputation = new HashSet<TblPensionerComputation>();
            TblPensionerContactInfo = new HashSet<TblPensionerContactInfo>();
            TblPensionerIssues = new HashSet<TblPensionerIssues>();
            TblPpdPr = new HashSet<TblPpdPr>();
            TblPreComputationInfo = new HashSet<TblPreComputationInfo>();
        }

        /// <summary>
        /// Primary key as a long; dependent rows repeat this value in their PensionerId column.
        /// </summary>
        public long PensionerId { get; set; }
        public string PensionerNumber { get; set; }
        public string ServiceNumber { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FileNumber { get; set; }
        public short? GenderId { get; set; }
        /// <summary>
        /// Byte ids like StateId hold only 0 to 255, and null means no value has been set.
        /// </summary>
        public byte? StateId { get; set; }
        public short? LgaId { get; set; }
        public DateTime? BirthDate { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public DateTime? FirstAppointmentDate { get; set; }
        public DateTime? RetirementDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public DateTime? LastPromotionDate { get; set; }
        public byte? GradeLevelId { get; set; }
        public byte? SalaryStepId { get; set; }
        public byte? BankId { get; set; }
        public string AccountNumber { get; set; }
        public byte? PensionerTypeId { get; set; }
        public decimal? MonthlyPension { get; set; }
        public short? VerificationLocationId { get; set; }
        public byte? DepartmentId { get; set; }
        public Guid? UniqueKey { get; set; }
        public DateTime? DateCreated { get; set; }
        public string Remarks { get; set; }
        public string CreatedBy { get; set; }
        public string Qcpassed { get; set; }
        /// <summary>
        /// Despite the Id suffix this is a nullable bool, so it has three states: true, false or
        /// null.
        /// </summary>
        public bool? VerificationStatusId { get; set; }
        public string Mdacommand { get; set; }
        public string PrincipalPensionerNumber { get; set; }
        public byte? RelationshipId { get; set; }
        public string VerificationLocation { get; set; }
        public string PensionTiming { get; set; }
        public string ResidentialAddress { get; set; }
        public int? TotalNoOfYearsServed { get; set; }
        public string NotesYearsServed { get; set; }
        /// <summary>
        /// A short here but a string on TblPensionersCippd, so copying between the two needs a
        /// conversion.
        /// </summary>
        public short? Rank { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public byte? LastCommand { get; set; }
        public byte? CadreTimingId { get; set; }
        public byte? CadreId { get; set; }
        public byte? ServiceTypeId { get; set; }
        public string PraccountNumber { get; set; }
        public byte? ComplaintTypeId { get; set; }
        public short? CspdcadreCat { get; set; }
        public short? CspdcadreSubCat { get; set; }
        public string ComplaintNarrative { get; set; }
        public decimal? NewMonthlyPension { get; set; }
        public DateTime? UpdatedDateSupplementaryPpd { get; set; }
        public string QcpassedBy { get; set; }
        public DateTime? QcpassedDate { get; set; }
        public string StorageCode { get; set; }
        public string Bvn { get; set; }
        public string FpcaptureFailure { get; set; }
        public bool? Computed { get; set; }
        public byte? ZoneId { get; set; }
        public bool? IsDead { get; set; }
        public string DeathDescription { get; set; }
        public bool? ArrearsIsPaid { get; set; }
        /// <summary>
        /// OnPayroll is a string while IsActiveOnPayroll is a nullable bool; nothing in this class
        /// keeps the two in step.
        /// </summary>
        public string OnPayroll { get; set; }
        public bool? IsActiveOnPayroll { get; set; }

        /// <summary>
        /// Navigation collections are virtual, so a proxy-generating data layer can override them
        /// for lazy loading; the constructor initialises each one.
        /// </summary>
        public virtual ICollection<PensionerMaturityDates> PensionerMaturityDates { get; set; }
        public virtual ICollection<TblComputationAdjustment> TblComputationAdjustment { get; set; }
        public virtual ICollection<TblPensionerComputation> TblPensionerComputation { get; set; }
        public virtual ICollection<TblPensionerContactInfo> TblPensionerContactInfo { get; set; }
        public virtual ICollection<TblPensionerIssues> TblPensionerIssues { get; set; }
        public virtual ICollection<TblPpdPr> TblPpdPr { get; set; }
        public virtual ICollection<TblPreComputationInfo> TblPreComputationInfo { get; set; }
    }
}
