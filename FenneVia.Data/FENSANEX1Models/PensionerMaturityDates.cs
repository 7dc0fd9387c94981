using System;

namespace FenneVia.Data.FENSANEX1Models
{
    /// <summary>
    /// Date a pensioner's pension matures, held per department.
    /// </summary>
    public class PensionerMaturityDates
    {
        public int RecordId { get; set; }
        public long PensionerId { get; set; }
        public byte? DepartmentId { get; set; }
        public DateTime? MaturityDate { get; set; }

        public virtual TblLkDepartments Department { get; set; }
        public virtual TblPensioners Pensioner { get; set; }
    }
}
