/*
 * State lookup with a byte key and code, listing the TblLkVerificationlocations rows whose StateId
 * points at it.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkStates
    {
        public TblLkStates()
        {
            TblLkVerificationlocations = new HashSet<TblLkVerificationlocations>();
        }

        public byte StateId { get; set; }
        public string StateName { get; set; }
        /// <summary>
        /// TblLkVerificationlocations also keeps its own StateCode text column.
        /// </summary>
        public string StateCode { get; set; }

        public virtual ICollection<TblLkVerificationlocations> TblLkVerificationlocations { get; set; }
    }
}
