/*
 * Service type lookup tied to a department by a non-nullable byte DepartmentId.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkServiceType
    {
        public byte ServiceTypeId { get; set; }
        public string ServiceType { get; set; }
        public byte DepartmentId { get; set; }
    }
}
