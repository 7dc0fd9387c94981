/*
 * Describes a department that groups organisations, pension types and sectors through three
 * collections the constructor starts empty, and carries two per-department permission flags.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class Departments
    {
        public Departments()
        {
            Organisations = new HashSet<Organisations>();
            PensionTypes = new HashSet<PensionTypes>();
            Sectors = new HashSet<Sectors>();
        }

        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Both flags are plain bools, so a new department has each switched off until set.
        /// </summary>
        public bool AllowScanBeforeBiometric { get; set; }
        public bool AllowAdminEditBankAcct { get; set; }
        public Guid Rowguid { get; set; }

        /// <summary>
        /// CreatedBy and ModifiedBy hold string ids that pair with these AspNetUsers navigations.
        /// </summary>
        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual ICollection<Organisations> Organisations { get; set; }
        public virtual ICollection<PensionTypes> PensionTypes { get; set; }
        public virtual ICollection<Sectors> Sectors { get; set; }
    }
}
