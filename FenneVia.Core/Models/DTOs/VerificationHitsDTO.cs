/*
 * Hit counts for each verification step: detection, liveness check, two search steps, verification
 * and confirmation.
 */
namespace FenneVia.Core.Models.DTOs
{
  public class VerificationHitsDTO
  {
    public long DetectionCount { get; set; }
    public long LivenessCheckCount { get; set; }
    public long SearchStep1Count { get; set; }
    public long SearchStep2Count { get; set; }
    public long VerificationCount { get; set; }
    public long ConfirmationCount { get; set; }
  }
}
