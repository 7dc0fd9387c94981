/*
 * Report row linking a pensioner's name, number, account and BVN to a verification id and its date
 * as preformatted text.
 */
namespace FenneVia.Core.Models.DTOs
{
	public class ReportDTO
	{
		public long Id { get; set; }
		public string VPensionerId { get; set; }
		public string PensionerName { get; set; }
		public string PensionerNumber { get; set; }
		public string AccountNumber { get; set; }
		public string BVN { get; set; }
		public string VerificationId { get; set; }
		public string VerificationDate { get; set; }
	}
}
