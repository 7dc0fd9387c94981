/*
 * Builds dashboard figures from the EventLogs table, either with LINQ counts or with raw SQL that
 * is mapped onto the context's query types. Success and failure counts come per verification step
 * or per event type, and a per-state count covers location. The per-city table merges two queries:
 * hit counts come from EventLogs, and the average durations come from VPensionerVerificationLogs,
 * matched by city and state.
 */
using FenneVia.Core;
using FenneVia.Core.Enums;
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

        /// <summary>
        /// Six steps with two counts each make twelve separate count queries, all run through
        /// GetStepSucessFailureCount.
        /// </summary>
        public List<ChartsVM> GetHitsDetails()
        {
           return new List<ChartsVM> 
                {
					new ChartsVM {  Type = VerificationSteps.AUTH_STEP1, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.AUTH_STEP1, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.AUTH_STEP1, true)  },
                    new ChartsVM {  Type = VerificationSteps.AUTH_STEP2, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.AUTH_STEP2, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.AUTH_STEP2, true) },
                    new ChartsVM {  Type = VerificationSteps.FACE_DETECTION, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.FACE_DETECTION, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.FACE_DETECTION, true) },
                    new ChartsVM {  Type = VerificationSteps.FACE_VERIFICATION, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.FACE_VERIFICATION, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.FACE_VERIFICATION, true) },
                    new ChartsVM {  Type = VerificationSteps.LIVENESS_CHECK, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.LIVENESS_CHECK, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.LIVENESS_CHECK, true) },
                    new ChartsVM {  Type = VerificationSteps.CONFITMATION, FailedHitsCount = GetStepSucessFailureCount(VerificationSteps.CONFITMATION, false), SucessHitsCount = GetStepSucessFailureCount(VerificationSteps.CONFITMATION, true) }

				};
        }

        public HitsChartsDTO GetHitsChartData(string type)
        {
            var bo = new HitsChartsDTO();
            // A null type counts events of every type, and any other value narrows both totals to
            // that type.
            bo.TotalSuccessCount = _context.EventLogs.Where(x => type == null ? x.IsSuccess : x.IsSuccess && x.Type.Equals(type)).Count();
            bo.TotalFailedCount = _context.EventLogs.Where(x => type == null ? !x.IsSuccess : !x.IsSuccess && x.Type.Equals(type)).Count();
            return bo;
        }

        /// <summary>
        /// Each count covers all events of one step, successful or not, and each is a separate
        /// query.
        /// </summary>
        public VerificationHitsDTO GetVerificationHitsData()
        {
            var bo = new VerificationHitsDTO();
            bo.ConfirmationCount = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.CONFITMATION)).Count();
            bo.DetectionCount = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.FACE_DETECTION)).Count();
            bo.LivenessCheckCount = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.LIVENESS_CHECK)).Count();
            bo.SearchStep1Count = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.AUTH_STEP1)).Count();
            bo.SearchStep2Count = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.AUTH_STEP2)).Count();
            bo.VerificationCount = _context.EventLogs.Where(x => x.Type.Equals(VerificationSteps.FACE_VERIFICATION)).Count();
            return bo;
        }
        
        /// <summary>
        /// The type must match exactly and the success flag must equal isSuccess, so a step with no
        /// events gives 0.
        /// </summary>
        public long GetStepSucessFailureCount(string type, bool isSuccess)
        {
            return _context.EventLogs.Where(x => x.Type.Equals(type) && x.IsSuccess == isSuccess).Count();
        }

        public async Task<List<LocationStateCount>> GetLocationStateCount()
        {
            // The SQL GROUP BY puts all rows with a null LocationState into one group of their
            // own.
            return await _context.LocationStateCountQuery.FromSqlRaw(@"select LocationState, count(*) as StateCount from [EventLogs] group by LocationState").ToListAsync();
        }
        /// <summary>
        /// The state value goes into the SQL through the {0} placeholder, which FromSqlRaw sends as
        /// a parameter. Success and failure hits per city come from EventLogs, while the average
        /// time is taken from VPensionerVerificationLogs, whose rows are grouped by City alone.
        /// </summary>
        public async Task<List<LocationStateHitsTable>> GetLocationStateHitsTableData(string state)
        {
			//check events table
            var eventResult = await _context.LocationStateHitsTableQuery.FromSqlRaw(@"select LocationCity, MAX(LocationState) AS LocationState, count(*) as TotalHits, count(case when IsSuccess = 1 then 1 end) as SuccessHits, (count(*) - count(case when IsSuccess = 1 then 1 end)) as FailedHits, count(IsSuccess) - (count(IsSuccess) + 1) as AverageTime from[EventLogs] where LocationState = {0} group by LocationCity",state).ToListAsync();
			//check log table for backup time
            var vLogResult = await _context.LocationStateHitsTableTimeQuery.FromSqlRaw(@"select City, Max([State]) AS [State], avg(Duration) as AverageTime from [VPensionerVerificationLogs] group by City").ToListAsync();

            // A city with no matching log row keeps the AverageTime value that the event query
            // produced, and a null log average becomes 0.
            if (eventResult != null)
            {
                foreach (var res in eventResult)
                {
                    // A blank city name becomes UNKNOWN only while a non-matching log row is being
                    // checked, so with an empty log result it stays as it came.
                    foreach(var log in vLogResult)
                    {
						//if city and state from both db are equal
                        if(res.LocationCity == log.City && res.LocationState == log.State) {
							//check if log table has a value
                            res.AverageTime = log.AverageTime ?? 0;
                            // The log rows are grouped by City, so each city appears once and the
                            // scan can stop at its first match.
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
