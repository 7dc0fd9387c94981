/*
 * Stores a NoK person's identity, contact and bank details for one pensioner, linked through
 * PensionerId and the Pensioner navigation. Biometrics, raw finger captures and photo each hang
 * off a single reference, while computation rows form a collection the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class NoKs
    {
        public NoKs()
        {
            NokComputation = new HashSet<NokComputation>();
        }

        public Guid Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public int? Sex { get; set; }
        public string Bvn { get; set; }
        public Guid? BankId { get; set; }
        /// <summary>
        /// Nullable, so a NoK can exist with no RelationshipType set.
        /// </summary>
        public Guid? RelationshipTypeId { get; set; }
        public DateTime? BirthDate { get; set; }
        public string AccountNumber { get; set; }
        public Guid PensionerId { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public Guid Rowguid { get; set; }

        public virtual Banks Bank { get; set; }
        public virtual AspNetUsers CreatedByNavigation { get; set; }
        public virtual AspNetUsers ModifiedByNavigation { get; set; }
        public virtual Pensioners Pensioner { get; set; }
        public virtual RelationshipTypes RelationshipType { get; set; }
        public virtual NoKbiometrics NoKbiometrics { get; set; }
        public virtual NoKrawFingerCaptures NoKrawFingerCaptures { get; set; }
        public virtual NokPhotoes NokPhotoes { get; set; }
        /// <summary>
        /// Each row in this collection also refers to a BioDatas record through its own
        /// PensionerId, separate from the Pensioner navigation above.
        /// </summary>
        public virtual ICollection<NokComputation> NokComputation { get; set; }
    }
}
