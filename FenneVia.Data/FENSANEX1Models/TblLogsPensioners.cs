/*
 * Log row of an action on a pensioner: who, when, what action and the value added as text; every
 * field but LogId can be null.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLogsPensioners
    {
        public long LogId { get; set; }
        public long? PensionerId { get; set; }
        public short? DepartmentId { get; set; }
        public string PensionerNo { get; set; }
        public DateTime? DateAdded { get; set; }
        public string AddedBy { get; set; }
        public string Action { get; set; }
        public string ValueAdded { get; set; }
    }
}
