/*
 * Base class giving derived entities a long Id plus creation and update timestamps.
 */
using System;

namespace FenneVia.Core
{
	public class BaseEntity
	{
		public long Id { get; set; }
		public DateTime DateCreated { get; set; }
		public DateTime DateUpdated { get; set; }
	}
}
