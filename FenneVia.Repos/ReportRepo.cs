/*
 * Builds a monthly report of field verifications. Logs created in the given year and month are
 * joined to pensioner view rows by pensioner id, then projected into report rows that carry a full
 * name, account details and a formatted verification date.
 */
using FenneVia.Core;
using FenneVia.Core.Models;
using FenneVia.Core.Models.DTOs;
using FenneVia.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace FenneVia.Repos
{
    public class ReportRepo : IReportRepo
    {
        private readonly AppDbContext _context;

        public ReportRepo(AppDbContext context)
        {
            _context = context;
        }

        public Task<List<ReportDTO>> GetFieldReport(int year, int month)
        {
            // The inner join drops any log whose VPensionerId has no pensioner row. The task comes
            // back unawaited, so callers await the query. The date reads as month abbreviation,
            // day, year, then a 12-hour time with AM/PM.
            return _context.FieldVerificationLogs.Where(l => l.DateCreated.Year == year && l.DateCreated.Month == month).Join(_context.PensionersView, l => l.VPensionerId, p => p.Id, (l, p) => new ReportDTO
            {
                Id = l.Id,
                VPensionerId = l.VPensionerId,
                PensionerName = $"{p.FirstName} {p.MiddleName} {p.LastName}",
                PensionerNumber = p.PensionerNumber,
                AccountNumber = p.AccountNumber,
                BVN = p.BVN,
                VerificationId = l.VerificationNumber,
                VerificationDate = l.DateCreated.ToString("MMM dd, yyyy 'at' hh:mmtt")
            }).ToListAsync();
        }
    }
}
