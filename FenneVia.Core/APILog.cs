using System;

namespace FenneVia.Core
{
  /// <summary>
  /// One call to an outside API: where it went, what was sent and what came back.
  /// </summary>
  public class APILog
  {
    public int Id { get; set; }
    public string EndPoint { get; set; }
    public string Request { get; set; }
    public string Response { get; set; }
    public DateTime DateCreated { get; set; }
  }
}
