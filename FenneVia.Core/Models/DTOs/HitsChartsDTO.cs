/*
 * Overall totals of successful and failed hits.
 */
namespace FenneVia.Core.Models.DTOs
{
	public class HitsChartsDTO
	{
		public long TotalSuccessCount { get; set; }
		public long TotalFailedCount { get; set; }
	}
}
