/*
 * One claim, held as type and value text, for the user whose Id is UserId and who is reachable
 * through User.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class AspNetUserClaims
    {
        public int Id { get; set; }
        public string UserId { get; set; }
        public string ClaimType { get; set; }
        public string ClaimValue { get; set; }

        public virtual AspNetUsers User { get; set; }
    }
}
