/*
 * A photo linked to a pensioner by the string VPensionerId.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class VPensionerImage
  {
    public int Id { get; set; }
    public string VPensionerId { get; set; }
    public byte[] PhotoImage { get; set; }
    public DateTime DateCreated { get; set; }

    /// <summary>
    /// This is left out of the mapping, so it is null unless set in code.
    /// </summary>
    [NotMapped]
    public virtual VPensioner VPensioner { get; set; }
  }
}
