/*
 * Records one audited event on an entity named by EntityName and EntityId, with its creator, an
 * int State, an optional pensioner link and its AuditChanges row.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class Audits
    {
        public Guid Id { get; set; }
        public Guid EntityId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int State { get; set; }
        public string EntityName { get; set; }
        public Guid? PensionerId { get; set; }
        public Guid Rowguid { get; set; }

        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual Pensioners Pensioner { get; set; }
        public virtual AuditChanges AuditChanges { get; set; }
    }
}
