/*
 * Declares an asynchronous field report query for a year and month.
 */
using FenneVia.Core.Models.DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenneVia.Repos
{
    public interface IReportRepo
    {
        Task<List<ReportDTO>> GetFieldReport(int year, int month);
    }
}
