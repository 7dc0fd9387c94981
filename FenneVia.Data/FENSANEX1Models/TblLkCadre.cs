/*
 * Cadre lookup; the byte CadreId matches TblLkRanks.CadreId in type.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkCadre
    {
        public byte CadreId { get; set; }
        public string Cadre { get; set; }
    }
}
