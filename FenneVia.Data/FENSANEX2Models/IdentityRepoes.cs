/*
 * Holds only a long Sn and a Rowguid, with no navigations.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class IdentityRepoes
    {
        public long Sn { get; set; }
        public Guid Rowguid { get; set; }
    }
}
