/*
 * Holds a pensioner's salary structure, emolument, monthly and annual pension, debt, years served
 * with state and federal splits, pension and gratuity rates, and a Computed flag. It links to one
 * TblPensioners row and one TblLkSalarystructures row. It is itself referenced by a set of
 * TblPensionerComputation rows.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPreComputationInfo
    {
        /// <summary>
        /// Starts the computation set empty, so children can be added or enumerated without a null
        /// check.
        /// </summary>
        public TblPreComputationInfo()
        {
            TblPensionerComputation = new HashSet<TblPensionerComputation>();
        }

        public long RecordId { get; set; }
        public long PensionerId { get; set; }
        public short SalaryStructureId { get; set; }
        public decimal Emolument { get; set; }
        public decimal MonthlyPension { get; set; }
        public decimal? Debt { get; set; }
        public decimal? AnnualPension { get; set; }
        public short YearsServed { get; set; }
        public short? YearsState { get; set; }
        public short? YearsFederal { get; set; }
        public short PensionRate { get; set; }
        public short GratuityRate { get; set; }
        public bool Computed { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateCreated { get; set; }

        public virtual TblPensioners Pensioner { get; set; }
        public virtual TblLkSalarystructures SalaryStructure { get; set; }
        public virtual ICollection<TblPensionerComputation> TblPensionerComputation { get; set; }
    }
}
