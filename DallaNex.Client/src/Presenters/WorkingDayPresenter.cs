using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using log4net;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Presenters;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.Entity;
using DevExpress.XtraScheduler;
using DallaNex.Client.Common;
using DallaNex.Client.Common.AopInterceptors;
using DallaNex.Client.Controls.Editors;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Client.Presenters
{
    /// <summary>
    /// Presenter for WorkingDayForm. It owns the task lists and their DataTables, while the form
    /// only displays them and raises events back to this class.
    /// </summary>
    public class WorkingDayPresenter : APresenter, IWorkingDayPresenter
    {
        #region Members

        private static readonly ILog Log = LogManager.GetLogger(typeof(WorkingDayPresenter));
        private readonly WorkingDayForm _View;
        private DataTable _TodayTasksDataTable;
        private DataTable _TodayUrgentTasksDataTable;
        private DataTable _TomorrowTasksDataTable;
        private DataTable _BacklogTasksDataTable;
        /// <summary>
        /// Summaries of the selected day's closed list, replaced on every full load or
        /// RefreshTodayTasks. UpdateClosedListTask changes its items in place.
        /// </summary>
        private IList _ClosedListTasks = new ArrayList();
        /// <summary>
        /// Pattern appointment built when a recurrence dialog opens; EditRecurrenceRaiseConfirm and
        /// RemoveRecurrence pass it to CreateActionRecurrence when the dialog confirms.
        /// </summary>
        private Appointment _RecurrencePattern;
        /// <summary>
        /// Grid row whose task a current-initiative or recurrence action works on. The confirm
        /// callbacks write TaskTypeId and DurationMinutes back into this row, so it must be set by
        /// the matching selection handler first.
        /// </summary>
        private DataRowView _CurrentlyProcessedDataRowView;
        /// <summary>
        /// IsStrictClosedList is read again at every check rather than cached, so a changed setting
        /// applies at the next date change, list close or load.
        /// </summary>
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
        /// <summary>
        /// Separate ArrayList holding the closed-list and urgent summary objects together; it is
        /// not a view over the two lists, so every add or remove must be done on both.
        /// </summary>
        private IList _ClosedListAndUnplannedTasks;
        private IList _TodaysUrgentTasks;
        /// <summary>
        /// Lookup lists for grid columns that reference another entity, keyed by the
        /// TaskTypesEntity type name. It is filled only while empty, so task types are fetched once
        /// per presenter.
        /// </summary>
        private readonly IDictionary<string, IList> _ManyToOneDataSourcesMap = new Dictionary<string, IList>();
        private readonly IDitRemote _Remote;
        private readonly IRemote<WorkingDaysEntity> _WorkingDayService;
        /// <summary>
        /// Working-day rows up to today that have a recorded backlog count, used as the backlog
        /// chart's series.
        /// </summary>
        private IList<BacklogHistoryDTO> _BacklogHistoryDtos;
        /// <summary>
        /// Set only by InitData so InitComponents can show it later; a null value shows as 0
        /// because Convert.ToDecimal of a null object returns 0.
        /// </summary>
        private int? _AvailableMinutes;

        #endregion

        #region Construction

        /// <summary>
        /// Obtains the shared remote service instances; no data is loaded until one of the
        /// initialize paths runs.
        /// </summary>
        public WorkingDayPresenter(WorkingDayForm parentWindow)
            :
                base()
        {
            _View = parentWindow;
            _Remote = DitRemote.GetInstance();
            _WorkingDayService = Remote<WorkingDaysEntity>.GetInstance();
        }

        #endregion

        #region Operations

        /// <summary>
        /// Second half of the split start-up: InitData must have run first, because InitComponents
        /// only pushes the fields InitData filled and makes no server calls. AreListsClosed.First
        /// concerns the selected day's list and Second tomorrow's, so in strict mode each grid is
        /// made read-only once its own list is closed.
        /// </summary>
        public void InitializeParallel(InitData initData)
        {
            // Each call adds the handlers again, so only one of Initialize and InitializeParallel
            // should run, and only once, or every view event would be handled several times.
            SubscribeToWindowsDesktopViewEvents();
            InitComponents();
            Pair<Boolean, Boolean> listsClosed = initData.AreListsClosed;
            if (_UserSettings.IsStrictClosedList())
            {
                _View.TodayTasksGridEditEnabled(!listsClosed.First);
                _View.TomorrowTasksGridEditEnabled(!listsClosed.Second);
            }
            else
            {
                _View.TodayTasksGridEditEnabled(true);
                _View.TomorrowTasksGridEditEnabled(true);
            }
            _View.UpdateClosedListStatus(listsClosed.First);
            _View.NotifyToolbarOfListStatus(listsClosed.First);
            _Remote.UpdateBacklogTasksCount();
        }

        /// <summary>
        /// Single-step start-up: loads everything for the form's selected date and then applies the
        /// same closed-list rules as InitializeParallel.
        /// </summary>
        public void Initialize()
        {
            SubscribeToWindowsDesktopViewEvents();
            LoadData();
            Pair<Boolean, Boolean> listsClosed = _Remote.AreListsClosed(_View.GetSelectedDate());
            if (_UserSettings.IsStrictClosedList())
            {
                _View.TodayTasksGridEditEnabled(!listsClosed.First);
                _View.TomorrowTasksGridEditEnabled(!listsClosed.Second);
            }
            _View.UpdateClosedListStatus(listsClosed.First);
            _View.NotifyToolbarOfListStatus(listsClosed.First);
            _Remote.UpdateBacklogTasksCount();
        }

        /// <summary>
        /// Connects the form's events to the handlers below. The recurrence confirm and remove
        /// events take delegates with their own signatures rather than EventHandler.
        /// </summary>
        public virtual void SubscribeToWindowsDesktopViewEvents()
        {
            _View.RaiseOpenCalculateForm += OnOpenCalculateForm;
            _View.DateNavigatorEditDateModified += OnDateNavigatorEditDateModified;
            _View.TodayClick += OnTodayClick;
            _View.CloseList += OnCloseList;
            _View.OnTomorrowTaskRecurrence += OnTomorrowTaskRecurrence;
            _View.OnTodayTaskRecurrence += OnTodayTaskRecurrence;
            _View.AddRecurrenceRaiseConfirm += OnAddRecurrenceRaiseConfirm;
            _View.EditRecurrenceRaiseConfirm += EditRecurrenceRaiseConfirm;
            _View.OnTodayRemoveRecurrence += OnTodayRemoveRecurrence;
            _View.OnTomorrowRemoveRecurrence += OnTomorrowRemoveRecurrence;
            _View.RaiseRepetitiveTasks += OnRepetitiveTasks;
            _View.RaiseOptions += OnOptions;
            _View.OnTodayTaskCurrentInitiative += OnTodayTaskCurrentInitiative;
            _View.OnTomorrowTaskCurrentInitiative += OnTomorrowTaskCurrentInitiative;
        }

        /// <summary>
        /// Full reload for the form's selected date: recurrent tasks are generated first, then one
        /// LoadAll call supplies every list, and each grid is refilled from it. The DataTables are
        /// created once and reused, so each is cleared before being filled again; the combined list
        /// is rebuilt, and the time labels and backlog chart are refreshed last.
        /// </summary>
        public void LoadData()
        {
            _View.InitGridsFont();
            _View.SetOutlookRowColor();

            var selectedDate = _View.GetSelectedDate();
            var tomorrow = selectedDate.AddDays(1);
            // Runs before LoadAll so the lists loaded next can include tasks generated for the
            // selected day and the day after.
            _Remote.GenerateRecurrentTasks(selectedDate, tomorrow, _View.DitSchedulerStorage, _View.OutlookSchedulerStorage);
            DitData ditData = _Remote.LoadAll(selectedDate);

            _ClosedListTasks = ditData.ClosedListTasks;
            if (_TodayTasksDataTable == null)
            {
                _TodayTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(ClosedListTaskSummary));
            }
            _TodayTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(ref _TodayTasksDataTable, _ClosedListTasks);

            // Task types stay cached across date changes, so a new task type added while the form
            // is open does not appear here until the presenter is recreated.
            if (_ManyToOneDataSourcesMap.Count == 0)
            {
                IList taskTypes = NConstruct.Client.Common.Remote.GetInstance().LoadEntityList(
                    typeof(TaskTypesEntity));
                _ManyToOneDataSourcesMap.Add(
                    typeof(TaskTypesEntity).ToString(),
                    taskTypes);
            }
            _View.InitClosedListTasksGrid(_ClosedListTasks, _TodayTasksDataTable, _ManyToOneDataSourcesMap);

            _TodaysUrgentTasks = ditData.TodaysUrgentTasks;
            _ClosedListAndUnplannedTasks = CreateClosedListAndUnplannedTasks(ditData.ClosedListTasks, _TodaysUrgentTasks);
            InitGraphAndStatusTasksWidget();

            if (_TomorrowTasksDataTable == null)
            {
                _TomorrowTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(TomorrowTaskSummary));
            }

            IList tomorrowsTasks = ditData.TomorrowsTasks;
            InitTomorrowTasksGrid(tomorrowsTasks);
            IList backlogTasks = ditData.BacklogTasks;

            if (_BacklogTasksDataTable == null)
            {
                _BacklogTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(BacklogTaskSummary));
            }
            _BacklogTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _BacklogTasksDataTable, backlogTasks);
            _View.InitBacklogTasksGrid(_BacklogTasksDataTable);

            if (_TodayUrgentTasksDataTable == null)
            {
                _TodayUrgentTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(TodayUrgentTaskSummary));
            }
            _TodayUrgentTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TodayUrgentTasksDataTable, _TodaysUrgentTasks);
            _View.InitTodayUrgentListTasksGrid(_TodayUrgentTasksDataTable);

            _View.AvailableMinutes = Convert.ToDecimal((object)ditData.AvailableMinutes);
            // The total comes from the in-memory summaries, so it must follow the assignments to
            // _ClosedListTasks and _TodaysUrgentTasks above.
            _View.UpdateTimeLabels(GetSumOfTasksMinutes());
            RefreshBacklogWidget(false);
        }

        /// <summary>
        /// Requeries the backlog history and redraws the chart. Pass true when a backlog row has
        /// just been added and the count read from the view does not yet include it; this adds one
        /// to the count shown.
        /// </summary>
        public void RefreshBacklogWidget(bool isBacklogRecordAdded)
        {
            _BacklogHistoryDtos = _WorkingDayService.GetData<BacklogHistoryDTO>(
                        workingDays => workingDays.WorkingDate <= DateTime.Today && workingDays.BacklogTasksCount != null);
            _View.RefreshBacklogTasksCountChart(_BacklogHistoryDtos, CreateCurrentBacklogTasksCountText(isBacklogRecordAdded));
        }

        public void InitGraphAndStatusTasksWidget()
        {
            _View.InitGraphAndStatusTasksWidget(_ClosedListAndUnplannedTasks);
        }

        /// <summary>
        /// Both overloads pass the same combined list and differ only in the flag given to the
        /// view.
        /// </summary>
        [HandleError]
        public void InitTimeGraphAndStatusTasksWidget()
        {
            _View.InitGraphAndStatusTasksWidget(true, _ClosedListAndUnplannedTasks);
        }

        [HandleError]
        public void InitTasksGraphAndStatusTasksWidget()
        {
            _View.InitGraphAndStatusTasksWidget(false, _ClosedListAndUnplannedTasks);
        }

        /// <summary>
        /// Builds the label under the backlog chart. Example: 0 tasks gives the BacklogEmpty text,
        /// 1 gives "1" followed by the TaskInBacklog text, and 3 (or 2 plus an added record) gives
        /// "3" followed by the TasksInBacklog text. Because 1 is handled first, the second branch
        /// only ever sees counts of 2 or more.
        /// </summary>
        private string CreateCurrentBacklogTasksCountText(bool isBacklogRecordAdded)
        {
            int currentBacklogTasksCount = _View.GetBacklogTasksCount() + (isBacklogRecordAdded ? 1 : 0);

            string currentBacklogTasksCountText = Localize("BacklogEmpty");
            if (currentBacklogTasksCount == 1)
            {
                currentBacklogTasksCountText = currentBacklogTasksCount + Localize("TaskInBacklog");
            }
            else if (currentBacklogTasksCount >= 1)
            {
                currentBacklogTasksCountText = currentBacklogTasksCount + Localize("TasksInBacklog");
            }
            return currentBacklogTasksCountText;
        }

        /// <summary>
        /// Sums the planned minutes of the closed list and the urgent list, skipping tasks with no
        /// duration. Example: closed tasks of 30, none and 45 minutes plus one 15-minute urgent
        /// task give 90. Both lists must already be loaded, since a foreach over a null list
        /// throws.
        /// </summary>
        public int GetSumOfTasksMinutes()
        {
            int minutes = 0;
            foreach (ClosedListTaskSummary closedListTask in ClosedListTasks)
            {
                if (closedListTask.DurationMinutes != null)
                {
                    minutes += closedListTask.DurationMinutes.Value;
                }
            }

            foreach (TodayUrgentTaskSummary todayUrgentTask in TodaysUrgentTasks)
            {
                if (todayUrgentTask.DurationMinutes != null)
                {
                    minutes += todayUrgentTask.DurationMinutes.Value;
                }
            }

            return minutes;
        }

        /// <summary>
        /// Copies the references of both lists into a new ArrayList, closed-list tasks first and
        /// urgent tasks after, so later edits to an item show in both but adding or removing does
        /// not.
        /// </summary>
        private static IList CreateClosedListAndUnplannedTasks(IList closedListTasks, IList todaysUrgentTasks)
        {
            IList closedListAndUnplannedTasks = new ArrayList();
            foreach (object closedListTask in closedListTasks)
            {
                closedListAndUnplannedTasks.Add(closedListTask);
            }
            foreach (object todayUrgentTask in todaysUrgentTasks)
            {
                closedListAndUnplannedTasks.Add(todayUrgentTask);
            }
            return closedListAndUnplannedTasks;
        }

        /// <summary>
        /// Used by full loads and by the recurrence reloads; clears rows before refilling, because
        /// the tomorrow table is reused.
        /// </summary>
        private void InitTomorrowTasksGrid(IList tomorrowsTasks)
        {
            _TomorrowTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TomorrowTasksDataTable, tomorrowsTasks);
            _View.InitTomorrowTasksGrid(_TomorrowTasksDataTable, false, _ManyToOneDataSourcesMap);
        }

        #region Operations

        /// <summary>
        /// Toggles the selected tomorrow task between current initiative and new. Rows with no
        /// selection or an Id of 0 or less are ignored.
        /// </summary>
        private void OnTomorrowTaskCurrentInitiative(object sender, EventArgs e)
        {
            _CurrentlyProcessedDataRowView = NcXtraGridManager.GetSelectedDataRowView(_View.TomorrowTasksGridView);
            if (_CurrentlyProcessedDataRowView != null && (int)_CurrentlyProcessedDataRowView["Id"] > 0)
            {
                UpdateTaskAsCurrentInitiative();
                _View.RefreshTomorrowTasksDataSource();
            }
        }

        private void OnTodayTaskCurrentInitiative(object sender, EventArgs e)
        {
            _CurrentlyProcessedDataRowView = NcXtraGridManager.GetSelectedDataRowView(_View.TodayTasksGridView);

            if (_CurrentlyProcessedDataRowView != null && (int)_CurrentlyProcessedDataRowView["Id"] > 0)
            {
                UpdateTaskAsCurrentInitiative();
                _View.RefreshTodayTasksDataSource();
            }
        }

        /// <summary>
        /// Sends the toggle to the server, then mirrors it on the grid row: a current initiative
        /// becomes New with the new-task colour, and any other type, including a recurrent pattern,
        /// becomes CurrentInitiative with its colour. The colours are user settings read at each
        /// call, so a changed colour applies to the next toggle.
        /// </summary>
        private void UpdateTaskAsCurrentInitiative()
        {
            _Remote.UpdateTaskAsCurrentInitiative(
                (int)_CurrentlyProcessedDataRowView["Id"]);

            if ((int)_CurrentlyProcessedDataRowView["TaskTypeId"] == 
                        (int)DitEnums.TaskTypes.CurrentInitiative)
            {
                _CurrentlyProcessedDataRowView["TaskTypeId"] =
                            (int)DitEnums.TaskTypes.CommonTask;
                _CurrentlyProcessedDataRowView["ArgbColour"] =
                    Convert.ToInt32(_Remote.UserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour));
            }
            else
            {
                _CurrentlyProcessedDataRowView["TaskTypeId"] =
                    (int)DitEnums.TaskTypes.CurrentInitiative;
                _CurrentlyProcessedDataRowView["ArgbColour"] =
                    Convert.ToInt32(_Remote.UserSetting(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour));
            }
        }

        private void OnOptions(object sender, EventArgs e)
        {
            _View.OpenOptionsForm();
        }

        private void OnRepetitiveTasks(object sender, EventArgs e)
        {
            _View.OpenRecurrencePatternsGridForm();
        }

        /// <summary>
        /// Shows an information message with the date if the selected day's list is already closed;
        /// otherwise asks the user before closing it.
        /// </summary>
        private void OnCloseList(object sender, EventArgs e)
        {
            DateTime selectedDate = _View.GetSelectedDate();

            Pair<Boolean, Boolean> listsClosed = _Remote.AreListsClosed(selectedDate);
            if (listsClosed.First)
            {
                string message = string.Format(LocalizationManager.GetLocalizedText("ListAlreadyClosed"), selectedDate.ToShortDateString());
                _View.ShowInformationMessage(message,
                    LocalizationManager.GetLocalizedText("Information"));
            }
            else
            {
                AskToCloseClosedList();
            }
        }

        /// <summary>
        /// The question text depends on strict mode. On confirmation, strict mode makes the today
        /// grid read-only while non-strict mode only clears its context menu; then the list is
        /// closed on the server and the status label and toolbar are updated. Tomorrow's grid is
        /// left as it is.
        /// </summary>
        private void AskToCloseClosedList()
        {
            bool isSuccess;

            bool isStrictClosedList = _UserSettings.IsStrictClosedList();
            if (isStrictClosedList)
            {
                isSuccess = SuperOptionMessageBox.ShowYesNoConfirmOptionMessage(_View,
                        LocalizationManager.GetLocalizedText("CloseListQuestion"),
                        DitEnums.UserSettingsKeys.ShowClosedListOptionMessageBox);
            }
            else
            {
                isSuccess = SuperOptionMessageBox.ShowYesNoConfirmOptionMessage(_View,
                    LocalizationManager.GetLocalizedText("CloseListChangesAllowedQuestion"),
                    DitEnums.UserSettingsKeys.ShowClosedListOptionMessageBox);
            }
            if (isSuccess)
            {
                if (isStrictClosedList)
                {
                    _View.TodayTasksGridEditEnabled(false);
                }
                else
                {
                    _View.ClearTodayGridContextMenu();    
                }
                var selectedDate = _View.GetSelectedDate();
                _Remote.CloseList(selectedDate);
                _View.UpdateClosedListStatus(true);
                _View.NotifyToolbarOfListStatus(true);
            }
        }

        /// <summary>
        /// Moves the navigator to today and reloads everything. In strict mode the edit flags and
        /// toolbar are then set from the closed state of today's and tomorrow's lists.
        /// </summary>
        private void OnTodayClick(object sender, EventArgs e)
        {
            _View.DateNavigatorDate = DateTime.Today;
            BuildAndLoadData();
            if (_UserSettings.IsStrictClosedList())
            {
                Pair<Boolean, Boolean> listsClosed = _Remote.AreListsClosed(_View.GetSelectedDate());
                _View.TodayTasksGridEditEnabled(!listsClosed.First);
                _View.TomorrowTasksGridEditEnabled(!listsClosed.Second);
                _View.NotifyToolbarOfListStatus(listsClosed.First);
            }
        }

        /// <summary>
        /// Sets the group caption to the weekday name and the long date, both in the current
        /// culture, then runs the full reload.
        /// </summary>
        public void BuildAndLoadData()
        {
            DateTime date = _View.GetSelectedDate();
            _View.AvailableGroupControlText = String.Format("{0}, {1}", date.ToString("dddd"), date.ToLongDateString());
            LoadData();
        }

        /// <summary>
        /// Full reload for the newly chosen date. In strict mode each grid's editing follows its
        /// own list's closed state; otherwise both grids are always editable, whatever the closed
        /// state.
        /// </summary>
        public void OnDateNavigatorEditDateModified(object sender, EventArgs e)
        {
            BuildAndLoadData();

            DateTime date = _View.GetSelectedDate();
            Pair<Boolean, Boolean> listsClosed = _Remote.AreListsClosed(date);
            bool isClosed = listsClosed.First;

            if (_UserSettings.IsStrictClosedList())
            {
                _View.TodayTasksGridEditEnabled(!isClosed);
                _View.TomorrowTasksGridEditEnabled(!listsClosed.Second);
            }
            else
            {
                _View.TodayTasksGridEditEnabled(true);
                _View.TomorrowTasksGridEditEnabled(true);
            }
            _View.UpdateClosedListStatus(isClosed);
            _View.NotifyToolbarOfListStatus(isClosed);
            // The stored backlog count is only updated when the user is looking at today, not when
            // browsing other dates.
            if (date.Equals(DateTime.Now.Date))
            {
                _Remote.UpdateBacklogTasksCount();
            }
        }

        private void OnOpenCalculateForm(object sender, EventArgs e)
        {
            _View.OpenCalculateForm();
        }

        #endregion

        #region IWorkingDayPresenter Members

        public IList ClosedListTasks
        {
            get { return _ClosedListTasks; }
        }

        public IList TodaysUrgentTasks
        {
            get { return _TodaysUrgentTasks; }
        }

        /// <summary>
        /// Returns the view passed in at construction.
        /// </summary>
        public WorkingDayForm View
        {
            get { return _View; }
        }

        /// <summary>
        /// Changes every matching summary in place; since the combined list holds the same objects,
        /// the graph and time totals see the change without being rebuilt. The grid DataTable is
        /// not touched here.
        /// </summary>
        public void UpdateClosedListTask(int id, int? durationMinutes, bool isCompleted)
        {
            foreach (ClosedListTaskSummary item in ClosedListTasks)
            {
                if (item.Id.Equals(id))
                {
                    item.DurationMinutes = durationMinutes;
                    item.IsCompleted = isCompleted;
                }
            }
        }

        /// <summary>
        /// IList.Remove compares with Equals, so this removes whichever item ClosedListTaskSummary
        /// considers equal to a new summary built from this id. It removes from both the closed
        /// list and the combined list to keep them in step.
        /// </summary>
        public void DeleteClosedListTask(int id)
        {
            ClosedListTasks.Remove(new ClosedListTaskSummary(id, 0, false));
            _ClosedListAndUnplannedTasks.Remove(new ClosedListTaskSummary(id, 0, false));
        }

        /// <summary>
        /// Same removal as DeleteClosedListTask, for the urgent list and the combined list.
        /// </summary>
        public void DeleteUnplannedListTask(int id)
        {
            _TodaysUrgentTasks.Remove(new TodayUrgentTaskSummary(id, 0, false));
            _ClosedListAndUnplannedTasks.Remove(new TodayUrgentTaskSummary(id, 0, false));
        }

        #endregion

        #region Recurrence pattern

        /// <summary>
        /// After a pattern is added or edited, takes the pattern occurrences for the selected day
        /// and the next day from the scheduler storage, saves them as tasks, then reloads
        /// tomorrow's grid and today's closed list. The urgent list is not reloaded.
        /// </summary>
        public void LoadDataAfterAddRecurrence()
        {
            DateTime date = _View.GetSelectedDate();
            DateTime tomorrow = date.AddDays(1);
            SchedulerStorage storage = _View.DitSchedulerStorage;
            RecurrenceManager recurrenceManager = new RecurrenceManager(storage);
            AppointmentBaseCollection appointments = recurrenceManager.GetOccurences(date);
            AppointmentBaseCollection tomorrowAppointments = recurrenceManager.GetOccurences(tomorrow);
            _Remote.SaveTasksByAppointments(appointments, tomorrowAppointments, date);

            IList tomorrowsTasks = _Remote.LoadTomorrowsTasks(tomorrow);
            InitTomorrowTasksGrid(tomorrowsTasks);
            RefreshTodayTasks();
        }

        /// <summary>
        /// Removing a pattern only changes what tomorrow's grid shows, so only that grid is
        /// reloaded here.
        /// </summary>
        public void LoadDataAfterRemoveRecurrence()
        {
            DateTime date = _View.GetSelectedDate();
            DateTime tomorrow = date.AddDays(1);

            IList tomorrowsTasks = _Remote.LoadTomorrowsTasks(tomorrow);
            InitTomorrowTasksGrid(tomorrowsTasks);
        }

        /// <summary>
        /// Stores the selected tomorrow row for the confirm callbacks and opens the recurrence
        /// dialog with the view's remove-for-tomorrow handler.
        /// </summary>
        private void OnTomorrowTaskRecurrence(object sender, EventArgs e)
        {
            _CurrentlyProcessedDataRowView = NcXtraGridManager.GetSelectedDataRowView(_View.TomorrowTasksGridView);
            OpenTaskRecurrence(_View.OnRemoveTommorowsRecurrence);
        }

        private void OnTodayTaskRecurrence(object sender, EventArgs e)
        {
            _CurrentlyProcessedDataRowView =
                NcXtraGridManager.GetSelectedDataRowView(_View.TodayTasksGridView);

            OpenTaskRecurrence(_View.OnRemoveRecurrence);
        }

        /// <summary>
        /// Rows with no selection or a non-positive Id are ignored. A non-int DurationMinutes cell,
        /// such as DBNull, becomes 0, and a non-string Description becomes null. The task is loaded
        /// again by Id so that its current ActionRecurrence decides between the add and edit
        /// dialogs.
        /// </summary>
        private void OpenTaskRecurrence(ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate raiseConfirmMethod)
        {
            if (_CurrentlyProcessedDataRowView != null
                && (int)_CurrentlyProcessedDataRowView["Id"] > 0)
            {
                String description =
                    _CurrentlyProcessedDataRowView["Description"] as string;
                int duration =
                    _CurrentlyProcessedDataRowView["DurationMinutes"] is int ?
                        (int)_CurrentlyProcessedDataRowView["DurationMinutes"] : 0;

                ActionRecurrencesEntity recurrence =
                            ((TasksEntity)NConstruct.Client.Common.Remote.GetInstance().Load(typeof(TasksEntity), _CurrentlyProcessedDataRowView["Id"])).ActionRecurrence;
                OpenTaskRecurrence(recurrence, description, Option.Some(duration), raiseConfirmMethod);
            }
        }

        /// <summary>
        /// A null recurrence opens the add dialog on a new pattern built from the description and
        /// duration. An existing recurrence is turned into a pattern appointment and opens the edit
        /// dialog, which gets the remove callback. Either way the appointment is kept in
        /// _RecurrencePattern for the confirm handlers.
        /// </summary>
        public void OpenTaskRecurrence(ActionRecurrencesEntity recurrence, string description,
                                    Option<int> duration, ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate raiseConfirmMethod)
        {
            if (recurrence == null)
            {
                _RecurrencePattern = AppointmentTransformer.GetInstance()
                                        .CreateNewRecurrentPatternAppointment(_View.DitSchedulerStorage,
                                        description, duration);
                _View.OpenAddActionRecurrenceForm(_RecurrencePattern);
            }
            else
            {
                _RecurrencePattern = AppointmentTransformer.GetInstance()
                    .CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrence);
                _View.OpenEditActionRecurrenceForm(_RecurrencePattern, raiseConfirmMethod);
            }
        }

        /// <summary>
        /// Confirm handler of the add dialog. It builds an appointment from the dialog values,
        /// saves it as the task's recurrence through UpdateTask, and stores the returned Id in the
        /// appointment's recurrence id field before adding it to the scheduler storage, so the
        /// storage copy can later be matched to the saved record.
        /// </summary>
        private void OnAddRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            Appointment appointment =
                AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(
                                            _View.DitSchedulerStorage, recurrenceInfo, description);

            ActionRecurrencesEntity actionRecurrencesEntity =
                AppointmentTransformer.GetInstance().CreateActionRecurrence(appointment, duration);

            ActionRecurrencesEntity recurrenceEntity = _Remote.UpdateTask(
                                (int)_CurrentlyProcessedDataRowView["Id"], actionRecurrencesEntity);
            appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int)recurrenceEntity.Id;

            RecurrenceManager recurrManager = new RecurrenceManager(_View.DitSchedulerStorage);
            recurrManager.AddRecurrence(appointment);
            DitSchedulerStorage.GetInstance().AddRecurrencePatternId((int)recurrenceEntity.Id);

            // The grid row now shows the task as a recurrent pattern with the duration the server
            // saved, then the occurrences are regenerated and both lists reloaded.
            _CurrentlyProcessedDataRowView["TaskTypeId"] = (int)DitEnums.TaskTypes.Recurrence;
            _CurrentlyProcessedDataRowView["DurationMinutes"] = recurrenceEntity.DurationMinutes;

            LoadDataAfterAddRecurrence();
        }

        /// <summary>
        /// Confirm handler of the edit dialog. Building the entity from _RecurrencePattern gives it
        /// the existing recurrence's Id, which is then used to replace the stored appointment in
        /// the scheduler. The duration is set again after conversion so the value from the dialog
        /// is the one saved. The row's TaskTypeId is left unchanged.
        /// </summary>
        private void EditRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            Appointment appointment =
                            AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(
                                            _View.DitSchedulerStorage, recurrenceInfo, description);

            ActionRecurrencesEntity actionRecurrencesEntity =
                AppointmentTransformer.GetInstance().CreateActionRecurrence(appointment, duration, _RecurrencePattern);
            actionRecurrencesEntity.DurationMinutes = duration;

            // We're assuming that recurrence ID exists in app.
            NConstruct.Client.Common.Remote.GetInstance().Update(actionRecurrencesEntity);

            RecurrenceManager recurrManager = new RecurrenceManager(_View.DitSchedulerStorage);
            recurrManager.RemoveAndAddRecurrence(appointment, (int)actionRecurrencesEntity.Id);

            LoadDataAfterAddRecurrence();
        }

        /// <summary>
        /// Removes the pattern on the server from the given date, optionally deleting later tasks,
        /// then from the scheduler storage, and marks the current row as New. The server call uses
        /// the id in the appointment's recurrence id field, while the storage removal uses the Id
        /// of the entity built from _RecurrencePattern; the zero duration has no effect because
        /// only that Id is read.
        /// </summary>
        public void RemoveRecurrence(RecurrenceInfo recurrenceInfo, String description, DateTime date,
                                       bool deleteTasksInTheFuture)
        {
            Appointment appointment = AppointmentTransformer.GetInstance()
                .CreateRecurrentPatternAppointment(_View.DitSchedulerStorage, recurrenceInfo, description);

            ActionRecurrencesEntity actionRecurrencesEntity =
                AppointmentTransformer.GetInstance().CreateActionRecurrence(appointment, 0, _RecurrencePattern);
            _Remote.RemoveRecurrence((int)appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName],
                                                    date, deleteTasksInTheFuture);

            RecurrenceManager recurrManager = new RecurrenceManager(_View.DitSchedulerStorage);
            recurrManager.RemoveRecurrence(appointment, (int)actionRecurrencesEntity.Id);

            _CurrentlyProcessedDataRowView["TaskTypeId"] = (int)DitEnums.TaskTypes.CommonTask;

            LoadDataAfterRemoveRecurrence();
        }

        /// <summary>
        /// Removes from the day after the selected date. RemoveRecurrence reloads tomorrow's grid,
        /// whose data source is refreshed here.
        /// </summary>
        public void OnTomorrowRemoveRecurrence(RecurrenceInfo recurrenceInfo, String description,
                                            bool deleteTasksInTheFuture)
        {
            RemoveRecurrence(recurrenceInfo, description, _View.GetSelectedDate().AddDays(1), deleteTasksInTheFuture);
            _View.RefreshTomorrowTasksDataSource();
        }

        /// <summary>
        /// Removes from the selected date itself, then refreshes the today grid's data source,
        /// where the changed row is.
        /// </summary>
        public void OnTodayRemoveRecurrence(RecurrenceInfo recurrenceInfo, String description,
                                            bool deleteTasksInTheFuture)
        {
            RemoveRecurrence(recurrenceInfo, description, _View.GetSelectedDate(), deleteTasksInTheFuture);
            _View.RefreshTodayTasksDataSource();
        }

        #endregion

        #region Methods - refactor

        public IList ClosedListAndUnplannedTasks
        {
            get { return _ClosedListAndUnplannedTasks; }
        }

        /// <summary>
        /// Adds the new summary to both the closed list and the combined list so totals and the
        /// graph include it without a reload.
        /// </summary>
        public void AddToClosedList(ClosedListTaskSummary closedListTaskSummary)
        {
            ClosedListTasks.Add(closedListTaskSummary);
            ClosedListAndUnplannedTasks.Add(closedListTaskSummary);
        }

        /// <summary>
        /// Adds the new urgent summary to both the urgent list and the combined list.
        /// </summary>
        public void AddToTodayUrgentTasksList(TodayUrgentTaskSummary todayUrgentTaskSummary)
        {
            _TodaysUrgentTasks.Add(todayUrgentTaskSummary);
            ClosedListAndUnplannedTasks.Add(todayUrgentTaskSummary);
        }

        /// <summary>
        /// Changes every matching urgent summary in place; the combined list shares these objects,
        /// so it sees the change too.
        /// </summary>
        public void UpdateTodayUrgentTasksListTask(int id, int? durationMinutes, bool isCompleted)
        {
            foreach (TodayUrgentTaskSummary item in _TodaysUrgentTasks)
            {
                if (item.Id.Equals(id))
                {
                    item.DurationMinutes = durationMinutes;
                    item.IsCompleted = isCompleted;
                }
            }
        }
        #endregion

        /// <summary>
        /// Second step of the split start-up: pushes the tables, lists, available minutes and
        /// backlog history stored by InitData into the view. It makes no server calls and relies on
        /// InitData having created the DataTables.
        /// </summary>
        public void InitComponents()
        {
            _View.InitGridsFont();
            _View.SetOutlookRowColor();
            _View.InitClosedListTasksGrid(_ClosedListTasks, _TodayTasksDataTable, _ManyToOneDataSourcesMap);
            InitGraphAndStatusTasksWidget();
            _View.InitTomorrowTasksGrid(_TomorrowTasksDataTable, false, _ManyToOneDataSourcesMap);
            _View.InitBacklogTasksGrid(_BacklogTasksDataTable);
            _View.InitTodayUrgentListTasksGrid(_TodayUrgentTasksDataTable);
            _View.AvailableMinutes = Convert.ToDecimal((object)_AvailableMinutes);
            _View.UpdateTimeLabels(GetSumOfTasksMinutes());
            _View.RefreshBacklogTasksCountChart(_BacklogHistoryDtos, CreateCurrentBacklogTasksCountText(false));
        }

        /// <summary>
        /// First step of the split start-up: always loads for today rather than the form's selected
        /// date. It fills the same lists and tables as LoadData, but keeps available minutes and
        /// backlog history in fields, takes the task types from the init data instead of a separate
        /// query, and apart from the row colour does not touch the view's grids.
        /// </summary>
        public InitData InitData()
        {
            DateTime today = DateTime.Today;
            DateTime tomorrow = today.AddDays(1);

            _Remote.GenerateRecurrentTasks(today, tomorrow, _View.DitSchedulerStorage, _View.OutlookSchedulerStorage);

            InitData initData = _Remote.GetInitData(_View.DitSchedulerStorage, _View.OutlookSchedulerStorage);
            _View.SetOutlookRowColor();
            DitData ditData = initData.DitData;

            _ClosedListTasks = ditData.ClosedListTasks;
            if (_TodayTasksDataTable == null)
            {
                _TodayTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(ClosedListTaskSummary));
            }
            _TodayTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TodayTasksDataTable, _ClosedListTasks);

            if (_ManyToOneDataSourcesMap.Count == 0)
            {
                IList taskTypes = initData.TaskTypes;
                _ManyToOneDataSourcesMap.Add(
                    typeof(TaskTypesEntity).ToString(),
                    taskTypes);
            }

            _TodaysUrgentTasks = ditData.TodaysUrgentTasks;
            _ClosedListAndUnplannedTasks = CreateClosedListAndUnplannedTasks(ditData.ClosedListTasks, _TodaysUrgentTasks);

            if (_TomorrowTasksDataTable == null)
            {
                _TomorrowTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(TomorrowTaskSummary));
            }

            IList tomorrowsTasks = ditData.TomorrowsTasks;
            _TomorrowTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TomorrowTasksDataTable, tomorrowsTasks);
            IList backlogTasks = ditData.BacklogTasks;

            if (_BacklogTasksDataTable == null)
            {
                _BacklogTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(BacklogTaskSummary));
            }
            _BacklogTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _BacklogTasksDataTable, backlogTasks);

            if (_TodayUrgentTasksDataTable == null)
            {
                _TodayUrgentTasksDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(TodayUrgentTaskSummary));
            }
            _TodayUrgentTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TodayUrgentTasksDataTable, _TodaysUrgentTasks);
            _BacklogHistoryDtos = _WorkingDayService.GetData<BacklogHistoryDTO>(
                        workingDays => workingDays.WorkingDate <= DateTime.Today && workingDays.BacklogTasksCount != null);
            _AvailableMinutes = ditData.AvailableMinutes;
            return initData;
        }

        /// <summary>
        /// Reloads only the closed list for the selected date and keeps the current urgent list,
        /// then rebuilds the combined list and refreshes the graph and time labels.
        /// _TodayTasksDataTable must already exist from a full load or InitData.
        /// </summary>
        public void RefreshTodayTasks()
        {
            _View.InitGridsFont();
            DateTime selectedDate = _View.GetSelectedDate();
            _ClosedListTasks = _Remote.LoadClosedListTasks(selectedDate);

            _TodayTasksDataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(
                ref _TodayTasksDataTable, _ClosedListTasks);

            _View.InitClosedListTasksGrid(_ClosedListTasks, _TodayTasksDataTable, _ManyToOneDataSourcesMap);
            _ClosedListAndUnplannedTasks = CreateClosedListAndUnplannedTasks(_ClosedListTasks, _TodaysUrgentTasks);
            InitGraphAndStatusTasksWidget();
            _View.UpdateTimeLabels(GetSumOfTasksMinutes());
        }

        /// <summary>
        /// Saves a new task described by the localized Break text, using the user's break duration,
        /// the view's available minutes and the selected date, then reloads the closed list so the
        /// break appears with the time totals.
        /// </summary>
        [HandleError]
        public void AddBreak()
        {
            int? breakDuration = _UserSettings.GetBreakDuration();

            _Remote.SaveTask(new TaskContext(
                DitEnums.TaskTypeAction.Break, Localize("Break"), breakDuration,
                false, true, 5, _View.GetAvailableMinutes(),
                _View.GetSelectedDate(), null, 0));

            RefreshTodayTasks();
        }

        /// <summary>
        /// Looks up text through GetLocalLocalizedText; messages elsewhere in this class call
        /// LocalizationManager.GetLocalizedText directly.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetLocalLocalizedText(key);
        }
    }

    #endregion
}
