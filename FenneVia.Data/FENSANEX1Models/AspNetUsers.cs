/*
 * Sign-in account holding its claims, outside logins and role links, each child row pointing back
 * through UserId.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    /// <summary>
    /// Sign-in account of this database, with a string key.
    /// </summary>
    public class AspNetUsers
    {
        /// <summary>
        /// All three collections start as empty sets, so a new user can take child rows without a
        /// null check.
        /// </summary>
        public AspNetUsers()
        {
            AspNetUserClaims = new HashSet<AspNetUserClaims>();
            AspNetUserLogins = new HashSet<AspNetUserLogins>();
            AspNetUserRoles = new HashSet<AspNetUserRoles>();
        }

        public string Id { get; set; }
        public string UserName { get; set; }

        public virtual ICollection<AspNetUserClaims> AspNetUserClaims { get; set; }
        public virtual ICollection<AspNetUserLogins> AspNetUserLogins { get; set; }
        public virtual ICollection<AspNetUserRoles> AspNetUserRoles { get; set; }
    }
}
