/*
 * Middle level of the sector, group and subgroup lookup chain: each group belongs to one
 * TblLkPaPdSectors row through SectorId and Sector, and lists its TblLkPaPdSubgroups.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkPaPdGroups
    {
        public TblLkPaPdGroups()
        {
            TblLkPaPdSubgroups = new HashSet<TblLkPaPdSubgroups>();
        }

        public short GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// Not nullable, so a group always carries a sector id, 0 unless set.
        /// </summary>
        public byte SectorId { get; set; }

        public virtual TblLkPaPdSectors Sector { get; set; }
        public virtual ICollection<TblLkPaPdSubgroups> TblLkPaPdSubgroups { get; set; }
    }
}
