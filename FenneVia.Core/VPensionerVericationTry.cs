/*
 * Tracks a verification try count per pensioner id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace FenneVia.Core
{
  public class VPensionerVericationTry : BaseEntity
  {
    public string VPensionerId { get; set; }

    public int TryCount { get; set; }

  }
}
