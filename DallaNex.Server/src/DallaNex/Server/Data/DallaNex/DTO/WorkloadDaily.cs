/*
 * Holds one day's planned and realised workload in whole minutes and exposes both as decimal
 * hours.
 */
using System;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class WorkloadDaily
    {
        public int SortIndex { get; set; }

        public DateTime Date { get; set; }

        public int PlannedTimeMinutes { get; set; }

        public int RealisedTimeMinutes { get; set; }

        /// <summary>
        /// Decimal division keeps the fraction: 90 minutes gives 1.5, where integer division would
        /// give 1.
        /// </summary>
        public decimal PlannedTime { get { return ((decimal) PlannedTimeMinutes/(decimal) 60); } }

        public decimal RealisedTime { get { return ((decimal) RealisedTimeMinutes/(decimal) 60); } }
    }
}
