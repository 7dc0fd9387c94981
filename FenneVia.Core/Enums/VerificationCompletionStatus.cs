/*
 * Completion states with implicit values PENDING 0, COMPLETED 1 and CANCELLED 2, so the default is
 * PENDING.
 */
namespace FenneVia.Core.Enums
{
  public enum VerificationCompletionStatus
  {
    PENDING,
    COMPLETED,
    CANCELLED
  }
}
