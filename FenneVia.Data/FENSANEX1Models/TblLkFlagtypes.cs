/*
 * Flag type lookup that may belong to a department through the nullable DepartmentId and
 * Department pair, and lists its TblTasks.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkFlagtypes
    {
        public TblLkFlagtypes()
        {
            TblTasks = new HashSet<TblTasks>();
        }

        public byte FlagTypeId { get; set; }
        public string FlagTypeName { get; set; }
        /// <summary>
        /// Null leaves the flag type without a department; TblLkDepartments.TblLkFlagtypes is the
        /// reverse list.
        /// </summary>
        public byte? DepartmentId { get; set; }

        public virtual TblLkDepartments Department { get; set; }
        public virtual ICollection<TblTasks> TblTasks { get; set; }
    }
}
