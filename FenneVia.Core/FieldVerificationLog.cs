/*
 * Verification record per pensioner holding a verification number, fingerprint template, status,
 * retry count, last notification time, contact email, IP and SMS reply.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class FieldVerificationLog : BaseEntity
  {
    public string VPensionerId { get; set; }
    public string VerificationNumber { get; set; }
    public string FingerprintTemplate { get; set; }
    public int VerificationStatus { get; set; } = 0;
    public int RetryCount { get; set; } = 0;
    /// <summary>
    /// Null until a notification time is recorded.
    /// </summary>
    public DateTime? LastNotificationSent { get; set; }
		public string ContactEmailAddress { get; set; }
    public string IP { get; set; }
    public string SMSResponse { get; set; }

  }
}
