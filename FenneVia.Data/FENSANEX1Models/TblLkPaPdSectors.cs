/*
 * Top of the sector, group and subgroup chain; SectorId is a byte, so at most 256 sectors, each
 * listing its TblLkPaPdGroups.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkPaPdSectors
    {
        public TblLkPaPdSectors()
        {
            TblLkPaPdGroups = new HashSet<TblLkPaPdGroups>();
        }

        public byte SectorId { get; set; }
        public string SectorName { get; set; }

        public virtual ICollection<TblLkPaPdGroups> TblLkPaPdGroups { get; set; }
    }
}
