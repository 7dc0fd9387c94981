/*
 * Flat pensioner record whose columns largely repeat those of TblPensioners, with an added
 * SerialNumber. It has no navigation properties or collections, so nothing links to it through
 * this model. It stops at UpdatedDate and lacks the payroll, death, QcpassedBy and QcpassedDate
 * fields of the main record.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionersCippd
    {
        public long PensionerId { get; set; }
        public string PensionerNumber { get; set; }
        public string ServiceNumber { get; set; }
        /// <summary>
        /// Nullable int with no counterpart on TblPensioners.
        /// </summary>
        public int? SerialNumber { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FileNumber { get; set; }
        public short? GenderId { get; set; }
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
        /// Stored as a string here, whereas TblPensioners.Rank is a nullable short, so values
        /// copied across must be parsed or formatted.
        /// </summary>
        public string Rank { get; set; }
        public string UpdatedBy { get; set; }
        /// <summary>
        /// Typed as a byte array rather than a date, unlike TblPensioners.UpdatedDate, so that
        /// DateTime? value cannot be assigned here directly.
        /// </summary>
        public byte[] UpdatedDate { get; set; }
    }
}
