/*
 * Pairs a location state name with its count.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class LocationStateCount
  {
    public string LocationState { get; set; }
    public int StateCount { get; set; }
  }
}
