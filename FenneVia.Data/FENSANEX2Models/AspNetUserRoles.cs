/*
 * Join row linking one user to one role by their string Ids, forming the many-to-many between
 * AspNetUsers and AspNetRoles.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class AspNetUserRoles
    {
        public string UserId { get; set; }
        public string RoleId { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetRoles Role { get; set; }
        public virtual AspNetUsers User { get; set; }
    }
}
