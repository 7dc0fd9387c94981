namespace FenneVia.Data.FENSANEX1Models
{
    /// <summary>
    /// Join row between users and roles, keyed by both ids.
    /// </summary>
    public class AspNetUserRoles
    {
        public string UserId { get; set; }
        public string RoleId { get; set; }

        public virtual AspNetRoles Role { get; set; }
        public virtual AspNetUsers User { get; set; }
    }
}
