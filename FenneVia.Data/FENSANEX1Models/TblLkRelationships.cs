/*
 * Relationship lookup with a byte key, a label and a Category text.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkRelationships
    {
        public byte RelationshipId { get; set; }
        public string Relationship { get; set; }
        public string Category { get; set; }
    }
}
