/*
 * Lookup row whose byte key matches TblLkRanks.CadreTimingId in type.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkCadreTiming
    {
        public byte CadreTimingId { get; set; }
        public string CadreTiming { get; set; }
    }
}
