/*
 * Extra contact details for a pensioner, with PensionerId pairing with Pensioner; the addresses
 * are free text.
 */
namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionerContactInfo
    {
        public int RecordId { get; set; }
        public long? PensionerId { get; set; }
        public string PermananetAddress { get; set; }
        public string ResidentialAddress { get; set; }
        public string Mobile2 { get; set; }
        public string Email2 { get; set; }

        public virtual TblPensioners Pensioner { get; set; }
    }
}
