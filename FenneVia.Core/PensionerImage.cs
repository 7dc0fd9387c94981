/*
 * A photo in bytes for a pensioner keyed by the int PensionerId, with a Pensioner reference that
 * is not marked [NotMapped].
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace FenneVia.Core
{
	public class PensionerImage
	{
    public int Id { get; set; }
		public int PensionerId { get; set; }
		public byte[] PhotoImage { get; set; }
		public DateTime DateCreated { get; set; }

		public virtual Pensioner Pensioner { get; set; }
	}
}
