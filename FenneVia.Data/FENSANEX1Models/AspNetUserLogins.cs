namespace FenneVia.Data.FENSANEX1Models
{
    /// <summary>
    /// Outside login of a user, keyed by provider, provider key and user.
    /// </summary>
    public class AspNetUserLogins
    {
        public string LoginProvider { get; set; }
        public string ProviderKey { get; set; }
        public string UserId { get; set; }

        public virtual AspNetUsers User { get; set; }
    }
}
