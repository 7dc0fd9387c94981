using System;
using System.Collections.Generic;

namespace FenneVia.Core
{
  /// <summary>
  /// Pensioner held in this database, with an int key; VPensioner is the string-keyed view.
  /// </summary>
  public class Pensioner
  {
    public int Id { get; set; }
    public string PensionNumber { get; set; }
    public string Surname { get; set; }
    public string FirstName { get; set; }
    public string OtherName { get; set; }
    public string Gender { get; set; }
    public string AccountNumber { get; set; }
    public string BVN { get; set; }
    public string VerificationID { get; set; }
    public byte[] PhotoImage { get; set; }
    public DateTime DateCreated { get; set; }

    public virtual ICollection<PensionerImage> PensionerImages { get; set; }
  }
}
