using FenneVia.Core;
using FenneVia.Core.Models;
using FenneVia.Core.Models.DTOs;
using FenneVia.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace FenneVia.Repos
{
    public class ChartRepo : IChartRepo
    {
        private readonly AppDbContext _context;

        public ChartRepo(AppDbContext context)
        {
            _context = context;
        }

        public List<ChartsVM> GetHitsDetails()
        {
           return new List<ChartsVM> 
                {
					new ChartsVM {  Type = "AUTHENTICATION - STEP ONE", FailedHitsCount = GetStepSucessFailureCount("AUTHENTICATION - STEP ONE", false), SucessHitsCount = GetStepSucessFailureCount("AUTHENTICATION - STEP ONE", true)  },
                    new ChartsVM {  Type = "AUTHENTICATION - STEP TWO", FailedHitsCount = GetStepSucessFailureCount("AUTHENTICATION - STEP TWO", false), SucessHitsCount = GetStepSucessFailureCount("AUTHENTICATION - STEP TWO", true) },
                    new ChartsVM {  Type = "FACE DETECTION", FailedHitsCount = GetStepSucessFailureCount("FACE DETECTION", false), SucessHitsCount = GetStepSucessFailureCount("FACE DETECTION", true) },
                    new ChartsVM {  Type = "FACE VERIFICATION", FailedHitsCount = GetStepSucessFailureCount("FACE VERIFICATION", false), SucessHitsCount = GetStepSucessFailureCount("FACE VERIFICATION", true) },
                    new ChartsVM {  Type = "LIVENESS CHECK", FailedHitsCount = GetStepSucessFailureCount("LIVENESS CHECK", false), SucessHitsCount = GetStepSucessFailureCount("LIVENESS CHECK", true) },
                    new ChartsVM {  Type = "CONFIRMATION", FailedHitsCount = GetStepSucessFailureCount("CONFIRMATION", false), SucessHitsCount = GetStepSucessFailureCount("CONFIRMATION", true) }

				};
        }

        public HitsChartsDTO GetHitsChartData(string type)
        {
            var bo = new HitsChartsDTO();
            bo.TotalSuccessCount = _context.EventLogs.Where(x => type == null ? x.IsSuccess : x.IsSuccess && x.Type.Equals(type)).Count();
            bo.TotalFailedCount = _context.EventLogs.Where(x => type == null ? !x.IsSuccess : !x.IsSuccess && x.Type.Equals(type)).Count();
            return bo;
        }

        public VerificationHitsDTO GetVerificationHitsData()
        {
            var bo = new VerificationHitsDTO();
            bo.ConfirmationCount = _context.EventLogs.Where(x => x.Type.Equals("CONFIRMATION")).Count();
            bo.DetectionCount = _context.EventLogs.Where(x => x.Type.Equals("FACE DETECTION")).Count();
            bo.LivenessCheckCount = _context.EventLogs.Where(x => x.Type.Equals("LIVENESS CHECK")).Count();
            bo.SearchStep1Count = _context.EventLogs.Where(x => x.Type.Equals("AUTHENTICATION - STEP ONE")).Count();
            bo.SearchStep2Count = _context.EventLogs.Where(x => x.Type.Equals("AUTHENTICATION - STEP TWO")).Count();
            bo.VerificationCount = _context.EventLogs.Where(x => x.Type.Equals("FACE VERIFICATION")).Count();
            return bo;
        }
        
        public long GetStepSucessFailureCount(string type, bool isSuccess)
        {
            return _context.EventLogs.Where(x => x.Type.Equals(type) && x.IsSuccess == isSuccess).Count();
        }

        public async Task<List<LocationStateCount>> GetLocationStateCount()
        {
            return await _context.LocationStateCountQuery.FromSqlRaw(@"select LocationState, count(*) as StateCount from [EventLogs] group by LocationState").ToListAsync();
        }
        public async Task<List<LocationStateHitsTable>> GetLocationStateHitsTableData(string state)
        {
			//check events table
            var eventResult = await _context.LocationStateHitsTableQuery.FromSqlRaw(@"select LocationCity, MAX(LocationState) AS LocationState, count(*) as TotalHits, count(case when IsSuccess = 1 then 1 end) as SuccessHits, (count(*) - count(case when IsSuccess = 1 then 1 end)) as FailedHits, count(IsSuccess) - (count(IsSuccess) + 1) as AverageTime from[EventLogs] where LocationState = {0} group by LocationCity",state).ToListAsync();
			//check log table for backup time
            var vLogResult = await _context.LocationStateHitsTableTimeQuery.FromSqlRaw(@"select City, Max([State]) AS [State], avg(Duration) as AverageTime from [VPensionerVerificationLogs] group by City").ToListAsync();

            if (eventResult != null)
            {
                foreach (var res in eventResult)
                {
                    foreach(var log in vLogResult)
                    {
						//if city and state from both db are equal
                        if(res.LocationCity == log.City && res.LocationState == log.State) {
							//check if log table has a value
                            res.AverageTime = log.AverageTime ?? 0;
                            break;
                        }
                        else if (string.IsNullOrWhiteSpace(res.LocationCity))
                            res.LocationCity = "UNKNOWN";
                    }
                }
            }

            return eventResult;
        }

    }
}
