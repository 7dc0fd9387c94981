/*
 * Stores a pensioner's right and left thumb images as bytes, plus a fingerprint template string.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneVia.Core
{
	public class PensionerFingerPrint : BaseEntity
	{
		public long PensionerId { get; set; }
		public byte[] RightThumb { get; set; }
		public byte[] LeftThumb { get; set; }
		public string FingerprintTemplate { get; set; }
	}
}
