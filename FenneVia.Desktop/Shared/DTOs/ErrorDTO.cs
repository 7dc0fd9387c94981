namespace FenneVia.Desktop.Shared.DTOs
{
    /// <summary>
    /// Body of the API's non-success answers.
    /// </summary>
    public class ErrorDTO
    {
        public string errorMessage { get; set; }
    }
}
