/*
 * Same current-versus-proposed bank payment shape as TblCippdPr and TblCspdPr, but also tied to a
 * subgroup; it carries both the AdjustmentDirectionNavigation and SubGroup references.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPaPdPr
    {
        public long Id { get; set; }
        public byte BankId { get; set; }
        public string AccountNo { get; set; }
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
        public long? PensionerId { get; set; }
        /// <summary>
        /// Pairs with SubGroup; TblLkPaPdSubgroups.TblPaPdPr is the reverse list.
        /// </summary>
        public short? SubGroupId { get; set; }
        /// <summary>
        /// A copy of the name kept as text; nothing in this class keeps it in step with
        /// SubGroup.SubGroupName.
        /// </summary>
        public string SubGroupName { get; set; }

        public virtual TblLkAdjustmentDirection AdjustmentDirectionNavigation { get; set; }
        public virtual TblLkPaPdSubgroups SubGroup { get; set; }
    }
}
