/*
 * Sync payload for a NOK change, pairing a pensioner's name and contact details with the NOK's
 * name, contact details and relationship.
 */
using System;

namespace FenneVia.Core.Models.DTOs
{
	public class SyncNOKDTO
	{
		/// <summary>
		/// Every field here also exists on VPensionerNOKUpdate, which adds DateUpdated, IsApproved,
		/// and the desktop log id and date.
		/// </summary>
		public long Id { get; set; }
		public string VPensionerId { get; set; }        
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
    public DateTime DateCreated { get; set; }
    public string NokId { get; set; }
    public string PensionerNumber { get; set; }
  }
}
