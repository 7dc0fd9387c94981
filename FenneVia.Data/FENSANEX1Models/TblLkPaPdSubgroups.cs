/*
 * Bottom of the sector, group and subgroup chain; each subgroup points to its TblLkPaPdGroups row
 * through GroupId and Group, and lists the TblPaPdPr and TblPaPdPr1 rows that name it by
 * SubGroupId.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkPaPdSubgroups
    {
        /// <summary>
        /// Both sets start empty so either list can be added to at once.
        /// </summary>
        public TblLkPaPdSubgroups()
        {
            TblPaPdPr = new HashSet<TblPaPdPr>();
            TblPaPdPr1 = new HashSet<TblPaPdPr1>();
        }

        public short SubGroupId { get; set; }
        public string SubGroupName { get; set; }
        public short GroupId { get; set; }

        public virtual TblLkPaPdGroups Group { get; set; }
        public virtual ICollection<TblPaPdPr> TblPaPdPr { get; set; }
        public virtual ICollection<TblPaPdPr1> TblPaPdPr1 { get; set; }
    }
}
