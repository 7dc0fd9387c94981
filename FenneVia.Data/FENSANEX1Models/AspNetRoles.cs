/*
 * Role row of the sign-in tables, linked to users through AspNetUserRoles join rows. The
 * constructor gives a new role an empty collection rather than null.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class AspNetRoles
    {
        public AspNetRoles()
        {
            AspNetUserRoles = new HashSet<AspNetUserRoles>();
        }

        public string Id { get; set; }
        public string Name { get; set; }

        public virtual ICollection<AspNetUserRoles> AspNetUserRoles { get; set; }
    }
}
