/*
 * Entity with only an integer Id and no other data.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class CommandLog
    {
        public int Id { get; set; }
    }
}
