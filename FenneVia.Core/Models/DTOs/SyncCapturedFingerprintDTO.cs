/*
 * Sync payload for a captured fingerprint: pensioner ID, right thumb bytes, FIRTextData text and
 * timestamps.
 */
using System;

namespace FenneVia.Core.Models.DTOs
{
	public class SyncCapturedFingerprintDTO
	{
    public string PensionerID { get; set; }
    public byte[] RightThumb { get; set; }
    public string FIRTextData { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateUpdated { get; set; }
  }
}
