/*
 * Stores an audit's raw change text, linked back to its Audits row through IdNavigation.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class AuditChanges
    {
        public Guid Id { get; set; }
        public string Raw { get; set; }
        public Guid Rowguid { get; set; }

        public virtual Audits IdNavigation { get; set; }
    }
}
