/*
 * Declares the working-day view's data operations. Initialization is split in two: InitData
 * returns an InitData result, which is then passed to InitializeParallel. Other members reload
 * data after recurrences are added or removed, refresh the graphs and backlog widgets, and add,
 * update or delete tasks by id in the urgent, closed and unplanned lists.
 */
using System.Collections;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Client.Presenters
{
    public interface IWorkingDayPresenter
    {
        void AddBreak();
        InitData InitData();
        void InitializeParallel(InitData result);
        int GetSumOfTasksMinutes();
        void LoadData();
        void LoadDataAfterRemoveRecurrence();
        void LoadDataAfterAddRecurrence();
        void AddToTodayUrgentTasksList(TodayUrgentTaskSummary todayUrgentTaskSummary);
        /// <summary>
        /// The duration is nullable, so callers may pass null instead of a minute count.
        /// </summary>
        void UpdateTodayUrgentTasksListTask(int id, int? durationMinutes, bool isCompleted);

        IList ClosedListAndUnplannedTasks { get; }

        void AddToClosedList(ClosedListTaskSummary closedListTaskSummary);
        void UpdateClosedListTask(int id, int? durationMinutes, bool isCompleted);
        void DeleteClosedListTask(int id);
        void DeleteUnplannedListTask(int id);
        void InitTimeGraphAndStatusTasksWidget();
        void InitTasksGraphAndStatusTasksWidget();
        void RefreshBacklogWidget(bool b);
    }
}
