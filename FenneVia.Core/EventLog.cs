/*
 * One logged verification event, keyed to a pensioner by the string VPensionerId. It holds the
 * step type, search text, captured images as strings, client IP and location, device, medium,
 * outcome and error text.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class EventLog
  {
    public int Id { get; set; }
    public string Type { get; set; }
    public string SearchText { get; set; }
    public string DetectionImage { get; set; }
    public string LivenessCheckImages { get; set; }
    public string VerificationImages { get; set; }
    public string IP { get; set; }
    public string LongLat { get; set; }
    public string LocationState { get; set; }
    public string LocationCity { get; set; }
    public bool IsSuccess { get; set; }
    public string DeviceUsed { set; get; }
    public string Medium { set; get; }
    public string VPensionerId { get; set; }
    public DateTime DateCreated { get; set; }
    public string ErrorMessage { get; set; }
    public string PensionerNumber { get; set; }

    /// <summary>
    /// [NotMapped] leaves this property out of database mapping, so it is neither stored nor loaded
    /// and stays null unless code sets it.
    /// </summary>
    [NotMapped]
    public virtual VPensioner VPensioner { get; set; }
  }
}
