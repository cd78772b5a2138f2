/*
 * Service processor that fills Result with task report data for a date interval and a period type.
 * Process acts only for the action LoadFinAndUnFinTaskResultData. In that case it reads the
 * summary through TaskSummaryReportDao on a stateless session, then adds workload and
 * planned-and-urgent monthly figures to the same object. For any other action, Result keeps
 * whatever it already held, which is null on a new instance.
 */
using NConstruct.Server.Data.Core.Request;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Server.Data.Core.Components;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Services.SystemRemote;
using DallaNex.Server.Data.Enumerations;
namespace DallaNex.Server.Services {

    public class TasksReportService : IServiceProcessor {

        #region Private members
        private readonly TasksReportServiceAction _Action;
        private readonly DateInterval _DateInterval;
        private readonly DitEnums.TimePeriodTypes _TimePeriodType;
        #endregion

        public TasksReportService(TasksReportServiceAction action, DateInterval dateInterval, DitEnums.TimePeriodTypes timePeriodType) {
            _Action = action;
            _DateInterval = dateInterval;
            _TimePeriodType = timePeriodType;
        }

        public void Process() {
            if (_Action.Equals(TasksReportServiceAction.LoadFinAndUnFinTaskResultData)) {
                var requestDao = new TaskSummaryReportDao(SessionContext.SessionProvider.GetStatelessSession());
                // The report object has to be loaded first, because the two later calls attach
                // their data to it.
                Result = requestDao.LoadTaskSummaryReportData(_DateInterval, _TimePeriodType);
                var workloadCountInfo = requestDao.GetWorkloadData(_DateInterval, _TimePeriodType);
                Result.WorkloadMonthlyData = workloadCountInfo;

                var tasksMonthlyData = requestDao.GetPlannedAndUrgentTasksMonthly(_DateInterval, _TimePeriodType);
                Result.PlannedAndUrgentTasksMonthly = tasksMonthlyData;
            }

        }

        public TaskSummaryReportData Result { get; set; }

    }
}
