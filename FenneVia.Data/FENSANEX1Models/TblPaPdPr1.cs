/*
 * Matches TblPaPdPr field for field, except that it declares no AdjustmentDirectionNavigation, so
 * AdjustmentDirection here is a bare byte?; its SubGroup reference pairs with
 * TblLkPaPdSubgroups.TblPaPdPr1.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPaPdPr1
    {
        public long Id { get; set; }
        public long? PensionerId { get; set; }
        public byte BankId { get; set; }
        public string AccountNo { get; set; }
        /// <summary>
        /// Amount fields are double; mixing them with decimal values needs an explicit cast.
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
        public string Beneficiary { get; set; }
        public short? SubGroupId { get; set; }
        public string SubGroupName { get; set; }

        public virtual TblLkPaPdSubgroups SubGroup { get; set; }
    }
}
