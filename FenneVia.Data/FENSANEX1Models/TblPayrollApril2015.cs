/*
 * One payroll line: payee name, bank code and account, amount, contact details, reference, bank,
 * Stateoo, state name and Mdacommand; no property links to another entity.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPayrollApril2015
    {
        public long Id { get; set; }
        public string Fullname { get; set; }
        public string BankCode { get; set; }
        public string BankAccount { get; set; }
        /// <summary>
        /// Decimal, unlike the double amounts in the TblPaPdPr family, so values cross between them
        /// only by explicit cast.
        /// </summary>
        public decimal? Amount { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string ReferenceNo { get; set; }
        public string Bank { get; set; }
        public int? Stateoo { get; set; }
        public string Statename { get; set; }
        public string Mdacommand { get; set; }
    }
}
