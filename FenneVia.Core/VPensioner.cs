namespace FenneVia.Core
{
  /// <summary>
  /// Pensioner as the PensionersView shows it, keyed by a string id.
  /// </summary>
  public class VPensioner
  {
    public string Id { get; set; }
    public string PensionerNumber { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string AccountNumber { get; set; }
    public string BVN { get; set; }
    public string EmailAddress { get; set; }
    public string FingerprintTemplate { get; set; }
  }
}
