/*
 * Trail row pairing DataBefore and DataAfter texts with a creation time, a byte[] Dateid and the
 * user; the class neither compares nor parses the two texts.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionalCippdTrail
    {
        public long RecId { get; set; }
        public string DataBefore { get; set; }
        public string DataAfter { get; set; }
        public DateTime? Datecreated { get; set; }
        public byte[] Dateid { get; set; }
        public string User { get; set; }
    }
}
