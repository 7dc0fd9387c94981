/*
 * String constants naming the capture media that a log's Medium text can hold.
 */
namespace FenneVia.Core.Enums
{
  public class Medium
  {
    public const string FACIAL = "FACIAL";
    public const string FINGERPRINT = "FINGERPRINT";
  }
}
