/*
 * Subcategory lookup whose CategoryId is a plain short with no navigation to its category.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkCspdCadreSubcategories
    {
        public short SubCategoryId { get; set; }
        public string SubCategoryName { get; set; }
        public short CategoryId { get; set; }
    }
}
