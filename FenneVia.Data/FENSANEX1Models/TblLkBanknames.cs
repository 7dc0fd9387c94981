/*
 * Bank lookup row with a byte key, so ids run from 0 to 255, plus name, code, phone and previous
 * name.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkBanknames
    {
        public byte BankId { get; set; }
        public string BankName { get; set; }
        public string BankCode { get; set; }
        public string Telephone { get; set; }
        public string PreviousName { get; set; }
    }
}
