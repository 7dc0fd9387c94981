namespace FenneVia.Desktop.Shared.DTOs
{
    /// <summary>
    /// Pensioner found at search step 2.
    /// </summary>
    public class PensionerDTO
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string PensionerNumber { get; set; }
        public string EmailAddress { get; set; }
        public string FingerprintTemplate { get; set; }
        /// <summary>
        /// The photo, sent as Base64 text.
        /// </summary>
        public byte[] Base64Image { get; set; }
    }
}
