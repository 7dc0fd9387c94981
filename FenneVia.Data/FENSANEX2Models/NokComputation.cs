/*
 * Records an amount and arrears computed for one NoK of one pensioner, with who computed it, when,
 * and a nullable paid flag; RecordId is an int, unlike the Guid ids elsewhere.
 */
using System;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class NokComputation
    {
        public int RecordId { get; set; }
        public Guid PensionerId { get; set; }
        public Guid NokId { get; set; }
        public bool IsComputed { get; set; }
        public DateTime? DateComputed { get; set; }
        public string ComputedBy { get; set; }
        public decimal? Arrears { get; set; }
        public decimal? Amount { get; set; }
        public string Remarks { get; set; }
        public bool? IsPaid { get; set; }
        public Guid Rowguid { get; set; }

        public virtual NoKs Nok { get; set; }
        public virtual BioDatas Pensioner { get; set; }
    }
}
