/*
 * Agent event record that adds agent, type, pensioner, IP, search text, status, and a desktop log
 * id and date to BaseEntity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
    public class FieldEventLog : BaseEntity
    {
		/// <summary>
		/// Non-nullable, so it is 0 when unset.
		/// </summary>
		public long DesktopLogId { get; set; }
		public long AgentId { get; set; }
        public string Type { get; set; }
        public string VPensionerId { get; set; }
        public string IP { get; set; }
        public string SearchText { get; set; }
		public string Status { get; set; }
		public DateTime DesktopLogDateCreated { get; set; }
    }
}
