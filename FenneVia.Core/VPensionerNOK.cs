namespace FenneVia.Core
{
  /// <summary>
  /// Next of kin as the PensionersNOKView shows it.
  /// </summary>
  public class VPensionerNOK
  {
    public string NokId { get; set; }
    public string VPensionerId { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string EmailAddress { get; set; }
    public string PhoneNumber { get; set; }
    public string ResidentialAddress { get; set; }
    public string Relationship { get; set; }
  }
}
