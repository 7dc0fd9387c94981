/*
 * Flat row for listing event logs, joining the pensioner's name parts to action, search, IP,
 * location, outcome, comment, device and medium fields.
 */
using System;

namespace FenneVia.Core
{
  public class EventLogsTable
  {
    public long Id { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string ActionType { get; set; }
    public string PensionerNumber { get; set; }
    public string SearchText { get; set; }
    public string IP { get; set; }
    public string LocationCity { get; set; }
    public string LocationState { get; set; }
    /// <summary>
    /// A string here, unlike the bool IsSuccess on EventLog, so it holds whatever wording the
    /// producer writes.
    /// </summary>
    public string IsSuccess { get; set; }
    public string Comment { get; set; }
    public string DeviceUsed { get; set; }
    public string  Medium { get; set; }
    public DateTime DateCreated { get; set; }
  }
}
