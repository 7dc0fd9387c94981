/*
 * Local government lookup; StateId is text, unlike the byte TblLkStates.StateId.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkLocalgovts
    {
        public short LgaId { get; set; }
        public string LgaName { get; set; }
        public string StateId { get; set; }
    }
}
