/*
 * This half of the planner form connects the ribbon buttons, the task grids and the dialog windows
 * to `_Presenter`, and shows the data the presenter sends back. The today, tomorrow, urgent
 * (unplanned) and backlog grids each get a column builder once, on their first Init call. After
 * that, each load only rebinds the grid to a fresh DataTable. Edit mode is switched through those
 * builders, the grid options and the context menus. Most click handlers pass the real work to
 * ExceptionEventHandler.Run or RunWithSplash. Recurrence, settings, calculator and Gemini dialogs
 * raise confirm events, and those events come back here to reload data or update labels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DevExpress.XtraReports.UI;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Charts;
using DallaNex.Client.Controls.Gemini;
using DallaNex.Client.Controls.Reports;
using DallaNex.Client.Controls.Wizards;
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Common.Utils;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Data.Core.Utils;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Client.Controls.Dx.Core.Forms;

namespace DallaNex.Client.Controls.Forms
{
    /// <summary>
    /// Form that shows the daily tasks. The planner.
    /// </summary>
    public partial class WorkingDayForm : NcDxRibbonForm, ISimpleMainForm
    {
        /// <summary>
        /// Works out a per-row colour and passes it to NcXtraGridManager.AssignRowColor. A row with
        /// no ExternalEntryId (DBNull or null) uses its own ArgbColour, or 0 when that is DBNull.
        /// Any row with an ExternalEntryId gets _OutlookRowColor, whatever its ArgbColour.
        /// </summary>
        private void OnTodayTasksRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Examples: ExternalEntryId DBNull and ArgbColour 255 gives 255; both DBNull gives 0;
            // ExternalEntryId 7 gives _OutlookRowColor.
            Func<DataRowView, Int32> colorizeMethod = row => row["ExternalEntryId"].Equals(DBNull.Value) || row["ExternalEntryId"] == null ? (row["ArgbColour"].Equals(DBNull.Value) ? 0 : Convert.ToInt32(row["ArgbColour"])) : _OutlookRowColor;
            NcXtraGridManager.AssignRowColor(_TodayTasksGridView, e, colorizeMethod);
        }

        private void OnChangeAvailableTimeClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(HandleChangeAvailableTimeClick, sender, e);
        }

        #region IPlannerOnTodayDateControlView implementation

        public void ChangeDateOnDateNavigator(DateTime date)
        {
            _DateNavigator.DateTime = date;
        }

        #region Calculate

        public void OpenCalculateForm()
        {
            // The calculator is shown modeless, so this method returns at once. The time labels
            // change only when the form later raises Confirm.
            AvailableTimeCalculatorForm form = new AvailableTimeCalculatorForm(this);
            form.Confirm += OnCalculateFormConfirm;
            form.Show();
        }

        void OnCalculateFormConfirm(object sender, EventArgs e)
        {
            // The remaining-time label is derived from _AvailableMinutes. It therefore shows
            // whatever value that field holds at the moment Confirm fires.
            UpdateTimeLabels(_Presenter.GetSumOfTasksMinutes());
        }

        #endregion Calculate

        #endregion IPlannerOnTodayDateControlView implementation

        #region Tool strips

        void OnTodayClick(object sender, ItemClickEventArgs e)
        {
            // Uses RunWithSplash rather than the plain Run that the quicker actions use.
            ExceptionEventHandler.RunWithSplash(GoToToday, sender, e);
        }

        void OnExitClick(object sender, ItemClickEventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so an attached closing handler
            // such as OnWorkingDayFormFormClosing still runs.
            Application.Exit();
        }

        void OnMoveClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(OnClosedListMove, sender, e);
        }

        void OnCopyClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(OnClosedListCopy, sender, e);
        }

        public void OnRefreshAfterCopyOrMove(object sender, EventArgs e)
        {
            // After a copy or move, every grid is reloaded instead of only the affected rows.
            LoadAll();
        }

        public void LoadAll()
        {
            // If no presenter has been assigned yet, this does nothing.
            if (_Presenter != null)
            {
                _Presenter.LoadData();
            }
        }

        void OnCloseListClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(CloseSelectedClosedListForm, sender, e);
        }

        #endregion Tool strips

        #region todayTasksGridView

        /// <summary>
        /// With enable true the today grid is fully editable: rows can be added and deleted, the
        /// new-item row sits where the user setting says, and the context menu is filled. With
        /// false, only IsCompleted stays editable, so a task can still be ticked off.
        /// </summary>
        public void TodayTasksGridEditEnabled(Boolean enable)
        {
            if (enable)
            {
                _ClosedListTaskBuilder.SetEditable();
            }
            else
            {
                _ClosedListTaskBuilder.SetIsCompletedEditable();
            }

            _TodayTasksGridView.OptionsBehavior.AllowAddRows = enable ? DefaultBoolean.True : DefaultBoolean.False;
            _TodayTasksGridView.OptionsBehavior.AllowDeleteRows = enable ? DefaultBoolean.True : DefaultBoolean.False;
            _TodayTasksGridView.OptionsView.NewItemRowPosition = enable ? _UserSettings.GetNewItemRowPosition() : NewItemRowPosition.None;

            if (enable)
            {
                AddItemsToTodayGridContextMenu();
            }
            else
            {
                ClearTodayGridContextMenu();
            }
        }

        #endregion todayTasksGridView

        #region tomorrowTasksGridView

        /// <summary>
        /// Mirrors TodayTasksGridEditEnabled for the tomorrow grid, using _TomorrowBuilder and the
        /// tomorrow context menu.
        /// </summary>
        public void TomorrowTasksGridEditEnabled(Boolean enable)
        {
            if (enable)
            {
                _TomorrowBuilder.SetEditable();
            }
            else
            {
                _TomorrowBuilder.SetIsCompletedEditable();
            }

            _TomorrowTasksGridView.OptionsBehavior.AllowAddRows = enable ? DefaultBoolean.True : DefaultBoolean.False;
            _TomorrowTasksGridView.OptionsBehavior.AllowDeleteRows = enable ? DefaultBoolean.True : DefaultBoolean.False;
            _TomorrowTasksGridView.OptionsView.NewItemRowPosition = enable ? _UserSettings.GetNewItemRowPosition() : NewItemRowPosition.None;

            if (enable)
            {
                AddItemsToTomorrowGridContextMenu();
            }
            else
            {
                ClearTomorrowGridContextMenu();
            }
        }

        #endregion tomorrowTasksGridView

        #region view contract classes

        /// <summary>
        /// Binds today's tasks to the grid and sets up the strikeout style for completed rows. It
        /// also hooks Ctrl+click link handling. The column layout is fixed by the first call.
        /// </summary>
        public void InitClosedListTasksGrid(IList closedListTasks, DataTable todayTasksDataTable, IDictionary<string, IList> manyToOneDataSourcesMap)
        {
            if (_ClosedListTaskBuilder == null)
            {
                // Columns are designed only once. Later calls keep the manyToOneDataSourcesMap
                // passed on this first call.
                _ClosedListTaskBuilder = new TasksGridColumnsBuilder(this, typeof(ClosedListTaskSummary), _TodayTasksGridView, _TodayTasksGridControl, true, manyToOneDataSourcesMap);
                _ClosedListTaskBuilder.DesignColumns();
            }

            // Swapping DataSource inside BeginDataUpdate/EndDataUpdate makes the view refresh once
            // for the new table.
            _TodayTasksGridView.BeginDataUpdate();
            _TodayTasksGridControl.DataSource = todayTasksDataTable;
            _TodayTasksGridView.EndDataUpdate();

            _TodayTasksGridView.BeginUpdate();

            // Rows whose IsCompleted value equals true are drawn with a strikeout version of the
            // normal row font.
            DevExpress.XtraGrid.StyleFormatCondition formatCondition = new DevExpress.XtraGrid.StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, _TodayTasksGridView.Columns["IsCompleted"], null, true);
            formatCondition.ApplyToRow = true;
            formatCondition.Appearance.Font = new Font(_TodayTasksGridView.Appearance.Row.Font, FontStyle.Strikeout);
            // Clearing before adding means repeated loads leave exactly one condition on the view.
            _TodayTasksGridView.FormatConditions.Clear();
            _TodayTasksGridView.FormatConditions.Add(formatCondition);
            _TodayTasksGridView.EndUpdate();

            // Detached first, so each reload leaves the handler attached once.
            _TodayTasksGridControl.MouseUp -= OnTodayTasksGridViewMouseUp;
            _TodayTasksGridControl.MouseUp += OnTodayTasksGridViewMouseUp;
        }

        void OnTodayTasksGridViewMouseUp(object sender, MouseEventArgs e)
        {
            // The bitwise test is true whenever Ctrl is among the held keys at mouse-up, even if
            // Shift or Alt are also held.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Uses the Description display text of the focused row, which is the text as shown
                // in the cell.
                HandleHyperlinks(_TodayTasksGridView.GetFocusedRowCellDisplayText("Description"));
            }
        }

        public int GetBacklogTasksCount()
        {
            // RowCount is taken from the grid's main view. It counts the rows the view currently
            // holds, so a filter on the backlog grid changes the result.
            return _BacklogTasksGridControl.MainView.RowCount;
        }

        public void RefreshBacklogTasksCountChart(IList<BacklogHistoryDTO> dataSource, string text)
        {
            // Requires the chart to already contain at least one series. Each point's argument
            // comes from the WorkingDate property and its value from BacklogTasksCount.
            var series = _BacklogHistoryChartControl.Series[0];
            series.DataSource = dataSource;
            series.ArgumentDataMember = "WorkingDate";
            series.ValueDataMembers.AddRange(new[] { "BacklogTasksCount" });
            _CurrentBacklogTasksCountlabel.Text = text;
        }

        public void InitGraphAndStatusTasksWidget(IList closedListAndUnplannedTasks)
        {
            // Reads the display mode from user settings, then passes it to the overload below.
            Boolean showTimeWorkCompletion = _UserSettings.ShowTimeWorkCompletion();
            InitGraphAndStatusTasksWidget(showTimeWorkCompletion, closedListAndUnplannedTasks);
        }

        /// <summary>
        /// The chart title follows the flag: time usage when true, completed-task count when false.
        /// The status checks run in order. An empty list shows no picture and "Notasksdefined".
        /// Every task completed shows the check icon. Anything else shows the hourglass. Examples:
        /// 0 of 0 is no tasks, 5 of 5 is completed, 3 of 5 is in progress.
        /// </summary>
        public void InitGraphAndStatusTasksWidget(Boolean showTimeWorkCompletion, IList closedListAndUnplannedTasks)
        {
            _TimeUsageLayoutControlGroup.Text = showTimeWorkCompletion ? LocalizeFromForm("TimeUsageChart") : LocalizeFromForm("TasksComplete");
            ClosedTasksPieChart pieChart = new ClosedTasksPieChart(_ClosedListTasksChartControl, showTimeWorkCompletion);
            pieChart.DrawChart(closedListAndUnplannedTasks);
            // Builds text such as "3 of 5", with the translated "of" placed between the completed
            // count and the total.
            _TasksCompletedLabel.Text = string.Format("{0} " + Translate("of") + " {1}", pieChart.TaskCompletedCount, closedListAndUnplannedTasks.Count);
            if (closedListAndUnplannedTasks.Count == 0)
            {
                _OverallStatusIncompletePicture.Image = null;
                _TasksStatusLabel.Text = Translate("Notasksdefined");
                return;
            }
            if (pieChart.TaskCompletedCount > 0 && pieChart.TaskCompletedCount.Equals(closedListAndUnplannedTasks.Count))
            {
                _OverallStatusIncompletePicture.Image = Properties.Resources.glossy_orange_check;
                _TasksStatusLabel.Text = Translate("Completed");
                return;
            }
            _OverallStatusIncompletePicture.Image = Properties.Resources.glossy_blue_hourglass;
            _TasksStatusLabel.Text = Translate("Inprogress");
        }

        public void UpdateTimeLabels(int sumOfTasksMinutes)
        {
            // Remaining time = _AvailableMinutes - sum. For example, 480 available and 300 planned
            // gives 180. Planning more than is available makes the input negative.
            _SumAllTasksValueLabel.Text = DateTimeUtils.GetTimeFromMinutes(sumOfTasksMinutes);
            _RemainingTimeValueLabel.Text = DateTimeUtils.GetTimeFromMinutes(_AvailableMinutes - sumOfTasksMinutes);
        }

        public void InitTodayUrgentListTasksGrid(DataTable todayUrgentTasksDataTable)
        {
            if (_TodayUrgentListTasksBuilder == null)
            {
                // The urgent grid's builder uses the shorter constructor, without the form and
                // without a many-to-one data source map. Its columns are designed only once.
                _TodayUrgentListTasksBuilder = new TasksGridColumnsBuilder(typeof(TodayUrgentTaskSummary), _UnplannedTasksGridView, _UnplannedTasksGridControl, true);
                _TodayUrgentListTasksBuilder.DesignColumns();
            }
            _UnplannedTasksGridView.BeginDataUpdate();
            _UnplannedTasksGridControl.DataSource = todayUrgentTasksDataTable;
            _UnplannedTasksGridView.EndDataUpdate();

            _UnplannedTasksGridView.BeginUpdate();
            // Same strikeout rule as the today grid. Rows with IsCompleted true are struck out,
            // and the old conditions are cleared first so they do not stack.
            StyleFormatCondition formatCondition = new DevExpress.XtraGrid.StyleFormatCondition(DevExpress.XtraGrid.FormatConditionEnum.Equal, _UnplannedTasksGridView.Columns["IsCompleted"], null, true);
            formatCondition.ApplyToRow = true;
            formatCondition.Appearance.Font = new Font(_UnplannedTasksGridView.Appearance.Row.Font, FontStyle.Strikeout);
            _UnplannedTasksGridView.FormatConditions.Clear();
            _UnplannedTasksGridView.FormatConditions.Add(formatCondition);
            _UnplannedTasksGridView.EndUpdate();
        }

        /// <summary>
        /// Columns are designed on the first call only. Unlike the today and urgent grids, no
        /// strikeout condition is added to the tomorrow grid.
        /// </summary>
        public void InitTomorrowTasksGrid(DataTable tomorrowTasksDataTable, Boolean redesignColumns, IDictionary<string, IList> manyToOneDataSourcesMap)
        {
            if (_TomorrowBuilder == null)
            {
                _TomorrowBuilder = new TasksGridColumnsBuilder(this, typeof(TomorrowTaskSummary), _TomorrowTasksGridView, _TomorrowTasksGridControl, false, manyToOneDataSourcesMap);
                _TomorrowBuilder.DesignColumns();
            }

            _TomorrowTasksGridView.BeginDataUpdate();
            _TomorrowTasksGridControl.DataSource = tomorrowTasksDataTable;
            _TomorrowTasksGridView.EndDataUpdate();
        }

        public void InitBacklogTasksGrid(DataTable backlogTasksDataTable)
        {
            if (_BacklogBuilder == null)
            {
                // The backlog uses the plain GridColumnsBuilder rather than
                // TasksGridColumnsBuilder. Its columns are also designed once.
                _BacklogBuilder = new GridColumnsBuilder(typeof(BacklogTaskSummary), _BacklogTasksGridView, _BacklogTasksGridControl, false);
                _BacklogBuilder.DesignColumns();
            }

            _BacklogTasksGridView.BeginDataUpdate();
            _BacklogTasksGridControl.DataSource = backlogTasksDataTable;
            _BacklogTasksGridView.EndDataUpdate();
        }

        /// <summary>
        /// Passes the removal choice from the recurrence dialog, including whether future tasks are
        /// deleted, to HandleRemoveInfo under a splash. DitExceptionEventHandler accepts these
        /// extra arguments.
        /// </summary>
        public void OnRemoveRecurrence(RecurrenceInfo recurrenceInfo, string description, Boolean deleteTasksInTheFuture)
        {
            DitExceptionEventHandler.RunWithSplash(HandleRemoveInfo, recurrenceInfo, description, deleteTasksInTheFuture);
        }

        private void OnEditRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            // The edit dialog's confirm carries the changed pattern, description and duration,
            // which go to HandleEdittedInfo.
            DitExceptionEventHandler.RunWithSplash(HandleEdittedInfo, recurrenceInfo, description, duration);
        }

        private void OnAddRecurrenceRaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            // The add dialog's confirm carries the new pattern, description and duration, which go
            // to HandleNewInfo.
            DitExceptionEventHandler.RunWithSplash(HandleNewInfo, recurrenceInfo, description, duration);
        }

        #endregion view contract classes

        #region grid context menu

        private void OnTodayTaskCurrentInitiativeClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.RunWithSplash(HandleCurrentInitiativeClick, sender, e);
        }

        private void OnTomorrowTaskCurrentInitiativeClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.RunWithSplash(HandleTomorrowTaskCurrentInitiativeClick, sender, e);
        }

        private void OnDeleteUnplannedTask(object sender, EventArgs e)
        {
            // The four delete handlers differ only in which grid view and control they pass to
            // AskToDelete.
            AskToDelete(_UnplannedTasksGridView, _UnplannedTasksGridControl);
        }

        private void OnDeleteTodayTask(object sender, EventArgs e)
        {
            AskToDelete(_TodayTasksGridView, _TodayTasksGridControl);
        }

        private void OnDeleteTomorrowTask(object sender, EventArgs e)
        {
            AskToDelete(_TomorrowTasksGridView, _TomorrowTasksGridControl);
        }

        private void OnTodayTaskRecurrenceClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(OpenTodayRecurrenceForm, sender, e);
        }

        private void OnTomorrowTaskRecurrenceClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(OpenTomorrowRecurrenceForm, sender, e);
        }

        public void OnRemoveTommorowsRecurrence(RecurrenceInfo recurrenceInfo, string description, Boolean deleteTasksInTheFuture)
        {
            // Counterpart of OnRemoveRecurrence for a pattern opened from the tomorrow grid. It
            // routes to HandleTomorrowsRemoveInfo.
            DitExceptionEventHandler.RunWithSplash(HandleTomorrowsRemoveInfo, recurrenceInfo, description, deleteTasksInTheFuture);
        }

        public void LoadDataAfterRemoveRecurrence()
        {
            _Presenter.LoadDataAfterRemoveRecurrence();
        }

        /// <summary>
        /// The pattern starts on the date currently selected in the planner and has no end date.
        /// The dialog is modal, and a confirm goes to OnAddRecurrenceRaiseConfirm.
        /// </summary>
        public void OpenAddActionRecurrenceForm(Appointment recurrencePattern)
        {
            AppointmentFormControllerBase controller = new AppointmentFormController(_SchedulerControl, recurrencePattern);
            var date = GetSelectedDate();
            // Start, End and Range are set in this order. For a selected day D, Start is D and End
            // is D plus one day, and then Range is switched to NoEndDate.
            recurrencePattern.RecurrenceInfo.Start = date;
            recurrencePattern.RecurrenceInfo.End = date.AddDays(1); // http://supportcenter.devexpress.com/ticket/details/t92007
            recurrencePattern.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
            ActionRecurrenceForm form = new ActionRecurrenceForm(recurrencePattern, FirstDayOfWeek.System, controller, date);
            form.OnRaiseConfirm += OnAddRecurrenceRaiseConfirm;
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// The removal handler comes from the caller, so the dialog itself does not decide which
        /// removal routine runs. Confirmed edits always go to OnEditRecurrenceRaiseConfirm.
        /// </summary>
        public void OpenEditActionRecurrenceForm(Appointment recurrencePattern, ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate raiseConfirmMethod)
        {
            AppointmentFormControllerBase controller = new AppointmentFormController(_SchedulerControl, recurrencePattern);
            ActionRecurrenceForm form = new ActionRecurrenceForm(recurrencePattern, FirstDayOfWeek.System, controller, GetSelectedDate());
            form.OnRaiseConfirm += OnEditRecurrenceRaiseConfirm;
            form.RaiseRemoveRecurrence += raiseConfirmMethod;
            form.ShowDialog();
            form.Dispose();
        }

        private void OnDeleteBacklogTask(object sender, EventArgs e)
        {
            AskToDelete(_BacklogTasksGridView, _BacklogTasksGridControl);
        }

        #endregion grid context menu

        private void OnRepetitiveTasksClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(RaiseRecurrencePatternGridForm, sender, e);
        }

        private void OnOptionsClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(OpenUserOptionsForm, sender, e);
        }

        public void SetChartColorTheme()
        {
            // Applies the palette name stored in user settings to the completion chart.
            _ClosedListTasksChartControl.PaletteName = _UserSettings.GetChartColorTheme();
        }

        public void OpenOptionsForm()
        {
            // Passes the chart's own palette names to the settings form, which can then offer them
            // as choices. The form is modal.
            UserSettingsForm form = new UserSettingsForm(this, _ClosedListTasksChartControl.GetPaletteNames().ToArray());
            form.RaiseUserSettingsSaved += OnUserSettingsSaved;
            form.ShowDialog();
        }

        private void OnUserSettingsSaved(object sender, EventArgs e)
        {
            // Both the settings form and the wizard send their saved event here, so both paths end
            // in SaveSettings.
            ExceptionEventHandler.RunWithSplash(SaveSettings, sender, e);
        }

        public void OpenRecurrencePatternsGridForm()
        {
            // Opens the modal list of recurrence patterns, working with the scheduler control and
            // both scheduler storages.
            RecurrencePatternGridForm recurrencePatternGridForm = new RecurrencePatternGridForm(_SchedulerControl, _DitSchedulerStorage, _OutlookSchedulerStorage, this);
            recurrencePatternGridForm.ShowDialog();
        }

        /// <summary>
        /// The order matters. CloseEditor commits the cell being edited into the DataTable, Resort
        /// then reads the committed values, and RefreshDataSource redraws.
        /// </summary>
        public void RefreshTodayTasksDataSource()
        {
            _TodayTasksGridView.CloseEditor();
            Resort();
            _TodayTasksGridControl.RefreshDataSource();
        }

        /// <summary>
        /// Converts the table's rows to ClosedListTaskSummary objects and sorts them with
        /// TaskSummary.Sort. It then clears the rows and refills the same DataTable instance, so
        /// the grid stays bound to it. It requires the DataSource to be a DataTable, as set in
        /// InitClosedListTasksGrid.
        /// </summary>
        private void Resort()
        {
            DataTable dataTable = (DataTable)_TodayTasksGridControl.DataSource;
            IList closedListSummarys = new DataRowToPocoConverter(dataTable).ToPocoObjectList<ClosedListTaskSummary>();
            TaskSummary.Sort(closedListSummarys);
            dataTable.Rows.Clear();
            DataTableUtils.GetInstance().FillDataTableWithRows(ref dataTable, closedListSummarys);
        }

        /// <summary>
        /// Tomorrow's grid commits the pending edit and redraws, but it is not re-sorted like
        /// today's grid.
        /// </summary>
        public void RefreshTomorrowTasksDataSource()
        {
            _TomorrowTasksGridView.CloseEditor();
            _TomorrowTasksGridControl.RefreshDataSource();
            _TomorrowTasksGridControl.Refresh();
        }

        private void OnUserSettingsWizardButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // The wizard is modeless. When the user saves, it shares the saved handler with the
            // settings form.
            UserSettingsWizard wizard = new UserSettingsWizard(this);
            wizard.RaiseUserSettingsSaved += OnUserSettingsSaved;
            wizard.Show();
        }

        /// <summary>
        /// Shift combinations are passed through untouched. Plain Enter commits the cell and the
        /// row and then moves focus itself. Ctrl+Alt with a letter runs the same action as the
        /// matching context-menu item of the grid that sent the key. Keys that match none of these
        /// fall through to the grid's default handling.
        /// </summary>
        void OnProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                // The sender must be a GridControl. FocusedView is used so that the view that
                // currently has focus is the one updated.
                ColumnView currentView = (ColumnView)((GridControl)sender).FocusedView;
                // The handle is captured before UpdateCurrentRow, because saving the new-item row
                // turns it into an ordinary row.
                int rowHandle = currentView.FocusedRowHandle;
                currentView.CloseEditor();
                currentView.UpdateCurrentRow();
                // After entering a new row, focus returns to the new-item row's first visible
                // column, so the next task can be typed straight away. On an existing row, Enter
                // moves down one row.
                if (rowHandle == GridControl.NewItemRowHandle)
                {
                    currentView.FocusedRowHandle = GridControl.NewItemRowHandle;
                    currentView.FocusedColumn = currentView.VisibleColumns[0];
                }
                else
                {
                    currentView.FocusedRowHandle = currentView.FocusedRowHandle + 1;
                }
                // Marking the key handled stops the grid from also applying its own Enter
                // behaviour.
                e.Handled = true;
                return;
            }
            if (e.Control && e.Alt)
            {
                if (sender == _TodayTasksGridControl)
                {
                    if (e.KeyCode == Keys.T)
                    {
                        OnStartTodayTaskTimerClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.G)
                    {
                        OnAddTaskToGemini(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.R)
                    {
                        OnTodayTaskRecurrenceClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.E)
                    {
                        OnEmailTodayTaskToolStripMenuItemClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.I)
                    {
                        OnTodayTaskCurrentInitiativeClick(null, null);
                        return;
                    }
                }
                else if (sender == _TomorrowTasksGridControl)
                {
                    if (e.KeyCode == Keys.G)
                    {
                        OnAddTomorrowTaskToGeminiClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.R)
                    {
                        OnTomorrowTaskRecurrenceClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.E)
                    {
                        OnEmailTomorrowTaskToolStripMenuItemClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.I)
                    {
                        OnTomorrowTaskCurrentInitiativeClick(null, null);
                        return;
                    }
                }
                else if (sender == _UnplannedTasksGridControl)
                {
                    // Urgent grid: T timer, G Gemini, E email. It has no recurrence or initiative
                    // shortcut.
                    if (e.KeyCode == Keys.T)
                    {
                        OnStartUnplannedTaskTimerClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.G)
                    {
                        OnAddUnplannedTaskToGeminiClick(null, null);
                        return;
                    }
                    if (e.KeyCode == Keys.E)
                    {
                        OnEmailUrgentTaskToolStripMenuItemClick(null, null);
                        return;
                    }
                }
                else if (sender == _BacklogTasksGridControl)
                {
                    // Backlog grid: only G, which sends the task to Gemini.
                    if (e.KeyCode == Keys.G)
                    {
                        OnAddBacklogTaskToGeminiClick(null, null);
                        return;
                    }
                }

            }
        }

        void HandleLinkText()
        {
            int[] rows = _TodayTasksGridView.GetSelectedRows();
            // Acts only when the first selected row differs from the one stored last time, so
            // reselecting the same row does not reopen its links.
            if (rows.Length > 0 && _PreviousRowsRowHandle != rows[0])
            {
                _PreviousRowsRowHandle = rows[0];
                DataRowView dataRowView = ((DataRowView)_TodayTasksGridView.GetRow(_SelectedRowsRowHandle));
                // The row is converted to a ClosedListTaskSummary so that its Description can be
                // read.
                DataRowToPocoConverter converter = new DataRowToPocoConverter((DataTable)_TodayTasksGridControl.DataSource);
                ClosedListTaskSummary closedTaskSummary = converter.ToPocoObject<ClosedListTaskSummary>(dataRowView);
                string description = closedTaskSummary.Description;
                HandleHyperlinks(description);
            }
        }

        /// <summary>
        /// StringUtils.MakeLink returns the links found in the text. With none, nothing happens.
        /// With exactly one, it is opened through the shell, so the system's default handler runs.
        /// With several, a HyperlinksForm placed using the mouse position lets the user pick one.
        /// </summary>
        void HandleHyperlinks(string description)
        {
            List<string> result = StringUtils.MakeLink(description);
            if (result.Count == 0)
            {
                return;
            }
            if (result.Count == 1)
            {
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo { UseShellExecute = true, FileName = result[0], Arguments = result[0] };
                process.Start();
            }
            else
            {
                Point mousePosition = _TodayTasksGridView.GridControl.PointToClient(Control.MousePosition);
                HyperlinksForm form = new HyperlinksForm(result);
                form.Location = new Point(mousePosition.X, mousePosition.Y);
                form.Show();
            }
        }

        void OnWorkingDayFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // The layout is saved on every close, including a close started by Application.Exit.
            _LayoutManager.SaveLayoutToXml();
        }

        public void LoadDataAfterAddRecurrence()
        {
            _Presenter.LoadDataAfterAddRecurrence();
        }

        void OnLicenseButtonItemClick(object sender, ItemClickEventArgs e)
        {
            OpenActivationForm();
        }

        private void OpenActivationForm()
        {
            // Activation is handled by the application object, not by this form.
            _DallaNexApplication.OpenActivationForm();
        }

        private void OnAddTaskToGemini(object sender, EventArgs e)
        {
            // A new controller is built for each request around the grid's view and control. The
            // type argument names the summary type of that grid's rows.
            GeminiController controller = new GeminiController(TodayTasksGridView, _TodayTasksGridControl);
            ExceptionEventHandler.Run(controller.OpenAddGeminiTask<ClosedListTaskSummary>);
            // SendWait sends an Up-arrow keystroke to the active window and waits until it has
            // been processed, after the Gemini call returns.
            SendKeys.SendWait("{UP}");
        }

        private void OnAddBacklogTaskToGeminiClick(object sender, EventArgs e)
        {
            // Backlog variant: rows are BacklogTaskSummary, followed by the same Up-arrow
            // keystroke.
            GeminiController controller = new GeminiController(_BacklogTasksGridView, _BacklogTasksGridControl);
            ExceptionEventHandler.Run(controller.OpenAddGeminiTask<BacklogTaskSummary>);
            SendKeys.SendWait("{UP}");
        }

        private void OnAddTomorrowTaskToGeminiClick(object sender, EventArgs e)
        {
            // Tomorrow variant: rows are TomorrowTaskSummary.
            GeminiController controller = new GeminiController(TomorrowTasksGridView, _TomorrowTasksGridControl);
            ExceptionEventHandler.Run(controller.OpenAddGeminiTask<TomorrowTaskSummary>);
            SendKeys.SendWait("{UP}");
        }

        private void OnAddUnplannedTaskToGeminiClick(object sender, EventArgs e)
        {
            // Urgent-grid variant: rows are TodayUrgentTaskSummary.
            GeminiController controller = new GeminiController(_UnplannedTasksGridView, _UnplannedTasksGridControl);
            ExceptionEventHandler.Run(controller.OpenAddGeminiTask<TodayUrgentTaskSummary>);
            SendKeys.SendWait("{UP}");
        }
    }
}
