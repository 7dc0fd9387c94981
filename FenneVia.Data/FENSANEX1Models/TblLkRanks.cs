/*
 * Rank lookup whose optional DepartmentId, CadreId and CadreTimingId share the byte type of the
 * TblLkDepartments, TblLkCadre and TblLkCadreTiming keys, without navigation properties.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkRanks
    {
        public short RankId { get; set; }
        public string RankDescription { get; set; }
        public byte? DepartmentId { get; set; }
        public string GradeLevel { get; set; }
        public byte? CadreId { get; set; }
        public byte? CadreTimingId { get; set; }
    }
}
