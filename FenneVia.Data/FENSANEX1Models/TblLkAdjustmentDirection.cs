/*
 * Lookup of adjustment directions, each row listing the TblCippdPr, TblCspdPr and TblPaPdPr rows
 * that point at it through their AdjustmentDirection.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkAdjustmentDirection
    {
        /// <summary>
        /// Starts every collection empty so callers can add without a null check; with no Equals
        /// override, the HashSet only drops the same object added twice.
        /// </summary>
        public TblLkAdjustmentDirection()
        {
            TblCippdPr = new HashSet<TblCippdPr>();
            TblCspdPr = new HashSet<TblCspdPr>();
            TblPaPdPr = new HashSet<TblPaPdPr>();
        }

        public byte Id { get; set; }
        public string Direction { get; set; }

        public virtual ICollection<TblCippdPr> TblCippdPr { get; set; }
        public virtual ICollection<TblCspdPr> TblCspdPr { get; set; }
        public virtual ICollection<TblPaPdPr> TblPaPdPr { get; set; }
    }
}
