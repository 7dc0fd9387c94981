namespace FenneVia.Core
{
  /// <summary>
  /// Next of kin of a pensioner, linked by pensioner number.
  /// </summary>
  public class PensionerNok : BaseEntity
  {
    public string PensionerNumber { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string EmailAddress { get; set; }
    public string PhoneNumber { get; set; }
    public string ResidentialAddress { get; set; }
    public string Relationship { get; set; }
  }
}
