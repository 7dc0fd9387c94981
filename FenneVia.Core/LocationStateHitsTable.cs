/*
 * Row for one city and state with total, successful and failed hit counts and an integer average
 * time.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class LocationStateHitsTable
  {
    public string LocationCity { get; set; }
    public string LocationState { get; set; }
    public int TotalHits { get; set; }
    public int SuccessHits { get; set; }
    public int FailedHits { get; set; }
    public int AverageTime { get; set; }
  }
}
