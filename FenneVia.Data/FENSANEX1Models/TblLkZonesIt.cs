/*
 * Zone lookup with a byte key, name and description.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkZonesIt
    {
        public byte ZoneId { get; set; }
        public string ZoneName { get; set; }
        public string Description { get; set; }
    }
}
