/*
 * Plain data holder for one audit entry, keyed by a long Id; no property is validated.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblAuditActivity
    {
        public long Id { get; set; }
        public string Account { get; set; }
        public long? PensionerId { get; set; }
        /// <summary>
        /// A string property named DateTime, so inside this class the bare name DateTime means this
        /// property, not System.DateTime.
        /// </summary>
        public string DateTime { get; set; }
        public string MacAddress { get; set; }
        public string Activity { get; set; }
        public byte? DepartmentId { get; set; }
    }
}
