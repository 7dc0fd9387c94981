/*
 * Holds a user account: username, Pword, access level and status as strings, plus who added and
 * updated it and when; UpdatedDate alone may be null.
 */
using System;

namespace FenneVia.Data.FENSANEX1Models
{
    public class TblUsers
    {
        public string Username { get; set; }
        public string Pword { get; set; }
        public string AccessLevel { get; set; }
        public string AddedBy { get; set; }
        public DateTime AddedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string Status { get; set; }
    }
}
