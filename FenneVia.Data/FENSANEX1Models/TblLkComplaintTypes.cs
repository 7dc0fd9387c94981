/*
 * Complaint type lookup with a byte key and a text label.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkComplaintTypes
    {
        public byte ComplaintTypeId { get; set; }
        public string ComplaintType { get; set; }
    }
}
