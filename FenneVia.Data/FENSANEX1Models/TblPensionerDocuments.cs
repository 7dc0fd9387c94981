/*
 * Stores one pensioner document as raw bytes with a name, description and type; DocumentTypeId
 * pairs with DocumentType, whose TblPensionerDocuments lists it back.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblPensionerDocuments
    {
        public int RecordId { get; set; }
        /// <summary>
        /// The pensioner is referenced both by the optional numeric PensionerId and by the
        /// PensionerNumber text, with no navigation to the pensioner.
        /// </summary>
        public long? PensionerId { get; set; }
        public string PensionerNumber { get; set; }
        public string DocumentName { get; set; }
        public byte DocumentTypeId { get; set; }
        public byte[] Data { get; set; }
        public string Description { get; set; }
        public DateTime? DateCreated { get; set; }
        public byte[] TimeStamp { get; set; }

        public virtual TblLkDocumentType DocumentType { get; set; }
    }
}
