/*
 * Logs views of a pensioner's profile by PensionerId: viewer, date, location, remarks and a count,
 * with no navigation to TblPensioners.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionerProfiles
    {
        public int RecordId { get; set; }
        public long PensionerId { get; set; }
        public string ViewedBy { get; set; }
        public DateTime DateAdded { get; set; }
        public string Remarks { get; set; }
        public string Location { get; set; }
        public int ViewCount { get; set; }
    }
}
