/*
 * Right and left thumb bytes for a record keyed by a string Id and a pensioner number.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
  public class VPensionerFingerPrint
  {
    public string Id { get; set; }
    public string PensionerNumber { get; set; }
    public byte[] RightThumb { get; set; }
    public byte[] LeftThumb { get; set; }
    public DateTime DateCreated { get; set; }
  }
}
