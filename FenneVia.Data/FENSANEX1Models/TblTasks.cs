/*
 * Describes a work item, optionally tied to a pensioner through a bare PensionerId. It carries
 * creator, description, remarks and a nullable done flag. Its department, flag type and status
 * keys are each backed by a lookup navigation.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblTasks
    {
        public int TaskId { get; set; }
        public long? PensionerId { get; set; }
        public byte? FlagTypeId { get; set; }
        public short? StatusId { get; set; }
        public string CreatedBy { get; set; }
        public string Description { get; set; }
        public DateTime? DateCreated { get; set; }
        public string AccountId { get; set; }
        public bool? IsDone { get; set; }
        public byte? DepartmentId { get; set; }
        public string Remarks { get; set; }

        public virtual TblLkDepartments Department { get; set; }
        public virtual TblLkFlagtypes FlagType { get; set; }
        public virtual TblLkTasksStatus Status { get; set; }
    }
}
