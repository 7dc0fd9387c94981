/*
 * Pairs a pensioner's current bank, account and amount with proposed values. It also holds status,
 * action, adjustment direction, delta, narrative, and initiation, review and approval dates.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPpdPr
    {
        public long Id { get; set; }
        /// <summary>
        /// Nullable, unlike PensionerId on most related tables, so a row may exist with no linked
        /// Pensioner.
        /// </summary>
        public long? PensionerId { get; set; }
        public byte BankId { get; set; }
        public string AccountNo { get; set; }
        /// <summary>
        /// Amounts here are double, while TblPensioners stores pensions as decimal.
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

        public virtual TblPensioners Pensioner { get; set; }
    }
}
