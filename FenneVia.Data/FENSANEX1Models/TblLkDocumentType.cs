/*
 * Document type lookup; TblPensionerDocuments rows point here through their byte DocumentTypeId
 * and are listed in TblPensionerDocuments.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkDocumentType
    {
        /// <summary>
        /// Empty set so the list is never null on a new instance.
        /// </summary>
        public TblLkDocumentType()
        {
            TblPensionerDocuments = new HashSet<TblPensionerDocuments>();
        }

        public byte DocumentTypeId { get; set; }
        public string DocumentDescription { get; set; }

        public virtual ICollection<TblPensionerDocuments> TblPensionerDocuments { get; set; }
    }
}
