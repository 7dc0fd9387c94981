/*
 * A role with a string Id whose user memberships are AspNetUserRoles rows; the constructor makes
 * that collection empty, not null.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class AspNetRoles
    {
        public AspNetRoles()
        {
            AspNetUserRoles = new HashSet<AspNetUserRoles>();
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public Guid Rowguid { get; set; }

        public virtual ICollection<AspNetUserRoles> AspNetUserRoles { get; set; }
    }
}
