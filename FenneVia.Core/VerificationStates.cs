/*
 * EventLogType runs from SEARCH 0; VerificationState runs from SUCCESSFUL 1 to ERROR 4.
 */
namespace FenneVia.Core
{
  public enum EventLogType
  {
    SEARCH,
    DETECTION,
    LIVENESSCHECK,
    VERIFICATION
  }
}

namespace FenneVia.Core.Enums
{
  public enum VerificationState
  {
    SUCCESSFUL = 1,
    MISMATCH,
    NOT_CAPTURED,
    ERROR
  };
}
