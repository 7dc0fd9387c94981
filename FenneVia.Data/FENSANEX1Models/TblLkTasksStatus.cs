/*
 * Task status lookup keyed by a short, listing the TblTasks rows in that status; the set starts
 * empty.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkTasksStatus
    {
        public TblLkTasksStatus()
        {
            TblTasks = new HashSet<TblTasks>();
        }

        public short StatusId { get; set; }
        public string StatusName { get; set; }

        public virtual ICollection<TblTasks> TblTasks { get; set; }
    }
}
