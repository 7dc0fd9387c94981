/*
 * Category lookup keyed by a short, matching TblLkCspdCadreSubcategories.CategoryId in type.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkCspdCadreCategories
    {
        public short CategoryId { get; set; }
        public string CategoryName { get; set; }
    }
}
