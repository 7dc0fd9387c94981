/*
 * User type lookup with a byte Id and a label.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkUserTypes
    {
        public byte Id { get; set; }
        public string UserType { get; set; }
    }
}
