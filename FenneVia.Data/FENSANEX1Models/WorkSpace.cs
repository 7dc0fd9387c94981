/*
 * Flat pensioner row with name, bank name, account and pensioner numbers, retirement date and a
 * nullable payroll flag. It uses a bank name rather than a BankId and has no navigations.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class WorkSpace
    {
        public long RecordId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AccountNumber { get; set; }
        public string BankName { get; set; }
        public string PensionerNo { get; set; }
        public DateTime? RetirementDate { get; set; }
        public bool? OnPayroll { get; set; }
    }
}
