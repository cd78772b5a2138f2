/*
 * Carries average planned and realised times together with an untyped list of records.
 */
using System.Collections;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class WorkloadMonthly
    {
        public decimal AvgPlannedTime { get; set; }

        public decimal AvgRealisedTime { get; set; }

        public IList RecordList { get; set; }
    }
}
