/*
 * Event input carrying type, IP, outcome, pensioner ids, error text, device and medium, without
 * the images or location that EventLog stores.
 */
namespace FenneVia.Core.Models.DTOs
{
  public class EventLogDTO
  {
    public string EventType { get; set; }
    public string IP { get; set; }
    public bool IsSuccess { get; set; }
    public string VPensionerId { get; set; }
    public string ErrorMessage { get; set; }
    public string PensionerNumber { get; set; }
    public string DeviceUsed { get; set; }
    public string Medium { get; set; }
  }
}
