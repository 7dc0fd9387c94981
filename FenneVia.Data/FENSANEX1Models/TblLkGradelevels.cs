/*
 * Grade level lookup; TblLkRanks.GradeLevel is text, not this byte key.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkGradelevels
    {
        public byte GradeLevelId { get; set; }
        public string Grade { get; set; }
    }
}
