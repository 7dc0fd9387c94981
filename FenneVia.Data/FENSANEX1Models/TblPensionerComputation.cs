/*
 * One computed pension result per row: monthly pension, the amounts H150, H30, H142, H6, H15 and
 * H33, gratuity, cumulative pension and debt, a StartPeriod to EndPeriod span, and who computed it
 * when. RecordId pairs with the Record reference to TblPreComputationInfo and PensionerId with
 * Pensioner, and every TblComputationAdjustment for this computation collects in the set.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionerComputation
    {
        public TblPensionerComputation()
        {
            TblComputationAdjustment = new HashSet<TblComputationAdjustment>();
        }

        public long ComputationId { get; set; }
        public long RecordId { get; set; }
        public long PensionerId { get; set; }
        /// <summary>
        /// Not nullable, so a new instance starts at 0m while the other amounts start null.
        /// </summary>
        public decimal MonthlyPension { get; set; }
        public decimal? H150 { get; set; }
        public decimal? H30 { get; set; }
        public decimal? H142 { get; set; }
        public decimal? H6 { get; set; }
        public decimal? H15 { get; set; }
        public decimal? H33 { get; set; }
        public decimal? Gratuity { get; set; }
        public decimal? CumulativePension { get; set; }
        public decimal? Debt { get; set; }
        /// <summary>
        /// Bytes, so each period number lies from 0 to 255.
        /// </summary>
        public byte StartPeriod { get; set; }
        public byte EndPeriod { get; set; }
        /// <summary>
        /// False until set.
        /// </summary>
        public bool Validated { get; set; }
        public DateTime DateComputed { get; set; }
        public string ComputedBy { get; set; }
        public string Remarks { get; set; }

        public virtual TblPensioners Pensioner { get; set; }
        public virtual TblPreComputationInfo Record { get; set; }
        public virtual ICollection<TblComputationAdjustment> TblComputationAdjustment { get; set; }
    }
}
