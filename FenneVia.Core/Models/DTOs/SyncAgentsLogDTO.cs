/*
 * Agent log for syncing, with the same Id, agent, type, pensioner, IP, search text, status and
 * DateCreated fields as FieldEventLog.
 */
using System;

namespace FenneVia.Core.Models.DTOs
{
	public class SyncAgentsLogDTO
	{
		public long Id { get; set; }
		public long AgentId { get; set; }
		public string Type { get; set; }
		public string VPensionerId { get; set; }
		public string IP { get; set; }
		public string SearchText { get; set; }
		public string Status { get; set; }
		public DateTime DateCreated { get; set; }
	}
}
