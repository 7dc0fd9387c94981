/*
 * Records one change to a pensioner computation: who made it and when, a new value for each amount
 * held by TblPensionerComputation, and a remark per amount. ComputationId and PensionerId pair
 * with the Computation and Pensioner references, and
 * TblPensionerComputation.TblComputationAdjustment lists these rows back.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblComputationAdjustment
    {
        public long AdjustmentId { get; set; }
        public long ComputationId { get; set; }
        public long PensionerId { get; set; }
        public string AdjustementBy { get; set; }
        /// <summary>
        /// Not nullable, so an instance whose date was never set holds DateTime.MinValue.
        /// </summary>
        public DateTime AdjustmentDate { get; set; }
        /// <summary>
        /// Nullable here although TblPensionerComputation.MonthlyPension is not, so copying this
        /// value back needs a null check or .Value.
        /// </summary>
        public decimal? MonthlyPension { get; set; }
        public decimal? H150 { get; set; }
        public decimal? H30 { get; set; }
        public decimal? H142 { get; set; }
        public decimal? H6 { get; set; }
        public decimal? H15 { get; set; }
        public decimal? H33 { get; set; }
        public decimal? Gratuity { get; set; }
        public decimal? NewCumulative { get; set; }
        public string MonthlyPensionRemarks { get; set; }
        public string H150remarks { get; set; }
        public string H30remarks { get; set; }
        public string H142remarks { get; set; }
        public string H6remarks { get; set; }
        public string H15remarks { get; set; }
        public string H33remarks { get; set; }
        public string GratuityRemarks { get; set; }
        public string Remarks { get; set; }

        public virtual TblPensionerComputation Computation { get; set; }
        public virtual TblPensioners Pensioner { get; set; }
    }
}
