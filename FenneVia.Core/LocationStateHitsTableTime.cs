/*
 * Average time per city and state; it is nullable, so a missing average stays null.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class LocationStateHitsTableTime
  {
    public string City { get; set; }
    public int? AverageTime { get; set; }
    public string State { get; set; }
  }
}
