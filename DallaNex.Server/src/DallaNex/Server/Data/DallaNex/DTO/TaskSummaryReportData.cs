/*
 * Holds a TaskCompleteness with WorkloadMonthly and PlannedAndUrgentTasksMonthly objects as one
 * container; nothing here fills or checks them.
 */
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Services.Dao;
using DallaNex.Server.Data.DallaNex.Entity;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class TaskSummaryReportData
    {
        public TaskCompleteness TaskCompletenessData { get; set; } 

        public WorkloadMonthly WorkloadMonthlyData { get; set; }

        public PlannedAndUrgentTasksMonthly PlannedAndUrgentTasksMonthly { get; set; }
    }
}
