/*
 * Department lookup with a byte key; each row lists the PensionerMaturityDates, TblLkFlagtypes and
 * TblTasks rows tied to it.
 */
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblLkDepartments
    {
        /// <summary>
        /// Collections start empty, so a new department can take child rows without null checks.
        /// </summary>
        public TblLkDepartments()
        {
            PensionerMaturityDates = new HashSet<PensionerMaturityDates>();
            TblLkFlagtypes = new HashSet<TblLkFlagtypes>();
            TblTasks = new HashSet<TblTasks>();
        }

        /// <summary>
        /// Byte here, while TblLkPensionertypes and TblLogsPensioners hold DepartmentId as short;
        /// comparing them widens the byte side implicitly.
        /// </summary>
        public byte DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public string Description { get; set; }

        public virtual ICollection<PensionerMaturityDates> PensionerMaturityDates { get; set; }
        public virtual ICollection<TblLkFlagtypes> TblLkFlagtypes { get; set; }
        public virtual ICollection<TblTasks> TblTasks { get; set; }
    }
}
