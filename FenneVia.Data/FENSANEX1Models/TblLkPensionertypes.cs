/*
 * Pensioner type lookup carrying a department, category and code; DepartmentId is a short and not
 * nullable.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkPensionertypes
    {
        public byte PensionerTypeId { get; set; }
        public string PensionerType { get; set; }
        public short DepartmentId { get; set; }
        public string Category { get; set; }
        public string PensionerCode { get; set; }
    }
}
