/*
 * Holds a current bank, account and amount beside a proposed bank, account and amount, with
 * status, action and date codes for the change; AdjustmentDirection links to a
 * TblLkAdjustmentDirection row.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblCippdPr
    {
        public long Id { get; set; }
        public long PensionerId { get; set; }
        public byte BankId { get; set; }
        public string AccountNo { get; set; }
        /// <summary>
        /// Amount, ProposedAmount and Delta are double, while the computation amounts elsewhere are
        /// decimal; C# will not mix the two without an explicit cast.
        /// </summary>
        public double? Amount { get; set; }
        public byte? StatusId { get; set; }
        public byte? ProposedBankId { get; set; }
        public string ProposedAccountNo { get; set; }
        public double? ProposedAmount { get; set; }
        public DateTime? DateInitiated { get; set; }
        public DateTime? DateApproved { get; set; }
        public byte? ActionId { get; set; }
        public DateTime? DateReviewed { get; set; }
        public byte? AdjustmentDirection { get; set; }
        public double? Delta { get; set; }
        public string Narrative { get; set; }

        /// <summary>
        /// Paired with the byte? AdjustmentDirection, which matches the byte Id of
        /// TblLkAdjustmentDirection; a null AdjustmentDirection means no related direction row.
        /// </summary>
        public virtual TblLkAdjustmentDirection AdjustmentDirectionNavigation { get; set; }
    }
}
