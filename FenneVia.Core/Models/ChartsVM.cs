/*
 * Success and failed hit counts for one chart category named by Type.
 */
using System;

namespace FenneVia.Core.Models
{
	public class ChartsVM
	{
		public string Type { get; set; }
		public long SucessHitsCount { get; set; }
		public long FailedHitsCount { get; set; }

	}
}
