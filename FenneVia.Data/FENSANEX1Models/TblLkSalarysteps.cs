/*
 * Salary step lookup; the step itself is held as text.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkSalarysteps
    {
        public byte SalaryStepId { get; set; }
        public string SalaryStep { get; set; }
    }
}
