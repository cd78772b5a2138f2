/*
 * Saves and deletes task rows for the working-day window's four grids: today, tomorrow, unplanned
 * and backlog. Each grid checks a finished row for a description, and today and tomorrow rows also
 * need a task type. A row with a negative Id is saved as a new task and any other row is updated
 * through DitRemote, then the returned TaskSummary is written back into the grid row. Today and
 * unplanned edits also update the presenter's in-memory lists, stop the timer if it is running on
 * the edited task, and redraw the chart and time labels from the presenter's totals. Deleting asks
 * for confirmation in each grid; recurrent rows may instead remove a whole recurrence pattern from
 * both scheduler storages and then reload. The rest builds hidden scheduler storages, switches
 * context-menu and add-in items on and off, and restyles the grids after their layout is restored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Presenters;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using log4net;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;
using Application = System.Windows.Forms.Application;


namespace DallaNex.Client.Controls.Forms
{
    public partial class WorkingDayForm : NcDxRibbonForm, ISimpleMainForm
    {
        /// <summary>
        /// Logger shared by every instance of the form, keyed by this form's type.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(WorkingDayForm));

        #region Grids validation

        /// <summary>
        /// Runs when an edited row in the tomorrow grid is committed. Rows are sent with the
        /// WorkingDay action and dated the day after the navigator's selected start, so with 10
        /// March selected the task is stored for 11 March. Unlike the today and unplanned handlers,
        /// it does not touch the presenter's lists, the timer, the chart or the time labels.
        /// </summary>
        private void OnTomorrowTasksValidateRow(object sender, ValidateRowEventArgs e)
        {
            // The grid is bound to a DataTable, so committed rows arrive as DataRowView; any other
            // row object is skipped and passes unchecked.
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null)
            {
                return;
            }

            // Copies the row into a typed summary using the bound table's columns; the cast
            // requires the grid's DataSource to be a DataTable.
            TomorrowTaskSummary entity = new DataRowToPocoConverter((DataTable)_TomorrowTasksGridControl.DataSource).ToPocoObject<TomorrowTaskSummary>(rowView);

            string description = entity.Description;
            int taskType = entity.TaskTypeId;

            // Setting Valid to false keeps the grid on the row and shows ErrorText; returning here
            // means nothing reaches the server.
            if (string.IsNullOrEmpty(description))
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Description");
                return;
            }

            // A type id of 0 means no type was chosen, so the row is rejected the same way as a
            // missing description.
            if (taskType == 0)
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Task type");
                return;
            }

            // new task
            if (Convert.ToInt32(entity.Id) < 0)
            {
                // A negative Id marks a row that has not been stored yet. The server returns the
                // saved task, including its real Id. isInsideClosedList true is sent here and in the
                // today handler, and false for unplanned rows.
                TaskSummary dto = DitRemote.GetInstance().SaveTask(new TaskContext(
                    taskTypeAction: DitEnums.TaskTypeAction.Today,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: true,
                    taskTypeId: taskType,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart.AddDays(1),
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                // Writing the returned dto back replaces the temporary negative Id, so the next
                // edit of this row takes the update branch instead of saving the task again.
                dto.ConvertToDataRowView(rowView);
            }
            else
            {
                // Rows that already exist are updated by Id with the same fields a new row would
                // send, and the server's refreshed copy is written back into the row.
                TaskSummary dto = DitRemote.GetInstance().UpdateTask(new TaskContext(
                    id: Convert.ToInt32(entity.Id),
                    taskTypeAction: DitEnums.TaskTypeAction.Today,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: true,
                    taskTypeId: taskType,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart.AddDays(1),
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                dto.ConvertToDataRowView(rowView);
            }
        }

        /// <summary>
        /// Checks and saves rows in the unplanned grid. Only a description is required: the task
        /// type is always sent as 0, status as false, and the date is the selected day itself
        /// rather than the next one. After either branch, the chart and time labels are rebuilt so
        /// the totals include this row.
        /// </summary>
        private void OnUnplannedTasksValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null)
            {
                return;
            }

            TodayUrgentTaskSummary entity = new DataRowToPocoConverter((DataTable)_UnplannedTasksGridControl.DataSource).ToPocoObject<TodayUrgentTaskSummary>(rowView);

            string description = entity.Description;

            if (string.IsNullOrEmpty(description))
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Description");
                return;
            }

            // new task
            if (Convert.ToInt32(entity.Id) < 0)
            {
                TaskSummary dto = DitRemote.GetInstance().SaveTask(new TaskContext(
                    taskTypeAction: DitEnums.TaskTypeAction.Urgent,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: false,
                    taskTypeId: 0,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart,
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                dto.ConvertToDataRowView(rowView);
                // The presenter keeps its own list of duration and completion per task, which
                // feeds the chart and the time sums. A new row must be added there under the
                // server Id, not the temporary negative one.
                _Presenter.AddToTodayUrgentTasksList(new TodayUrgentTaskSummary(Convert.ToInt32(dto.Id), entity.DurationMinutes, entity.IsCompleted));
            }
            else
            {
                TaskSummary dto = DitRemote.GetInstance().UpdateTask(new TaskContext(
                    id: Convert.ToInt32(entity.Id),
                    taskTypeAction: DitEnums.TaskTypeAction.Urgent,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: false,
                    taskTypeId: 0,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart,
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                dto.ConvertToDataRowView(rowView);
                // Keeps the presenter's copy in step with the duration and completion just edited.
                _Presenter.UpdateTodayUrgentTasksListTask(Convert.ToInt32(dto.Id), entity.DurationMinutes, entity.IsCompleted);
                // If the edited task is the one being timed, its timer is stopped; the comparison
                // with the nullable Id is false when Id is null.
                if (_TaskTimerManager.TimedTaskId == Convert.ToInt32(entity.Id))
                {
                    _TaskTimerManager.StopTaskTimer();
                }
            }

            // Runs after both branches and uses the presenter's combined today and unplanned list,
            // so the graph and labels show the change just made.
            InitGraphAndStatusTasksWidget(_Presenter.ClosedListAndUnplannedTasks);
            UpdateTimeLabels(_Presenter.GetSumOfTasksMinutes());
        }

        /// <summary>
        /// Checks and saves rows in today's planned grid. It uses the same checks and save or
        /// update logic as the tomorrow grid, but with the Today action, dated on the selected day,
        /// and mirrored into the presenter's closed list so the chart and time labels follow.
        /// </summary>
        private void OnTodayTasksValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null)
            {
                return;
            }

            ClosedListTaskSummary entity = new DataRowToPocoConverter((DataTable)_TodayTasksGridControl.DataSource).ToPocoObject<ClosedListTaskSummary>(rowView);

            string description = entity.Description;
            int taskType = entity.TaskTypeId;

            if (string.IsNullOrEmpty(description))
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Description");
                return;
            }

            if (taskType == 0)
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Task type");
                return;
            }

            // new task
            if (Convert.ToInt32(entity.Id) < 0)
            {
                TaskSummary dto = DitRemote.GetInstance().SaveTask(new TaskContext(
                    taskTypeAction: DitEnums.TaskTypeAction.Today,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: true,
                    taskTypeId: taskType,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart,
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                dto.ConvertToDataRowView(rowView);
                // Adds the new task to the presenter's closed list under its server Id, so the
                // sums recomputed below count it.
                _Presenter.AddToClosedList(new ClosedListTaskSummary(Convert.ToInt32(dto.Id), entity.DurationMinutes, entity.IsCompleted));
            }
            else
            {
                TaskSummary dto = DitRemote.GetInstance().UpdateTask(new TaskContext(
                    id: Convert.ToInt32(entity.Id),
                    taskTypeAction: DitEnums.TaskTypeAction.Today,
                    description: description,
                    durationMinutes: entity.DurationMinutes,
                    isCompleted: entity.IsCompleted,
                    isInsideClosedList: true,
                    taskTypeId: taskType,
                    availableMinutes: GetAvailableMinutes(),
                    date: _DateNavigator.SelectionStart,
                    taskGroup: entity.TaskGroup,
                    taskPriority: entity.TaskPriority
                    ));

                dto.ConvertToDataRowView(rowView);
                // Keeps the closed list's duration and completion equal to what the grid now
                // shows.
                _Presenter.UpdateClosedListTask(Convert.ToInt32(dto.Id), entity.DurationMinutes, entity.IsCompleted);
                // Editing the task that is being timed stops its timer, just as in the unplanned
                // grid.
                if (_TaskTimerManager.TimedTaskId == Convert.ToInt32(entity.Id))
                {
                    _TaskTimerManager.StopTaskTimer();
                }
            }

            InitGraphAndStatusTasksWidget(_Presenter.ClosedListAndUnplannedTasks);
            UpdateTimeLabels(_Presenter.GetSumOfTasksMinutes());
        }

        #endregion

        #region Delete Task

        /// <summary>
        /// Entry point for delete commands. It runs the delete inside ExceptionEventHandler.Run
        /// with null sender and arguments, and does nothing when the bound table has no rows.
        /// </summary>
        private void AskToDelete(GridView gridView, GridControl gridControl)
        {
            ExceptionEventHandler.Run((o, args) =>
                {
                    if (((DataTable) gridControl.DataSource).Rows.Count > 0)
                    {
                        Delete(gridView, gridControl);
                    }
                }, null, null);
        }

        /// <summary>
        /// Deletes selected task rows from the given grid after asking the user. The branch is
        /// chosen by comparing control references, and any grid not matched earlier is handled as
        /// the tomorrow grid. Only the backlog branch deletes every selected row; the other
        /// branches act on the first selected row, although the question text turns plural when
        /// several rows are selected.
        /// </summary>
        private void Delete(GridView gridView, GridControl gridControl)
        {
            int[] selectedRows = gridView.GetSelectedRows();

            if (selectedRows.Length > 0)
            {
                // The question is chosen only by the selection count; for example, three selected
                // rows give the DeleteSelectedRecordsQuestion text.
                string question = selectedRows.Length > 1
                                      ? LocalizationManager.GetLocalizedText("DeleteSelectedRecordsQuestion")
                                      : LocalizationManager.GetLocalizedText("DeleteRecordQuestion");
                DataRowView dataRowView;
                int id;
                if (gridControl == _TodayTasksGridControl)
                {
                    dataRowView = (DataRowView)gridView.GetRow(selectedRows[0]);
                    ClosedListTaskSummary summary = new DataRowToPocoConverter((DataTable)_TodayTasksGridControl.DataSource).ToPocoObject<ClosedListTaskSummary>(dataRowView);
                    id = Convert.ToInt32(summary.Id);
                    // Task type 2 is treated as recurrent. Only such rows get the three-way
                    // occurrence prompt instead of a yes/no box, and only when the user setting
                    // for related future tasks returns true.
                    bool isRecurrentTask = summary.TaskTypeId == (int)DitEnums.TaskTypes.Recurrence;
                    if (isRecurrentTask && this._UserSettings.DeleteRelatedTasksInTheFuture() == true)
                    {
                        DeleteOccurrenceMessageBox.DeleteOccurrenceResult result = 
                            DeleteOccurrenceMessageBox.Ask();

                        if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.NoDelete)
                        {
                            return;
                        }

                        if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.DeleteSeries)
                        {
                            // Loads the full task entity from the server to reach its
                            // ActionRecurrence record, which the summary row does not carry.
                            DallaNex.Server.Data.DallaNex.Entity.TasksEntity entity =
                                (DallaNex.Server.Data.DallaNex.Entity.TasksEntity) NConstruct.Client.Common.Remote.GetInstance()
                                    .Load(typeof (DallaNex.Server.Data.DallaNex.Entity.TasksEntity),
                                          summary.Id);

                            ActionRecurrencesEntity actionRecurrencesEntities = entity.ActionRecurrence;
                            // Builds an appointment for the recurrence pattern against the Dit
                            // storage; DeleteRecurrencePattern then gets this appointment along
                            // with both storages.
                            Appointment apt = AppointmentTransformer.GetInstance().
                                                CreateRecurrentPatternAppointment(
                                                DitSchedulerStorage,
                                                actionRecurrencesEntities);
                            
                            RecurrencePatternPresenter.DeleteRecurrencePattern(
                                actionRecurrencesEntities.Id,
                                true,
                                apt,
                                DitSchedulerStorage,
                                OutlookSchedulerStorage);

                            // After the series is removed, today's row itself is deleted on the
                            // server only when the selected date equals today.
                            if (this.GetSelectedDate().CompareTo(DateTime.Today) == 0)
                            {
                                dataRowView = DeleteRecord(gridView, selectedRows[0], out id);
                            }
                        }
                        else if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.DeleteOccurence)
                        {
                            dataRowView = DeleteRecord(gridView, selectedRows[0], out id);    
                        }

                        // Both recurrent outcomes reload all data from the presenter and return
                        // early, so the local dataRowView.Delete below only runs on the yes/no
                        // path.
                        _Presenter.LoadData();
                        return;
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                        question, LocalizationManager.GetLocalizedText("Warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                        if (result == DialogResult.No)
                        {
                            return;
                        }

                        // Order: delete on the server, drop the task from the presenter's closed
                        // list, recompute the chart and labels, and finally remove the grid row
                        // below.
                        dataRowView = DeleteRecord(gridView, selectedRows[0], out id);
                        _Presenter.DeleteClosedListTask(id);                        
                        InitGraphAndStatusTasksWidget(_Presenter.ClosedListAndUnplannedTasks);
                        UpdateTimeLabels(_Presenter.GetSumOfTasksMinutes());
                    }

                    // Removes the row from the bound table so the grid updates without a full
                    // reload.
                    dataRowView.Delete();
                }
                else if (gridControl == _UnplannedTasksGridControl)
                {
                    // Only the first selected unplanned row is handled; its id is set again by
                    // DeleteRecord from the row's Id column.
                    dataRowView = (DataRowView)gridView.GetRow(selectedRows[0]);
                    TodayUrgentTaskSummary summary = new DataRowToPocoConverter((DataTable)_UnplannedTasksGridControl.DataSource).ToPocoObject<TodayUrgentTaskSummary>(dataRowView);
                    id = Convert.ToInt32(summary.Id);

                    DialogResult result = MessageBox.Show(
                        question, LocalizationManager.GetLocalizedText("Warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // Same order as the today path: server delete, then the presenter's unplanned
                    // list, then the chart and labels, then the local row.
                    dataRowView = DeleteRecord(gridView, selectedRows[0], out id);
                    _Presenter.DeleteUnplannedListTask(id);
                    InitGraphAndStatusTasksWidget(_Presenter.ClosedListAndUnplannedTasks);
                    UpdateTimeLabels(_Presenter.GetSumOfTasksMinutes());
                    dataRowView.Delete();
                }
                else if (gridControl == _BacklogTasksGridControl)
                {
                    // Backlog deletes need no summary conversion: after one yes/no answer, every
                    // selected row is deleted on the server and the data is reloaded rather than
                    // removing rows locally.
                    DialogResult result = MessageBox.Show(
                        question, LocalizationManager.GetLocalizedText("Warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // Row handles are read before anything changes, and no row is removed locally
                    // inside the loop, so each handle still points at the row it was taken from.
                    foreach (int selectedRowIndex in selectedRows)
                    {
                        DeleteRecord(gridView, selectedRowIndex, out id);
                    }

                    _Presenter.LoadData();
                }
                else
                {
                    // Mirrors the today branch, but it never checks the date: deleting a series
                    // removes no single row here, and every outcome ends in LoadData rather than
                    // local row updates.
                    dataRowView = (DataRowView) gridView.GetRow(selectedRows[0]);
                    TomorrowTaskSummary entry = new DataRowToPocoConverter((DataTable) _TomorrowTasksGridControl.DataSource).ToPocoObject<TomorrowTaskSummary>(dataRowView);
                    bool isRecurrentTask = entry.TaskTypeId == (int)DitEnums.TaskTypes.Recurrence;
                    id = Convert.ToInt32(entry.Id);
                                                            
                    if (isRecurrentTask && this._UserSettings.DeleteRelatedTasksInTheFuture() == true)
                    {
                        DeleteOccurrenceMessageBox.DeleteOccurrenceResult result = 
                            DeleteOccurrenceMessageBox.Ask();
                        
                        if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.NoDelete)
                        {
                            return;
                        }

                        if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.DeleteSeries)
                        {
                            DallaNex.Server.Data.DallaNex.Entity.TasksEntity entity =
                                (DallaNex.Server.Data.DallaNex.Entity.TasksEntity) NConstruct.Client.Common.Remote.GetInstance()
                                    .Load(typeof (DallaNex.Server.Data.DallaNex.Entity.TasksEntity),
                                          entry.Id);

                            ActionRecurrencesEntity actionRecurrencesEntities = entity.ActionRecurrence;
                            Appointment apt = AppointmentTransformer.GetInstance().
                                                CreateRecurrentPatternAppointment(
                                                DitSchedulerStorage,
                                                actionRecurrencesEntities);
                            
                            RecurrencePatternPresenter.DeleteRecurrencePattern(
                                actionRecurrencesEntities.Id,
                                true,
                                apt,
                                DitSchedulerStorage,
                                OutlookSchedulerStorage);                            
                        }
                        else if (result == DeleteOccurrenceMessageBox.DeleteOccurrenceResult.DeleteOccurence)
                        {
                            // Deleting a single occurrence removes only this task on the server;
                            // the reload below then refreshes the grid.
                            dataRowView = DeleteRecord(gridView, selectedRows[0], out id);
                        }

                        _Presenter.LoadData();
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(
                        question, LocalizationManager.GetLocalizedText("Warning"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                        if (result == DialogResult.No)
                        {
                            return;
                        }

                        dataRowView = DeleteRecord(gridView, selectedRows[0], out id);
                        // The tomorrow grid is refreshed by a full reload instead of
                        // dataRowView.Delete and presenter list updates.
                        _Presenter.LoadData();
                    }   
                }
            }
        }

        /// <summary>
        /// Reads the Id column straight from the grid row, deletes that task on the server, and
        /// returns the row so the caller can remove it locally. The Id column must hold an int for
        /// the cast to succeed.
        /// </summary>
        private static DataRowView DeleteRecord(GridView gridView, int selectedRowIndex, out int id)
        {
            DataRowView dataRowView = (DataRowView) gridView.GetRow(selectedRowIndex);
            id = (int) dataRowView["Id"];
            DitRemote.GetInstance().DeleteTask(id);
            return dataRowView;
        }

        #endregion

        #region Backlog tasks

        /// <summary>
        /// Checks and saves rows in the backlog grid, where only a description is required. New
        /// rows go through AddBacklogTask and refresh the backlog widget. Existing rows send just
        /// their Id and description, so no other column is saved from this handler.
        /// </summary>
        private void OnBacklogTasksValidateRow(object sender, ValidateRowEventArgs e)
        {
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null)
            {
                return;
            }

            BacklogTaskSummary entity = new DataRowToPocoConverter((DataTable)_BacklogTasksGridControl.DataSource).ToPocoObject<BacklogTaskSummary>(rowView);

            string description = entity.Description;

            if (string.IsNullOrEmpty(description))
            {
                e.Valid = false;
                e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"), "Description");
                return;
            }

            // new task
            if (Convert.ToInt32(entity.Id) < 0)
            {
                TaskSummary dto = DitRemote.GetInstance().AddBacklogTask(description);

                // Writing the dto back replaces the negative Id, which sends later edits of this
                // row down the update branch.
                dto.ConvertToDataRowView(rowView);
                _Presenter.RefreshBacklogWidget(true);
            }
            else
            {
                // Updates are not written back into the row and do not refresh the widget; the row
                // already shows the edited description.
                DitRemote.GetInstance().UpdateTask(Convert.ToInt32(entity.Id), description);
            }
        }

        #endregion

        /// <summary>
        /// Reapplies settings after the grids' saved layout has been restored. It attaches the
        /// row-indicator drawing, sets the backlog's new-item row position from user settings, and
        /// gives all four grids the same focused-cell colour. Each call subscribes the indicator
        /// handler once more.
        /// </summary>
        public void GridDesignCorrectionsAfterRestoringXmlDesign()
        {
            // BeginUpdate and EndUpdate wrap the change so the view repaints once.
            _TodayTasksGridView.BeginUpdate();
            _TodayTasksGridView.CustomDrawRowIndicator += NcXtraGrid.OnCustomDrawRowIndicator;
            _TodayTasksGridView.EndUpdate();

            _BacklogTasksGridView.BeginUpdate();
            _BacklogTasksGridView.OptionsView.NewItemRowPosition = _UserSettings.GetNewItemRowPosition();
            _BacklogTasksGridView.EndUpdate();            
            
            _TodayTasksGridView.Appearance.FocusedCell.BackColor = Color.LightSteelBlue;
            _BacklogTasksGridView.Appearance.FocusedCell.BackColor = Color.LightSteelBlue;
            _TomorrowTasksGridView.Appearance.FocusedCell.BackColor = Color.LightSteelBlue;
            _UnplannedTasksGridView.Appearance.FocusedCell.BackColor = Color.LightSteelBlue;
        }

        /// <summary>
        /// Builds three scheduler storages and a hidden scheduler control in code. Their BeginInit
        /// and EndInit calls are paired through ISupportInitialize, so the settings between them
        /// take effect together at EndInit, with the control finished before the storages.
        /// Reminders are turned off only for the two Outlook storages; the Dit storage keeps its
        /// default.
        /// </summary>
        private void InitSchedulerStorage()
        {
            _DitSchedulerStorage = new SchedulerStorage();
            _OutlookSchedulerStorage = new SchedulerStorage();
            _OutlookSynchronizationSchedulerStorage = new SchedulerStorage();

            ((ISupportInitialize)(this._DitSchedulerStorage)).BeginInit();
            ((ISupportInitialize)(this._OutlookSchedulerStorage)).BeginInit();
            ((ISupportInitialize)(this._OutlookSynchronizationSchedulerStorage)).BeginInit();

            // _outlookSchedulerStorage
            this._OutlookSchedulerStorage.EnableReminders = false;
            // outlookSynchronizationSchedulerStorage
            this._OutlookSynchronizationSchedulerStorage.EnableReminders = false;

            // Each view needs its own TimeRuler instance, so two are created.
            TimeRuler timeRuler1 = new TimeRuler();
            TimeRuler timeRuler2 = new TimeRuler();

            // schedulerControl
            _SchedulerControl = new SchedulerControl();
            ((ISupportInitialize)(this._SchedulerControl)).BeginInit();
            // Uses the ribbon's menu manager for the scheduler's menus.
            this._SchedulerControl.MenuManager = this.MainRibbon;
            this._SchedulerControl.Name = "_SchedulerControl";
            // Sets a fixed starting date for the control's view range.
            this._SchedulerControl.Start = new DateTime(2010, 6, 24, 0, 0, 0, 0);
            this._SchedulerControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this._SchedulerControl.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            // The control stays hidden and is not added to the form's Controls in this method.
            this._SchedulerControl.Visible = false;

            ((ISupportInitialize)(this._SchedulerControl)).EndInit();
            ((ISupportInitialize)(this._DitSchedulerStorage)).EndInit();
            ((ISupportInitialize)(this._OutlookSchedulerStorage)).EndInit();
            ((ISupportInitialize)(this._OutlookSynchronizationSchedulerStorage)).EndInit();
        }

        /// <summary>
        /// Shows the four add-to-tracker menu entries only when NcApplication reports the add-in as
        /// available, so all four grid menus agree.
        /// </summary>
        private void SetGeminiToolbarItems()
        {
            bool geminiPresent = NcApplication.AddToGeminiAddInAvailable;
            _AddTaskToGeminiToolStripMenuItem.Visible = geminiPresent;
            _AddBacklogTaskToGeminiToolStripMenuItem.Visible = geminiPresent;
            _AddTomorrowTaskToGeminiToolStripMenuItem.Visible = geminiPresent;
            _AddUnplannedTaskToGeminiToolStripMenuItem.Visible = geminiPresent;
        }

        /// <summary>
        /// Enables today's context-menu actions; ClearTodayGridContextMenu disables exactly these
        /// five items, so changes to one list belong in the other too.
        /// </summary>
        public void AddItemsToTodayGridContextMenu()
        {
            _DeleteTaskToolStripMenuItem.Enabled = true;
            _MoveSelectedTasksToolStripMenuItem.Enabled = true;
            _CurrentInitiativeToolStripMenuItem.Enabled = true;
            _RecurrenceToolStripMenuItem.Enabled = true;
            _AddBreakTaskToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Disables the same five items that AddItemsToTodayGridContextMenu enables.
        /// </summary>
        public void ClearTodayGridContextMenu()
        {
            _DeleteTaskToolStripMenuItem.Enabled = false;
            _MoveSelectedTasksToolStripMenuItem.Enabled = false;
            _CurrentInitiativeToolStripMenuItem.Enabled = false;
            _RecurrenceToolStripMenuItem.Enabled = false;
            _AddBreakTaskToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Enables the tomorrow grid's four context actions; ClearTomorrowGridContextMenu undoes
        /// exactly these.
        /// </summary>
        public void AddItemsToTomorrowGridContextMenu()
        {
            _DeleteTomorrowTaskToolStripMenuItem.Enabled = true;
            _MoveTomorrowSelectedTasksToolStripMenuItem.Enabled = true;
            _CurrentInitiativeTomorrowToolStripMenuItem.Enabled = true;
            _RecurrenceTomorrowToolStripMenuItem.Enabled = true;
        }
                
        public void ClearTomorrowGridContextMenu()
        {
            _DeleteTomorrowTaskToolStripMenuItem.Enabled = false;
            _MoveTomorrowSelectedTasksToolStripMenuItem.Enabled = false;
            _CurrentInitiativeTomorrowToolStripMenuItem.Enabled = false;
            _RecurrenceTomorrowToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Enables the unplanned grid's delete and move actions; the paired Clear method disables
        /// the same two.
        /// </summary>
        public void AddItemsToUnplannedGridContextMenu()
        {
            _DeleteUnplannedTaskToolStripMenuItem.Enabled = true;
            _MoveUnplannedSelectedTasksToolStripMenuItem.Enabled = true;
        }

        public void ClearUnplannedGridContextMenu()
        {
            _DeleteUnplannedTaskToolStripMenuItem.Enabled = false;
            _MoveUnplannedSelectedTasksToolStripMenuItem.Enabled = false;
        }
       
        /// <summary>
        /// Explicit implementation that forwards to the base form's Show; it is reached only
        /// through an ISimpleMainForm reference.
        /// </summary>
        void ISimpleMainForm.Show()
        {
            base.Show();
        }

        /// <summary>
        /// Forwards ISimpleMainForm.Activate to the base form's Activate.
        /// </summary>
        void ISimpleMainForm.Activate()
        {
            base.Activate();
        }

        /// <summary>
        /// Sequential layout keeps the fields in their declared order for native calls; the fields
        /// match the Win32 ICONINFO structure used with icon and cursor APIs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }
    }
}
