namespace FenneVia.Core
{
  /// <summary>
  /// Back-office user. Password holds the SHA-256 hex from FENSANEXHelper and RoleId a UserRoles
  /// value.
  /// </summary>
  public class AppUser : BaseEntity
  {
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public int RoleId { get; set; }
    public bool IsActive { get; set; }
    public string StatesMappedToAgent { get; set; }
  }
}
