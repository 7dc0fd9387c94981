/*
 * Gender lookup keyed by a short rather than a byte.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkGenders
    {
        public short GenderId { get; set; }
        public string Gender { get; set; }
    }
}
