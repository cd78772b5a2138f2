/*
 * Exposes the server's task, list, report, settings and archive operations as one remotable
 * object. Each public method builds a service request object for a single action, hands it with
 * the caller's session id to a request handler, and reads the answer back from a property of that
 * request. The action is picked by an enum value given to the service constructor, so one service
 * class carries many operations and the constructor overload must fit that action's data. Every
 * call routed through StatelessRemoteRequestHandler loads or queries data, while most changing
 * calls, and several queries, use RemoteRequestHandler. The class has no fields, and every call
 * creates a fresh handler and request, so calls need no particular order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Services.Settings;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Services;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remote clients reach an instance through a proxy, so
    /// every method here runs on the server side of that boundary.
    /// </summary>
    public class DallaNexFacade : MarshalByRefObject
    {
        /// <summary>
        /// Public parameterless constructor; it sets nothing because the class holds no fields.
        /// </summary>
        public DallaNexFacade()
        {
        }

        /// <summary>
        /// The loaders that cast take ProcessRequest's return value, cast it back to the service
        /// type, and read Result from that returned object. If a different type comes back, the
        /// cast throws InvalidCastException. A null return passes the cast and then fails on the
        /// property read with NullReferenceException.
        /// </summary>
        public IList LoadClosedListTasks(object sessionId, DateTime date)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            ClosedListTasksService closedListTasksService = new ClosedListTasksService(ClosedListTasksServiceAction.LoadClosedListTasks, date);
            closedListTasksService = (ClosedListTasksService) handler.ProcessRequest(closedListTasksService);
            return closedListTasksService.Result;
        }

        /// <summary>
        /// Same service class as LoadTomorrowsTasks and LoadBacklogTasks; only the UrgentList
        /// action value tells the service which list to build for date.
        /// </summary>
        public IList LoadTodaysUrgentTasks(object sessionId, DateTime date)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.UrgentList, date);
            tasksListsService = (TasksListsService) handler.ProcessRequest(tasksListsService);
            return tasksListsService.Result;
        }

        public IList LoadTomorrowsTasks(object sessionId, DateTime date)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.TomorrowList, date);
            tasksListsService = (TasksListsService)handler.ProcessRequest(tasksListsService);
            return tasksListsService.Result;
        }

        /// <summary>
        /// Save and Update share the TaskContext constructor, so the action value alone decides
        /// which operation runs; the summary is read from the returned object.
        /// </summary>
        public TaskSummary SaveTask(object sessionId, TaskContext taskContext)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.Save, taskContext);
            tasksService = (TasksService) handler.ProcessRequest(tasksService);
            return tasksService.Result;
        }

        /// <summary>
        /// One of three UpdateTask overloads, picked by passing a TaskContext. This one returns a
        /// TaskSummary, the (int, string) overload returns nothing, and the (int,
        /// ActionRecurrencesEntity) overload returns the recurrence.
        /// </summary>
        public TaskSummary UpdateTask(object sessionId, TaskContext taskContext)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.Update, taskContext);
            tasksService = (TasksService) handler.ProcessRequest(tasksService);
            return tasksService.Result;
        }

        /// <summary>
        /// The only list load built without a date; the Backlog action uses the action-only
        /// constructor of TasksListsService.
        /// </summary>
        public IList LoadBacklogTasks(object sessionId)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.Backlog);
            tasksListsService = (TasksListsService) handler.ProcessRequest(tasksListsService);
            return tasksListsService.Result;
        }

        /// <summary>
        /// All seven arguments are forwarded unchanged and in the same order to the service, so
        /// combinations such as toBackLog with toUrgentList are left for the service to resolve.
        /// Nothing comes back; the value ProcessRequest returns is discarded.
        /// </summary>
        public void MoveOrCopy(object sessionId, DitEnums.MoveOrCopyAction action, DateTime copyOrMoveFromDate, DateTime toDate, bool toBackLog, bool copyToBackLog, List<int> taskIds, bool toUrgentList)
        {
            var handler = new RemoteRequestHandler(sessionId);
            MoveOrCopyTaskService service = new MoveOrCopyTaskService(action, copyOrMoveFromDate, toDate, toBackLog, copyToBackLog, taskIds, toUrgentList);
            handler.ProcessRequest(service);
        }

        /// <summary>
        /// The result is int? read from the returned service object, so callers must handle null
        /// before using it as a number.
        /// </summary>
        public int? GetAvailableMinutes(object sessionId, DateTime dateTime)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TimeAvailableService timeAvailableService = new TimeAvailableService(TimeAvailableServiceAction.GetAvailableMinutes, dateTime);
            timeAvailableService = (TimeAvailableService) handler.ProcessRequest(timeAvailableService);
            return timeAvailableService.AvailableMinutes;
        }

        /// <summary>
        /// Takes minutes as decimal while GetAvailableMinutes returns int?. It also passes date
        /// before minutes to the constructor, the reverse of this method's parameter order.
        /// </summary>
        public void SaveAvailableMinutes(object sessionId, decimal availableMinutes, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TimeAvailableService timeAvailableService = new TimeAvailableService(TimeAvailableServiceAction.SaveAvailableMinutes, date, availableMinutes);
            handler.ProcessRequest(timeAvailableService);
        }

        /// <summary>
        /// Runs the CloseList action of the list service and ignores what ProcessRequest returns.
        /// With a void return, a failure can reach the caller only as an exception from
        /// ProcessRequest.
        /// </summary>
        public void CloseList(object sessionId, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.CloseList, date);
            handler.ProcessRequest(tasksListsService);

        }

        /// <summary>
        /// Both booleans come back as one Pair from the service's AreListClosed property; which
        /// list each element refers to is set by the service.
        /// </summary>
        public Pair<bool, bool> AreListsClosed(object sessionId, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ClosedListTasksService closedListTasksService = new ClosedListTasksService(ClosedListTasksServiceAction.AreListsClosed, date);
            closedListTasksService = (ClosedListTasksService) handler.ProcessRequest(closedListTasksService);
            return closedListTasksService.AreListClosed;
        }

        /// <summary>
        /// Same service and date as AreListsClosed, but reads only the single IsListClosed flag.
        /// Although it only queries, it goes through RemoteRequestHandler like the changing calls.
        /// </summary>
        public bool IsListClosed(object sessionId, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ClosedListTasksService closedListTasksService = new ClosedListTasksService(ClosedListTasksServiceAction.IsListClosed, date);
            closedListTasksService = (ClosedListTasksService) handler.ProcessRequest(closedListTasksService);
            return closedListTasksService.IsListClosed;
        }

        /// <summary>
        /// The appointment id and description go to TasksService with date first; nothing is read
        /// back.
        /// </summary>
        public void SaveTaskByAppointment(object sessionId, DateTime date, int appointmentId, string description)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.SaveTaskByAppointment, date, appointmentId, description);
            handler.ProcessRequest(tasksService);
        }

        /// <summary>
        /// Overload reached with an id and a string: the UpdateDescription action uses the same
        /// (int, string) constructor that AddBacklogTask uses.
        /// </summary>
        public void UpdateTask(object sessionId, int id, string description)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.UpdateDescription, id, description);
            handler.ProcessRequest(tasksService);
            
        }

        /// <summary>
        /// DeleteFutureTasksAndReturnTheirIds builds the identical argument list with a different
        /// action and returns FutureTasksIds. Choose that method when the caller needs the ids
        /// back.
        /// </summary>
        public void RemoveRecurrence(object sessionId, int recurrenceId, DateTime date, bool deleteFutureTasks)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.RemoveRecurrence, recurrenceId, date, deleteFutureTasks);
            handler.ProcessRequest(tasksService);
        }

        /// <summary>
        /// The returned entity is read from the local tasksService instance rather than from
        /// ProcessRequest's return value, as in the other methods that do not cast.
        /// </summary>
        public ActionRecurrencesEntity UpdateTask(object sessionId, int taskId, ActionRecurrencesEntity actionRecurrence)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.UpdateTaskWhenAddRecurrence, taskId, actionRecurrence);
            handler.ProcessRequest(tasksService);
            return tasksService.ActionRecurrence;
        }

        /// <summary>
        /// Wraps the id in a new TaskContext so the TaskContext constructor overload can be reused
        /// for this action.
        /// </summary>
        public void UpdateTaskAsCurrentInitiative(object sessionId, int taskId)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.UpdateTaskAsCurrentInitiative, new TaskContext(taskId));
            handler.ProcessRequest(tasksService);
            return;
        }

        /// <summary>
        /// Reads DitData from the local loadAllService after the stateless handler has processed
        /// it.
        /// </summary>
        public DitData LoadAll(object sessionId, DateTime date)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            LoadAllService loadAllService = new LoadAllService(LoadAllServiceAction.LoadAll, date);
            handler.ProcessRequest(loadAllService);
            return loadAllService.DitData;
        }

        /// <summary>
        /// Both appointment collections travel in one request, today's set before tomorrow's, with
        /// date last.
        /// </summary>
        public void SaveTasksByAppointments(object sessionId, AppointmentBaseCollection appointments, AppointmentBaseCollection tomorrowsAppointments , DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            LoadAllService loadAllService = new LoadAllService(LoadAllServiceAction.SaveTasksByAppointments, appointments, tomorrowsAppointments, date);
            handler.ProcessRequest(loadAllService);
            return;
        }

        /// <summary>
        /// Takes two scheduler storages, the second for Outlook, in the same order that GetInitData
        /// passes them.
        /// </summary>
        public void GenerateRecurrentTasks(object sessionId, DateTime date, SchedulerStorage schedulerStorage, SchedulerStorage outlookSchedulerStorage)
        {
            var handler = new RemoteRequestHandler(sessionId);
            LoadAllService loadAllService = new LoadAllService(LoadAllServiceAction.GenerateRecurrentTasks, date, schedulerStorage, outlookSchedulerStorage);
            handler.ProcessRequest(loadAllService);
            return;
        }

        public void LoadOutlookTasksToStorage(object sessionId, DateTime date, SchedulerStorage schedulerStorage)
        {
            var handler = new RemoteRequestHandler(sessionId);
            LoadAllService loadAllService = new LoadAllService(LoadAllServiceAction.LoadOutlookTasksToStorage, date, schedulerStorage);
            handler.ProcessRequest(loadAllService);
            return;
        }

        /// <summary>
        /// A query that still goes through RemoteRequestHandler; the answer is the service's
        /// TasksInTheFutureWithRecurrenceExist flag.
        /// </summary>
        public bool TasksInTheFutureWithRecurrenceExist(object sessionId, int recurrenceId, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.TasksInTheFutureWithRecurrenceExist, recurrenceId, date);
            handler.ProcessRequest(tasksService);
            return tasksService.TasksInTheFutureWithRecurrenceExist;
        }

        /// <summary>
        /// Takes no session id and calls the static UserSettingsManager.Value directly, so none of
        /// the request handlers' processing applies to this read.
        /// </summary>
        public string UserSetting(DitEnums.UserSettingsKeys key)
        {
            return UserSettingsManager.Value(key);
        }

        /// <summary>
        /// Writes go through a UserSettingsManager instance passed to RemoteRequestHandler, unlike
        /// the static read in UserSetting.
        /// </summary>
        public void SaveUserSetting(object sessionId, DitEnums.UserSettingsKeys key, string value)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UserSettingsManager userSettingsManager = new UserSettingsManager(key, value);
            handler.ProcessRequest(userSettingsManager);
            return;
        }

        /// <summary>
        /// The interval and the period type go to the report service together; the summary comes
        /// from the returned object's Result.
        /// </summary>
        public TaskSummaryReportData LoadFinAndUnFinTaskResultData(object sessionId, DateInterval dateInterval, DitEnums.TimePeriodTypes timePeriodType)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TasksReportService tasksReportService = new TasksReportService(TasksReportServiceAction.LoadFinAndUnFinTaskResultData, dateInterval, timePeriodType);
            tasksReportService = (TasksReportService) handler.ProcessRequest(tasksReportService);
            return tasksReportService.Result;
        }

        /// <summary>
        /// Builds the service with the (int, string) constructor also used by UpdateTask(id,
        /// description), passing 0 as the int, and returns the summary from the returned object.
        /// </summary>
        public TaskSummary AddBacklogTask(object sessionId, string description)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.AddBacklogTask, 0, description);
            tasksService = (TasksService) handler.ProcessRequest(tasksService);
            return tasksService.Result;
        }

        /// <summary>
        /// The only report call routed through RemoteRequestHandler. The service is built without
        /// an action enum, so the date is its only input.
        /// </summary>
        public WorkingDayReportSummary GetWorkingDayReportData(object sessionId, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            WorkingDayReportService workingDayReportService = new WorkingDayReportService(date);
            workingDayReportService = (WorkingDayReportService) handler.ProcessRequest(workingDayReportService);
            return workingDayReportService.Result;
        }

        /// <summary>
        /// The Outlook item is identified by externalEntryId, and the appointment and
        /// formattedMessage are sent with it; nothing is read back.
        /// </summary>
        public void UpdateOutlookTask(object sessionId, string externalEntryId, Appointment appointment, string formattedMessage)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.UpdateOutlookTask, externalEntryId, appointment, formattedMessage);
            handler.ProcessRequest(tasksService);
        }

        /// <summary>
        /// Groups the three values in a context type nested in TasksService, so the service
        /// receives a single argument besides the action.
        /// </summary>
        public void UpdateOutlookTaskWithExternalEntryId(object sessionId, int currentTaskId, string externalEntryId, AppointmentType appointmentType)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.UpdateOutlookTaskWithExternalEntryId, new TasksService.UpdateOutlookTaskWithExternalEntryIdContext(currentTaskId, externalEntryId, appointmentType));
            handler.ProcessRequest(tasksService);
        }

        /// <summary>
        /// Returns RecurrencePatternId from the local service object once the handler has processed
        /// the delete.
        /// </summary>
        public int DeleteTaskAndRecurrencePattern(object sessionId, string externalEntryId, Appointment appointment)
        {
            var handler = new RemoteRequestHandler(sessionId);
            OutlookTasksService tasksService = new OutlookTasksService(OutlookTasksServiceAction.DeleteTaskAndRecurrencePattern, externalEntryId, appointment);
            handler.ProcessRequest(tasksService);
            return tasksService.RecurrencePatternId;
        }

        /// <summary>
        /// Overload without an entry id; the overload below adds entryId and appointmentType and
        /// uses the CreateTaskOrRecPatternWithEntryId action. Both return TaskId from the service.
        /// </summary>
        public int CreateTaskOrRecPattern(object sessionId, Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes)
        {
            var handler = new RemoteRequestHandler(sessionId);
            OutlookTasksService tasksService = new OutlookTasksService(OutlookTasksServiceAction.CreateTaskOrRecPattern, appointment, dateTime, formattedMessage, shouldCreateRecurrence, taskTypeAction, availableMinutes);
            handler.ProcessRequest(tasksService);
            return tasksService.TaskId;
        }

        /// <summary>
        /// start is forwarded as the constructor's date argument, and externalEntryId goes last.
        /// </summary>
        public void ReplaceTaskOrRecurrentPattern(object sessionId, Appointment appointment, DateTime start, string formattedMessage, string externalEntryId)
        {
            var handler = new RemoteRequestHandler(sessionId);
            OutlookTasksService tasksService = new OutlookTasksService(OutlookTasksServiceAction.ReplaceTaskOrRecurrentPattern, appointment, start, formattedMessage, externalEntryId);
            handler.ProcessRequest(tasksService);
        }

        public void DeleteTask(object sessionId, int id)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.DeleteTask, id);
            handler.ProcessRequest(tasksService);
        }

        /// <summary>
        /// Returns FutureTasksIds from the local service as a non-generic IList.
        /// </summary>
        public IList DeleteFutureTasksAndReturnTheirIds(object sessionId, int recurrenceId, DateTime date, bool deleteFutureTasks)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksService tasksService = new TasksService(TaskServiceAction.DeleteFutureTasksAndReturnTheirIds, recurrenceId, date, deleteFutureTasks);
            handler.ProcessRequest(tasksService);
            return tasksService.FutureTasksIds;
        }

        /// <summary>
        /// entryId is second in this signature but last in the constructor call, after
        /// appointmentType. For example, a call with entryId "A1" hands the service the appointment
        /// first and "A1" at the end.
        /// </summary>
        public int CreateTaskOrRecPattern(object sessionId, string entryId, Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes, AppointmentType appointmentType)
        {
            var handler = new RemoteRequestHandler(sessionId);
            OutlookTasksService tasksService = new OutlookTasksService(OutlookTasksServiceAction.CreateTaskOrRecPatternWithEntryId, appointment, dateTime, formattedMessage, shouldCreateRecurrence, taskTypeAction, availableMinutes, appointmentType, entryId );
            handler.ProcessRequest(tasksService);
            return tasksService.TaskId;
        }

        /// <summary>
        /// Uses the UserSettingsManager constructor that takes a bool and the two-letter language
        /// name. true is passed as a fixed value, so the caller supplies only the language.
        /// </summary>
        public void SaveUserSettingAfterFirstRunFinished(object sessionId, string twoLetterISOLanguageName)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UserSettingsManager userSettingsManager = new UserSettingsManager(true, twoLetterISOLanguageName);
            handler.ProcessRequest(userSettingsManager);
        }

        /// <summary>
        /// Sends the MoveUncompletedTasks action with the ids and the target date; the ids arrive
        /// as an untyped IList.
        /// </summary>
        public void HandleUncompletedTasks(object sessionId, IList tasksIds, DateTime date)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.MoveUncompletedTasks, tasksIds, date);
            handler.ProcessRequest(uncompletedTasksService);
        }

        /// <summary>
        /// A query through RemoteRequestHandler using the action-only constructor; it reads
        /// UncompletedTasks off the local instance.
        /// </summary>
        public IList GetUncompletedTasks(object sessionId)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.GetUncompletedTasks);
            handler.ProcessRequest(uncompletedTasksService);
            return uncompletedTasksService.UncompletedTasks;
        }

        /// <summary>
        /// This parameterless overload runs MoveAllUncompletedTasksToBacklog, while the overload
        /// with ids runs MoveUncompletedTasksToBacklog. Adding or dropping the ids argument
        /// therefore changes which action runs.
        /// </summary>
        public void MoveUncompletedTasksToBacklog(object sessionId)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.MoveAllUncompletedTasksToBacklog);
            handler.ProcessRequest(uncompletedTasksService);
        }

        /// <summary>
        /// Text is the only input; results come back typed as TaskSearchResultData through
        /// SearchTasks.
        /// </summary>
        public IList<TaskSearchResultData> TextSearch(object sessionId, string text)
        {
            var handler = new RemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.TextSearch, text);
            handler.ProcessRequest(tasksListsService);
            return tasksListsService.SearchTasks;
        }


        /// <summary>
        /// The service takes no constructor arguments, so the session id given to the handler is
        /// the only value that reaches it.
        /// </summary>
        public void UpdateBacklogTasksCount(object sessionId)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UpdateBacklogTasksCountService updateBacklogTasksCountService = new UpdateBacklogTasksCountService();
            handler.ProcessRequest(updateBacklogTasksCountService );
        }

        /// <summary>
        /// The task entity and archive settings go to ArhiveService with the ArhiveTask action;
        /// ArhiveRecurrencePattern follows the same shape for a recurrence.
        /// </summary>
        public void ArhiveTask(object sessionId, TasksEntity taskToArchive, ArchiveSettings archiveSettings)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.ArhiveTask, taskToArchive, archiveSettings);
            handler.ProcessRequest(arhiveService);
        }

        /// <summary>
        /// Bypasses the request handlers: it gets the repository for databaseLocation through
        /// ArchiveRepository.GetInstance and clears its configuration directly.
        /// </summary>
        public void ClearConfiguration(object sessionId, string databaseLocation)
        {
            ArchiveRepository.GetInstance(databaseLocation).ClearConfiguration();
        }

        /// <summary>
        /// Both import readers pass only the archive location and read one list each from the
        /// service: tasks here, recurrences in GetActionRecurrencesToImport.
        /// </summary>
        public IList<ImportedTask> GetTasksToImport(object sessionId, string databaseLocation)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.GetTasksToImport, databaseLocation);
            handler.ProcessRequest(arhiveService);
            return arhiveService.ImportedTasks;
        }

        public IList<ActionRecurrencesToImport> GetActionRecurrencesToImport(object sessionId, string databaseLocation)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.GetActionRecurrencesToImport, databaseLocation);
            handler.ProcessRequest(arhiveService);
            return arhiveService.ActionRecurrences;
        }

        public void ArhiveRecurrencePattern(object sessionId, ActionRecurrencesEntity recurrence, ArchiveSettings archiveSettings)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.ArhiveRecurrencePattern, recurrence, archiveSettings);
            handler.ProcessRequest(arhiveService);
        }

        /// <summary>
        /// The import outcome is IsImported read from the local service; ImportRecurrence reads the
        /// same flag for a recurrence id.
        /// </summary>
        public bool ImportTask(object sessionId, int tasksId, string archiveDatabaseLocation)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.ImportTask, tasksId, archiveDatabaseLocation);
            handler.ProcessRequest(arhiveService);
            return arhiveService.IsImported;
        }

        public bool ImportRecurrence(object sessionId, int reccurrenceId, string archiveDatabaseLocation)
        {
            var handler = new RemoteRequestHandler(sessionId);
            ArhiveService arhiveService = new ArhiveService(ArhiveService.ArhiveServiceAction.ImportRecurrence, reccurrenceId, archiveDatabaseLocation);
            handler.ProcessRequest(arhiveService);
            return arhiveService.IsImported;
        }

        /// <summary>
        /// Unlike the other LoadAllService calls it takes no date, so the constructor receives only
        /// the action and the two storages.
        /// </summary>
        public InitData GetInitData(object sessionId, SchedulerStorage schedulerStorage, SchedulerStorage outlookSchedulerStorage)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            LoadAllService loadAllService = new LoadAllService(LoadAllServiceAction.GetInitData, schedulerStorage, outlookSchedulerStorage);
            handler.ProcessRequest(loadAllService);
            return loadAllService.InitData;
        }

        /// <summary>
        /// Copies to a given date, while CopyUncompletedTasksToBacklog takes ids only; both use
        /// UncompletedTasksService with their own action.
        /// </summary>
        public void CopyUncompletedTasks(object sessionId, IList ids, DateTime dateTime)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.CopyUncompletedTasks, ids, dateTime);
            handler.ProcessRequest(uncompletedTasksService);
        }

        public void CopyUncompletedTasksToBacklog(object sessionId, IList ids)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.CopyUncompletedTasksToBacklog, ids);
            handler.ProcessRequest(uncompletedTasksService);
        }

        public void MoveUncompletedTasksToBacklog(object sessionId, IList ids)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.MoveUncompletedTasksToBacklog, ids);
            handler.ProcessRequest(uncompletedTasksService);
        }

        public void DismissUncompletedTasks(object sessionId, IList ids)
        {
            var handler = new RemoteRequestHandler(sessionId);
            UncompletedTasksService uncompletedTasksService = new UncompletedTasksService(UncompletedTasksServiceAction.DismissUncompletedTasks, ids);
            handler.ProcessRequest(uncompletedTasksService);
        }

        /// <summary>
        /// Filters by interval, group names and include options, then reads TaskToPrint items from
        /// Tasks on the local instance.
        /// </summary>
        public IList<TaskToPrint> GetTasks(object sessionId, DateInterval dateInterval, IList<string> groups, IncludeOptions includeOptions)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            TasksListsService tasksListsService = new TasksListsService(TasksListsServiceAction.GetTasks, dateInterval, groups, includeOptions);
            handler.ProcessRequest(tasksListsService);
            return tasksListsService.Tasks;
        }

        /// <summary>
        /// Group names for the interval come from GroupSummaryReportService; the result type
        /// matches the groups parameter of GetTasks.
        /// </summary>
        public IList<string> GetGroups(object sessionId, DateInterval dateInterval)
        {
            var handler = new StatelessRemoteRequestHandler(sessionId);
            GroupSummaryReportService groupSummaryReportService = new GroupSummaryReportService(GroupSummaryReportServiceAction.GetGroups, dateInterval);
            handler.ProcessRequest(groupSummaryReportService);
            return groupSummaryReportService.Groups;
        }
    }
}
