using System;

namespace FenneVia.Core
{
  /// <summary>
  /// Flat row for the confirmation grid, with pensioner names beside each confirmation.
  /// </summary>
  public class VPensionerVerificationLogsTable
  {
    public long Id { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string PensionerNumber { get; set; }
    public string VerificationId { get; set; }
    public string IP { get; set; }
    public string State { get; set; }
    public string City { get; set; }
    public int? Duration { get; set; }
    public string DeviceUsed { get; set; }
    public string Medium { get; set; }
    public DateTime DateCreated { get; set; }
  }
}
