/*
 * Client contract for the remote service that holds the planner data. It covers loading day,
 * urgent, tomorrow and backlog lists, and saving, moving, copying and deleting tasks. It also
 * covers closing a day's list, recurrences, Outlook appointment sync through DevExpress scheduler
 * types, user settings, reports, search, printing, and archiving and importing through an archive
 * database path. Many list results are untyped IList, so callers cast the items.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common;
using NConstruct.Server.Data.Core.Components;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Common.Core.ValueObjects;

namespace DallaNex.Client.Common {
    public interface IDitRemote : IRemote {

        /// <summary>
        /// Returns closed list to present it as working day
        /// </summary>
        /// <returns>ListOfQuickTasksEntity</returns>
        IList LoadClosedListTasks(DateTime date);

        IList LoadTomorrowsTasks(DateTime date);

        IList LoadTodaysUrgentTasks(DateTime date);

        TaskSummary SaveTask(TaskContext taskContext);

        /// <summary>
        /// UpdateTask has three overloads. One takes a TaskContext and returns a summary, one takes
        /// an id and a description, and one takes a task id with a recurrence and returns a
        /// recurrence entity.
        /// </summary>
        TaskSummary UpdateTask(TaskContext taskContext);

        IList LoadBacklogTasks();

        /// <summary>
        /// One call serves both moving and copying, chosen by moveOrCopyAction. It applies to the
        /// tasks in taskIds and takes backlog and urgent-list flags alongside the target date.
        /// </summary>
        void MoveOrCopy(DitEnums.MoveOrCopyAction moveOrCopyAction, DateTime copyOrMoveFromDate, DateTime toDate,
                        bool toBackLog, bool copyToBackLog, List<int> taskIds, bool toUrgentList);

        /// <summary>
        /// The result is nullable, so callers must handle a date with no stored value.
        /// </summary>
        int? GetAvailableMinutes(DateTime dateTime);

        void SaveAvailableMinutes(decimal availableMinutes, DateTime date);

        void CloseList(DateTime date);
        /// <summary>
        /// Answers two closed-list questions for the date in a single Pair. IsListClosed returns
        /// one flag for a date.
        /// </summary>
        Pair<bool, bool> AreListsClosed(DateTime date);

        bool IsListClosed(DateTime date);

        void SaveTaskByAppointment(DateTime date, int appointmentId, string description);

        void UpdateTask(int id, string description);

        /// <summary>
        /// Takes a recurrence id, a date and a flag about future tasks.
        /// TasksInTheFutureWithRecurrenceExist takes the same id and date, and
        /// DeleteFutureTasksAndReturnTheirIds takes a similar flag.
        /// </summary>
        void RemoveRecurrence(int recurrenceId, DateTime date, bool deleteFutureTasks);

        ActionRecurrencesEntity UpdateTask(int taskId, ActionRecurrencesEntity actionRecurrence);

        void UpdateTaskAsCurrentInitiative(int taskId);

        DitData LoadAll(DateTime date);

        void SaveTasksByAppointments(AppointmentBaseCollection appointments, AppointmentBaseCollection tomorrowsAppointments, DateTime date);

        /// <summary>
        /// Takes two scheduler storages, the second named for Outlook, in the same way GetInitData
        /// does.
        /// </summary>
        void GenerateRecurrentTasks(DateTime date, DateTime tomorrow, SchedulerStorage schedulerStorage, SchedulerStorage outlookSchedulerStorage);

        void LoadOutlookTasksToStorage(DateTime date, SchedulerStorage schedulerStorage);

        bool TasksInTheFutureWithRecurrenceExist(int recurrenceId, DateTime date);

        string UserSetting(DitEnums.UserSettingsKeys key);

        int UserSettingEnumValue(DitEnums.UserSettingsKeys key, Type enumType);

        void SaveUserSetting(DitEnums.UserSettingsKeys key, string value);

        string GlobalApppearance();

        TaskSummaryReportData LoadFinAndUnFinTaskResultData(DateInterval dateInterval, DitEnums.TimePeriodTypes timePeriodType);

        TaskSummary AddBacklogTask(string description);

        WorkingDayReportSummary GetWorkingDayReportData(DateTime date);

        void UpdateOutlookTask(string externalEntryId, Appointment appointment, string formattedMessage);

        void UpdateOutlookTaskWithExternalEntryId(int currentTaskId, string externalEntryId, AppointmentType type);

        int DeleteTaskAndRecurrencePattern(string externalEntryId, Appointment appointment);

        /// <summary>
        /// CreateTaskOrRecPattern has two overloads. The longer one also takes an entry id and an
        /// appointment type, and both return an int.
        /// </summary>
        int CreateTaskOrRecPattern(Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence,
                                   DitEnums.TaskTypeAction taskTypeAction, int availableMinutes);

        void ReplaceTaskOrRecurrentPattern(Appointment appointment, DateTime start, string formattedMessage, string externalEntryId);

        void DeleteTask(int id);

        /// <summary>
        /// Returns an untyped list holding the ids of the affected tasks.
        /// </summary>
        IList DeleteFutureTasksAndReturnTheirIds(int recurrenceId, DateTime dateTime, bool deleteTasksInTheFuture);

        int CreateTaskOrRecPattern(string entryId, Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence,
                                   DitEnums.TaskTypeAction taskTypeAction, int getAvailableMinutes, AppointmentType appointmentType);

        void SaveUserSettingAfterFirstRunFinished(string twoLetterISOLanguageName);

        /// <summary>
        /// The uncompleted-task operations take an untyped list of task ids.
        /// MoveUncompletedTasksToBacklog also has a parameterless overload.
        /// </summary>
        void MoveUncompletedTasks(IList tasksIds, DateTime editValue);

        void MoveUncompletedTasksToBacklog();

        IList GetUncompletedTasks();

        IList<TaskSearchResultData> TextSearch(string text);

        DallaNex.Server.Data.DallaNex.DTO.ArchiveSettings GetArchiveSettings();

        void UpdateBacklogTasksCount();

        /// <summary>
        /// Archiving takes the entity together with the settings returned by GetArchiveSettings.
        /// ArhiveRecurrencePattern does the same for recurrences.
        /// </summary>
        void ArhiveTask(TasksEntity taskToArchive, DallaNex.Server.Data.DallaNex.DTO.ArchiveSettings archiveSettings);

        void ClearConfiguration(string databaseLocation);

        IList<ImportedTask> GetTasksToImport(
            string databaseLocation);

        IList<ActionRecurrencesToImport> GetActionRecurrencesToImport(string databaseLocation);

        void ArhiveRecurrencePattern(ActionRecurrencesEntity recurrence, DallaNex.Server.Data.DallaNex.DTO.ArchiveSettings archiveSettings);

        /// <summary>
        /// ImportTask and ImportRecurrence take an id and an archive database path and report the
        /// outcome as a bool.
        /// </summary>
        bool ImportTask(int tasksId, string arhiveDatabaseLocation);

        bool ImportRecurrence(int reccurrenceId, string archiveDatabaseLocation);

        InitData GetInitData(
                DevExpress.XtraScheduler.SchedulerStorage schedulerStorage, 
                DevExpress.XtraScheduler.SchedulerStorage outlookSchedulerStorage);

        void CopyUncompletedTasks(IList ids, DateTime dateTime);

        void CopyUncompletedTasksToBacklog(IList ids);

        void MoveUncompletedTasksToBacklog(IList ids);

        void DismissUncompletedTasks(IList ids);

        /// <summary>
        /// Filters by a date interval, group names and include options. GetGroups lists the group
        /// names for an interval.
        /// </summary>
        IList<TaskToPrint> GetTasks(DateInterval dateInterval, IList<string> groups, IncludeOptions includeOptions);

        IList<string> GetGroups(DateInterval dateInterval);
    }
}
