/*
 * Holds human-readable verification step labels as string constants, and the UserRoles enum, whose
 * members carry [Description] text for display.
 */
using System.ComponentModel;

namespace FenneVia.Core.Enums
{
  public class VerificationSteps
  {
    public const string AUTH_STEP1 = "AUTHENTICATION - STEP ONE";
    public const string AUTH_STEP2 = "AUTHENTICATION - STEP TWO";
    public const string FACE_DETECTION = "FACE DETECTION";
    public const string FACE_VERIFICATION = "FACE VERIFICATION";
    public const string LIVENESS_CHECK = "LIVENESS CHECK";
    public const string FINGERPRINT_MATCH = "FINGERPRINT MATCHING";
    public const string CONFITMATION = "CONFIRMATION";
  }

  /// <summary>
  /// Values start at 1, so 0 has no name: GetDescription on it returns "0", while ADMIN returns
  /// "Administrator".
  /// </summary>
  public enum UserRoles
  {
    [Description("Administrator")]
    ADMIN = 1,
    [Description("Agent")]
    AGENT = 2,
    [Description("Support Officer")]
    SUPPORT = 3,
    [Description("Super Administrator")]
    SUPER_ADMIN = 4
  }
}
