namespace FenneVia.Core
{
  /// <summary>
  /// Flat row for the pensioner grid.
  /// </summary>
  public class PensionersTable
  {
    public string Id { get; set; }
    public string PensionerNumber { get; set; }
    public string FirstName { get; set; }
    public string MiddleName { get; set; }
    public string LastName { get; set; }
    public string AccountNumber { get; set; }
    public string BVN { get; set; }
  }
}
