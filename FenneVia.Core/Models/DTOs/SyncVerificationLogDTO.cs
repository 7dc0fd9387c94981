/*
 * Sync payload carrying five fields named as on FieldVerificationLog: pensioner, number, template,
 * email and IP.
 */
namespace FenneVia.Core.Models.DTOs
{
	public class SyncVerificationLogDTO
  {		
		public string VPensionerId { get; set; }
		public string VerificationNumber { get; set; }
		public string FingerprintTemplate { get; set; }
		public string ContactEmailAddress { get; set; }
		public string IP { get; set; }
	}
}
