/*
 * Declares the chart data queries: hit details, per-type hit chart data, verification hits, step
 * success or failure counts by type, and asynchronous per-state location counts and hit tables.
 */
using FenneVia.Core;
using FenneVia.Core.Models;
using FenneVia.Core.Models.DTOs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenneVia.Repos
{
    public interface IChartRepo
    {
        List<ChartsVM> GetHitsDetails();
        HitsChartsDTO GetHitsChartData(string type);
        VerificationHitsDTO GetVerificationHitsData();
        long GetStepSucessFailureCount(string type, bool isSuccess);
        Task<List<LocationStateCount>> GetLocationStateCount();
        Task<List<LocationStateHitsTable>> GetLocationStateHitsTableData(string state);
    }
}
