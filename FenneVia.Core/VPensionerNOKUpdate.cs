/*
 * Stored NOK change request for a pensioner, holding pensioner and NOK contact details, a desktop
 * log id and date, and an approval flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
	public class VPensionerNOKUpdate : BaseEntity
	{
		public string NokId { get; set; }
		public string VPensionerId { get; set; }

		public string PensionerNumber { get; set; }
		public string PensionerFirstName { get; set; }
		public string PensionerMiddleName { get; set; }
		public string PensionerLastName { get; set; }
		public string PensionerEmailAddress { get; set; }
		public string PensionerPhoneNumber { get; set; }
		public string PensionerResidentialAddress { get; set; }
		public string NOKFirstName { get; set; }
		public string NOKMiddleName { get; set; }
		public string NOKLastName { get; set; }
		public string NOKEmailAddress { get; set; }
		public string NOKPhoneNumber { get; set; }
		public string NOKResidentialAddress { get; set; }
		public string NOKRelationship { get; set; }
		public string IP { get; set; }
    /// <summary>
    /// Both desktop log fields are nullable, so a record need not point to a desktop log.
    /// </summary>
    public long? DesktopLogId { get; set; }
    public DateTime? DesktopLogDateCreated { get; set; }
    /// <summary>
    /// False until set, so a new record starts unapproved.
    /// </summary>
    public bool IsApproved { get; set; }
	}
}
