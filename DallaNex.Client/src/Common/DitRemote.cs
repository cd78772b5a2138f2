/*
 * Client-side access point to the task services. Every member forwards its arguments to a single
 * shared facade, adding the session id that the Remote base class supplies, and returns the
 * facade's result unchanged. The only exceptions are the user-setting helpers, which convert
 * stored setting text into enum values, display names or an ArchiveSettings object. Callers reach
 * the object through GetInstance. Tests can swap it out with SetTestingInstance before that first
 * call, or at any later point.
 */
namespace DallaNex.Client.Common
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  using DevExpress.XtraScheduler;

  using DallaNex.Server.Data.DallaNex.DTO;
  using DallaNex.Server.Data.DallaNex.Entity;
  using DallaNex.Server.Data.Enumerations;
  using DallaNex.Server.Extensions;
  using DallaNex.Server.Services;

  using NConstruct.Client.Common;
  using NConstruct.Server.Common.Core.ValueObjects;
  using NConstruct.Server.Data.Core.Components;

  /// <summary>
  /// Holds no instance state of its own, so every instance behaves the same. The class goes through
  /// the static facade and the session id from the base class.
  /// </summary>
  public class DitRemote : Remote, IDitRemote
  {
    /// <summary>
    /// Created on the first GetDitFacade call and then shared by every DitRemote instance for the
    /// rest of the process.
    /// </summary>
    private static DallaNexFacade _DitFacade;

    /// <summary>
    /// Whatever object GetInstance hands out. It stays null until GetInstance or SetTestingInstance
    /// runs for the first time.
    /// </summary>
    private static IDitRemote _Instance;

    public static IDitRemote GetInstance()
    {
      // The first call builds the default DitRemote. Later calls return that same object until
      // SetTestingInstance replaces it.
      if (_Instance == null)
      {
        _Instance = new DitRemote();
      }

      return _Instance;
    }

    /// <summary>
    /// Every later GetInstance call, such as the one in TextSearchProcessor.FindFirst, receives
    /// newInstance. Passing null makes the next GetInstance build a fresh DitRemote.
    /// </summary>
    public static void SetTestingInstance(IDitRemote newInstance)
    {
      _Instance = newInstance;
    }

    public static DallaNexFacade GetDitFacade()
    {
      // The null-coalescing assignment builds the facade once and returns the cached one
      // afterwards.
      return _DitFacade ?? (_DitFacade = new DallaNexFacade());
    }

    #region IDitRemote Members

    /// <summary>
    /// The three list loaders below take the day in question and pass it through unchanged. The
    /// facade decides which tasks belong to that day.
    /// </summary>
    public IList LoadClosedListTasks(DateTime date)
    {
      return GetDitFacade().LoadClosedListTasks(GetSessionId(), date);
    }

    public IList LoadTodaysUrgentTasks(DateTime date)
    {
      return GetDitFacade().LoadTodaysUrgentTasks(GetSessionId(), date);
    }

    public IList LoadTomorrowsTasks(DateTime date)
    {
      return GetDitFacade().LoadTomorrowsTasks(GetSessionId(), date);
    }

    /// <summary>
    /// SaveTask and the first UpdateTask overload both send a whole TaskContext and return the
    /// TaskSummary the facade builds from it.
    /// </summary>
    public TaskSummary SaveTask(TaskContext taskContext)
    {
      return GetDitFacade().SaveTask(GetSessionId(), taskContext);
    }

    public TaskSummary UpdateTask(TaskContext taskContext)
    {
      return GetDitFacade().UpdateTask(GetSessionId(), taskContext);
    }

    public IList LoadBacklogTasks()
    {
      return GetDitFacade().LoadBacklogTasks(GetSessionId());
    }

    /// <summary>
    /// The result is nullable, so a caller must handle a day for which the facade returns no value.
    /// </summary>
    public int? GetAvailableMinutes(DateTime dateTime)
    {
      return GetDitFacade().GetAvailableMinutes(GetSessionId(), dateTime);
    }

    /// <summary>
    /// Takes minutes as decimal, while GetAvailableMinutes returns int?. The facade receives the
    /// decimal as given.
    /// </summary>
    public void SaveAvailableMinutes(decimal availableMinutes, DateTime date)
    {
      GetDitFacade().SaveAvailableMinutes(GetSessionId(), availableMinutes, date);
    }

    public void CloseList(DateTime date)
    {
      GetDitFacade().CloseList(GetSessionId(), date);
    }

    public bool IsListClosed(DateTime date)
    {
      return GetDitFacade().IsListClosed(GetSessionId(), date);
    }

    /// <summary>
    /// Returns the facade's pair of flags for the date as is. CloseList and IsListClosed cover a
    /// single list.
    /// </summary>
    public Pair<bool, bool> AreListsClosed(DateTime date)
    {
      return GetDitFacade().AreListsClosed(GetSessionId(), date);
    }

    /// <summary>
    /// All seven values pass after the session id in the same order. Four of them are bool, so
    /// swapping two of those would still compile but send the wrong flags.
    /// </summary>
    public void MoveOrCopy(
      DitEnums.MoveOrCopyAction moveOrCopyAction,
      DateTime copyOrMoveFromDate,
      DateTime toDate,
      bool toBackLog,
      bool copyToBackLog,
      List<int> taskIds,
      bool toUrgentList)
    {
      GetDitFacade().MoveOrCopy(
        GetSessionId(), moveOrCopyAction, copyOrMoveFromDate, toDate, toBackLog, copyToBackLog, taskIds, toUrgentList);
    }

    /// <summary>
    /// Links a task to an appointment id for the given date. The plural SaveTasksByAppointments
    /// works on whole appointment collections instead.
    /// </summary>
    public void SaveTaskByAppointment(DateTime date, int appointmentId, string description)
    {
      GetDitFacade().SaveTaskByAppointment(GetSessionId(), date, appointmentId, description);
    }

    /// <summary>
    /// The second UpdateTask overload changes only the description of the task with this id.
    /// </summary>
    public void UpdateTask(int id, string description)
    {
      GetDitFacade().UpdateTask(GetSessionId(), id, description);
    }

    /// <summary>
    /// deleteFutureTasks is forwarded unchanged. TasksInTheFutureWithRecurrenceExist can be called
    /// first to learn whether such tasks exist.
    /// </summary>
    public void RemoveRecurrence(int recurrenceId, DateTime date, bool deleteFutureTasks)
    {
      GetDitFacade().RemoveRecurrence(GetSessionId(), recurrenceId, date, deleteFutureTasks);
    }

    /// <summary>
    /// The third UpdateTask overload returns the recurrence entity given back by the facade, not
    /// the one passed in.
    /// </summary>
    public ActionRecurrencesEntity UpdateTask(
      int taskId, ActionRecurrencesEntity actionRecurrence)
    {
      return GetDitFacade().UpdateTask(GetSessionId(), taskId, actionRecurrence);
    }

    public void UpdateTaskAsCurrentInitiative(int taskId)
    {
      GetDitFacade().UpdateTaskAsCurrentInitiative(GetSessionId(), taskId);
    }

    /// <summary>
    /// Loads the data for one date in a single call and returns the facade's DitData as received.
    /// </summary>
    public DitData LoadAll(DateTime date)
    {
      DitData data = GetDitFacade().LoadAll(GetSessionId(), date);
      return data;
    }

    public void SaveTasksByAppointments(
      AppointmentBaseCollection appointments,
      AppointmentBaseCollection tomorrowsAppointments,
      DateTime date)
    {
      GetDitFacade().SaveTasksByAppointments(
        GetSessionId(), appointments, tomorrowsAppointments, date);
    }

    /// <summary>
    /// Forwards the date and both scheduler storages. The tomorrow argument is not passed on.
    /// </summary>
    public void GenerateRecurrentTasks(
      DateTime date,
      DateTime tomorrow,
      SchedulerStorage schedulerStorage,
      SchedulerStorage outlookSchedulerStorage)
    {
      GetDitFacade().GenerateRecurrentTasks(GetSessionId(), date, schedulerStorage, outlookSchedulerStorage);
    }

    public void LoadOutlookTasksToStorage(DateTime date, SchedulerStorage schedulerStorage)
    {
      GetDitFacade().LoadOutlookTasksToStorage(GetSessionId(), date, schedulerStorage);
    }

    public bool TasksInTheFutureWithRecurrenceExist(int recurrenceId, DateTime date)
    {
      return GetDitFacade().TasksInTheFutureWithRecurrenceExist(
        GetSessionId(), recurrenceId, date);
    }

    /// <summary>
    /// Unlike the other calls, this one sends no session id to the facade.
    /// </summary>
    public string UserSetting(DitEnums.UserSettingsKeys key)
    {
      return GetDitFacade().UserSetting(key);
    }

    public int UserSettingEnumValue(DitEnums.UserSettingsKeys key, Type enumType)
    {
      // Reads the stored text for the key, then converts it with the ToEnumValue extension into an
      // integer of enumType.
      var value = UserSetting(key);
      return value.ToEnumValue(enumType);
    }

    public void SaveUserSetting(DitEnums.UserSettingsKeys key, string value)
    {
      GetDitFacade().SaveUserSetting(GetSessionId(), key, value);
    }

    public string GlobalApppearance()
    {
      // The stored setting is compared as an integer against five known appearance options, and
      // the matching display name is returned.
      var globalAppearanceSetting = UserSettingEnumValue(
        DitEnums.UserSettingsKeys.GlobalAppearance,
        typeof(DitEnums.GlobalAppearanceOptions));

      if (globalAppearanceSetting.Equals((int)DitEnums.GlobalAppearanceOptions.Blue))
      {
        return "Money Twins";
      }

      if (globalAppearanceSetting.Equals((int)DitEnums.GlobalAppearanceOptions.Silver))
      {
        return "Office 2007 Silver";
      }

      if (globalAppearanceSetting.Equals((int)DitEnums.GlobalAppearanceOptions.Green))
      {
        return "Office 2007 Green";
      }

      if (globalAppearanceSetting.Equals((int)DitEnums.GlobalAppearanceOptions.Pink))
      {
        return "Office 2007 Pink";
      }

      if (globalAppearanceSetting.Equals((int)DitEnums.GlobalAppearanceOptions.Style))
      {
        return "DevExpress Style";
      }

      // Any other value returns the raw stored setting text, so an option outside the five reaches
      // the caller exactly as saved.
      return UserSetting(DitEnums.UserSettingsKeys.GlobalAppearance);
    }

    public TaskSummaryReportData LoadFinAndUnFinTaskResultData(
      DateInterval dateInterval, DitEnums.TimePeriodTypes timePeriodType)
    {
      return GetDitFacade().LoadFinAndUnFinTaskResultData(
        GetSessionId(), dateInterval, timePeriodType);
    }

    /// <summary>
    /// Sends just the description text. The facade creates the backlog task and returns its
    /// summary.
    /// </summary>
    public TaskSummary AddBacklogTask(string description)
    {
      return GetDitFacade().AddBacklogTask(GetSessionId(), description);
    }

    public WorkingDayReportSummary GetWorkingDayReportData(DateTime date)
    {
      return GetDitFacade().GetWorkingDayReportData(GetSessionId(), date);
    }

    /// <summary>
    /// externalEntryId identifies the calendar entry that the appointment data and formatted
    /// message are written against.
    /// </summary>
    public void UpdateOutlookTask(
      string externalEntryId, Appointment appointment, string formattedMessage)
    {
      GetDitFacade().UpdateOutlookTask(
        GetSessionId(), externalEntryId, appointment, formattedMessage);
    }

    public void UpdateOutlookTaskWithExternalEntryId(
      int currentTaskId, string externalEntryId, AppointmentType appointmentType)
    {
      GetDitFacade().UpdateOutlookTaskWithExternalEntryId(
        GetSessionId(), currentTaskId, externalEntryId, appointmentType);
    }

    /// <summary>
    /// Returns the integer the facade reports for the deleted task and recurrence pattern.
    /// </summary>
    public int DeleteTaskAndRecurrencePattern(
      string externalEntryId, Appointment appointment)
    {
      return GetDitFacade().DeleteTaskAndRecurrencePattern(
        GetSessionId(), externalEntryId, appointment);
    }

    /// <summary>
    /// The first CreateTaskOrRecPattern overload takes no entry id or appointment type. The second
    /// one, further down, adds both.
    /// </summary>
    public int CreateTaskOrRecPattern(
      Appointment appointment,
      DateTime dateTime,
      string formattedMessage,
      bool shouldCreateRecurrence,
      DitEnums.TaskTypeAction taskTypeAction,
      int availableMinutes)
    {
      return GetDitFacade().CreateTaskOrRecPattern(
        GetSessionId(), 
        appointment, 
        dateTime, 
        formattedMessage, 
        shouldCreateRecurrence, 
        taskTypeAction, 
        availableMinutes);
    }

    public void ReplaceTaskOrRecurrentPattern(
      Appointment appointment,
      DateTime start,
      string formattedMessage,
      string externalEntryId)
    {
      GetDitFacade().ReplaceTaskOrRecurrentPattern(
        GetSessionId(), appointment, start, formattedMessage, externalEntryId);
    }

    public void DeleteTask(int id)
    {
      GetDitFacade().DeleteTask(GetSessionId(), id);
    }

    /// <summary>
    /// Returns the ids the facade reports. deleteTasksInTheFuture is passed through unchanged.
    /// </summary>
    public IList DeleteFutureTasksAndReturnTheirIds(
      int recurrenceId, DateTime dateTime, bool deleteTasksInTheFuture)
    {
      return GetDitFacade().DeleteFutureTasksAndReturnTheirIds(
        GetSessionId(), recurrenceId, dateTime, deleteTasksInTheFuture);
    }

    public int CreateTaskOrRecPattern(
      string entryId,
      Appointment appointment,
      DateTime dateTime,
      string formattedMessage,
      bool shouldCreateRecurrence,
      DitEnums.TaskTypeAction taskTypeAction,
      int availableMinutes,
      AppointmentType appointmentType)
    {
      return
        GetDitFacade().CreateTaskOrRecPattern(
          GetSessionId(), 
          entryId, 
          appointment, 
          dateTime, 
          formattedMessage, 
          shouldCreateRecurrence, 
          taskTypeAction, 
          availableMinutes, 
          appointmentType);
    }

    public void SaveUserSettingAfterFirstRunFinished(string twoLetterISOLanguageName)
    {
      GetDitFacade().SaveUserSettingAfterFirstRunFinished(GetSessionId(), twoLetterISOLanguageName);
    }

    /// <summary>
    /// Forwards to the facade's HandleUncompletedTasks with the same ids and date, although the two
    /// names differ.
    /// </summary>
    public void MoveUncompletedTasks(IList tasksIds, DateTime date)
    {
      GetDitFacade().HandleUncompletedTasks(GetSessionId(), tasksIds, date);
    }

    /// <summary>
    /// The parameterless overload sends only the session id, while the overload taking ids also
    /// passes the chosen task ids.
    /// </summary>
    public void MoveUncompletedTasksToBacklog()
    {
      GetDitFacade().MoveUncompletedTasksToBacklog(GetSessionId());
    }

    public IList GetUncompletedTasks()
    {
      return GetDitFacade().GetUncompletedTasks(GetSessionId());
    }

    public IList<TaskSearchResultData> TextSearch(string text)
    {
      return GetDitFacade().TextSearch(GetSessionId(), text);
    }

    /// <summary>
    /// Builds the settings from five separate UserSetting calls, so it makes five facade calls.
    /// </summary>
    public ArchiveSettings GetArchiveSettings()
    {
      // Convert.ToBoolean returns false for a null string, accepts True or False in any letter
      // case, and throws FormatException for other text such as an empty string.
      ArchiveSettings archiveSettings = new ArchiveSettings
        {
          ArchiveTasksOlderThanPeriod = ArchiveSettings.GetArchiveTasksOlderThanPeriod(UserSetting(DitEnums.UserSettingsKeys.ArchiveTasksOlderThanPeriod)),
          NumberOfDaysAfterExecutingArchive = ArchiveSettings.GetNumberOfDaysAfterExecutingArchive(this.UserSetting(DitEnums.UserSettingsKeys.NumberOfDaysAfterExecutingArchive)),
          MoveOldTasksToArhiveLocation = this.UserSetting(DitEnums.UserSettingsKeys.MoveOldTasksToArhiveLocation),
          PermanentlyDeleteOldTasks = Convert.ToBoolean(this.UserSetting(DitEnums.UserSettingsKeys.PermanentlyDeleteOldTasks)),
          PromptBeforeExecutingArchive = Convert.ToBoolean(this.UserSetting(DitEnums.UserSettingsKeys.PromptBeforeExecutingArchive))
        };
      return archiveSettings;
    }

    public void UpdateBacklogTasksCount()
    {
      GetDitFacade().UpdateBacklogTasksCount(this.GetSessionId());
    }

    /// <summary>
    /// Passes the whole task entity together with the current archive settings, which usually come
    /// from GetArchiveSettings.
    /// </summary>
    public void ArhiveTask(TasksEntity taskToArchive, ArchiveSettings archiveSettings)
    {
      GetDitFacade().ArhiveTask(this.GetSessionId(), taskToArchive, archiveSettings);
    }

    public void ClearConfiguration(string databaseLocation)
    {
      GetDitFacade().ClearConfiguration(this.GetSessionId(), databaseLocation);
    }

    /// <summary>
    /// The two import readers and ClearConfiguration receive the database location as a plain
    /// string and forward it unchanged.
    /// </summary>
    public IList<ImportedTask> GetTasksToImport(string databaseLocation)
    {
      return GetDitFacade().GetTasksToImport(this.GetSessionId(), databaseLocation);
    }

    public IList<ActionRecurrencesToImport> GetActionRecurrencesToImport(string databaseLocation)
    {
      return GetDitFacade().GetActionRecurrencesToImport(this.GetSessionId(), databaseLocation);
    }

    public void ArhiveRecurrencePattern(ActionRecurrencesEntity recurrence, ArchiveSettings archiveSettings)
    {
      GetDitFacade().ArhiveRecurrencePattern(this.GetSessionId(), recurrence, archiveSettings);
    }

    /// <summary>
    /// Returns the facade's success flag for importing one task from the archive database at the
    /// given location.
    /// </summary>
    public bool ImportTask(int tasksId, string archiveDatabaseLocation)
    {
      return GetDitFacade().ImportTask(this.GetSessionId(), tasksId, archiveDatabaseLocation);
    }

    public bool ImportRecurrence(int reccurrenceId, string archiveDatabaseLocation)
    {
      return GetDitFacade().ImportRecurrence(this.GetSessionId(), reccurrenceId, archiveDatabaseLocation);
    }

    /// <summary>
    /// Both scheduler storages are handed to the facade together with the session id. The returned
    /// InitData is passed back unchanged.
    /// </summary>
    public InitData GetInitData(SchedulerStorage schedulerStorage, SchedulerStorage outlookSchedulerStorage)
    {
      return GetDitFacade().GetInitData(this.GetSessionId(), schedulerStorage, outlookSchedulerStorage);
    }

    /// <summary>
    /// The copy, move and dismiss calls below all take the chosen task ids as a non-generic IList.
    /// </summary>
    public void CopyUncompletedTasks(IList ids, DateTime dateTime)
    {
      GetDitFacade().CopyUncompletedTasks(GetSessionId(), ids, dateTime);
    }

    public void CopyUncompletedTasksToBacklog(IList ids)
    {
      GetDitFacade().CopyUncompletedTasksToBacklog(GetSessionId(), ids);
    }

    public void MoveUncompletedTasksToBacklog(IList ids)
    {
      GetDitFacade().MoveUncompletedTasksToBacklog(GetSessionId(), ids);
    }

    public void DismissUncompletedTasks(IList ids)
    {
      GetDitFacade().DismissUncompletedTasks(GetSessionId(), ids);
    }

    /// <summary>
    /// Returns the tasks the facade selects for the interval, group names and include options.
    /// </summary>
    public IList<TaskToPrint> GetTasks(
      DateInterval dateInterval, IList<string> groups, IncludeOptions includeOptions)
    {
      return GetDitFacade().GetTasks(GetSessionId(), dateInterval, groups, includeOptions);
    }

    /// <summary>
    /// Returns the group names the facade finds within the interval.
    /// </summary>
    public IList<string> GetGroups(DateInterval dateInterval)
    {
      return GetDitFacade().GetGroups(GetSessionId(), dateInterval);
    }

    #endregion
  }
}
