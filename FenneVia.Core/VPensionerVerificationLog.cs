/*
 * Record of a pensioner's verification, with its id, SMS reply, IP, coordinates, state, city,
 * duration, device, medium and a next-confirmation notified flag.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class VPensionerVerificationLog
  {
    public int Id { get; set; }

    public string VPensionerId { get; set; }

    public string VerificationId { get; set; }

    public string SMSResponse { get; set; }

    public string IP { get; set; }

    public string LongLat { get; set; }

    public string State { get; set; }

    public string City { get; set; }

    public int? Duration { get; set; }
    public string DeviceUsed { get; set; }
    public string  Medium { get; set; }
		/// <summary>
		/// False by default, so a new log counts as not yet notified.
		/// </summary>
		public bool IsNextConfirmationNotified { get; set; }

		public DateTime DateCreated { get; set; }

    [NotMapped]
    public virtual VPensioner VPensioner { get; set; }
  }
}
