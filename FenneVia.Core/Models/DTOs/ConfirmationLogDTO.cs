/*
 * Input for a confirmation log: pensioner, verification id, duration, IP, device, medium and
 * email.
 */
namespace FenneVia.Core.Models.DTOs
{
  public class ConfirmationLogDTO
  {
    public string VPensionerId { get; set; }
    public string VerificationId { get; set; }
    public int Duration { get; set; }
    public string IP { get; set; }
    public string DeviceUsed { get; set; }
    public string  Medium { get; set; }
    public string EmailAddress { get; set; }
  }
}
