/*
 * Salary structure lookup with an optional department; RetirementDates, EffectiveDate and
 * HarmonisationRates are plain text that this class neither parses nor checks, and it lists the
 * TblPreComputationInfo rows using it.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkSalarystructures
    {
        /// <summary>
        /// Empty set so the collection is usable straight after construction.
        /// </summary>
        public TblLkSalarystructures()
        {
            TblPreComputationInfo = new HashSet<TblPreComputationInfo>();
        }

        public short SalaryStructureId { get; set; }
        public string StructureName { get; set; }
        public short? DepartmentId { get; set; }
        public string RetirementDates { get; set; }
        public string EffectiveDate { get; set; }
        public string HarmonisationRates { get; set; }

        public virtual ICollection<TblPreComputationInfo> TblPreComputationInfo { get; set; }
    }
}
