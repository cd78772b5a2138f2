/*
 * Handles the main window's commands for the daily task lists. Each ribbon, menu or key event is
 * passed to a report, an export form, the presenter, the timer manager, the layout manager or
 * another helper held in a field. Most of these calls run inside ExceptionEventHandler, so a
 * failure is reported instead of escaping the event handler. The selected date comes from
 * GetSelectedDate or the date navigator and drives the day, group and summary reports. Window
 * state is tracked twice: OnLayout records it for Activate, and OnFormResize keeps the last
 * non-minimized state, which CreateWorkingDayLayout falls back to. The public methods let outside
 * code push timer, search and list-status state back into the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraScheduler;
using DevExpress.XtraSpellChecker;
using DallaNex.Client.Android;
using DallaNex.Client.Android.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.GridColumnBuilders;
using DallaNex.Client.Controls.Layouts;
using DallaNex.Client.Controls.Reports;
using DallaNex.Client.Controls.Wizards;
using DallaNex.Client.Presenters;
using DallaNex.Client.Properties;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Common.Printing;
using NConstruct.Client.Controls.Dx.Core.Forms;
using DevExpress.XtraBars.Ribbon;
using StructureMap;
using DevExpress.XtraEditors.Controls;

namespace DallaNex.Client.Controls.Forms
{
	public partial class WorkingDayForm : NcDxRibbonForm, ISimpleMainForm
	{
        /// <summary>
        /// Rewritten on every layout pass, so it follows WindowState closely; Activate reads it to
        /// choose between maximized and normal when restoring.
        /// </summary>
        public FormWindowState PreviouseWindowState { get; private set; }
	    /// <summary>
	    /// Gives other classes read-only access to the _OldDate field.
	    /// </summary>
	    public DateTime OldDate { get { return _OldDate; } }

		/// <summary>
		/// The three period reports differ only in the period type. They take the navigator's date
		/// directly, and a failure while building the report is caught by
		/// ExceptionEventHandler.Run.
		/// </summary>
		private void OnMonthlyReportClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.Run(() => TasksSummaryReport.OpenReport(_DateNavigator.DateTime, DitEnums.TimePeriodTypes.Monthly));
		}

		private void OnWeeklyReportClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.Run(() => TasksSummaryReport.OpenReport(_DateNavigator.DateTime, DitEnums.TimePeriodTypes.Weekly));
		}

		private void OnAnnualReportClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.Run(() => TasksSummaryReport.OpenReport(_DateNavigator.DateTime, DitEnums.TimePeriodTypes.Annual));
		}

		/// <summary>
		/// Sets the status label, group caption and lock image together so the three always agree.
		/// The behaviour label is refreshed from user settings on every call, so a changed
		/// strictness setting shows up even when isClosed has not changed.
		/// </summary>
		public void UpdateClosedListStatus(bool isClosed)
		{
		    if (isClosed)
		    {
                _WillDoListStatusLabel.Text = Translate("Closed");
				_WillDoListGroupControl.Text = Translate("ClosedListClosed");
                _WillDoListStatusPicture.Image = Resources.glossy_orange_locked;
            }
            else
            {
                _WillDoListStatusLabel.Text = Translate("Open");
				_WillDoListGroupControl.Text = Translate("ClosedListOpen");
                _WillDoListStatusPicture.Image = Resources.glossy_blue_unlocked;
            }

		    // This caption depends only on the strictness setting, not on isClosed, so an open
		    // list still shows whether closing it would be strict.
		    _ClosedListBehaviourLabel.Text = _UserSettings.IsStrictClosedList() ? Translate("Strictlyclosed") : Translate("Changesallowed");
		}

        /// <summary>
        /// Uses the static Show helper, while the other export handlers build a GridViewExportForm
        /// and call ShowDialog themselves.
        /// </summary>
        private void OnTodayExportClick(object sender, EventArgs e)
        {
            GridViewExportForm.Show(_TodayTasksGridView, Translate("TodayTasks"));
        }

		private void OnTodayPrintClick(object sender, EventArgs e)
	    {
	        WorkingDayReport.ShowPreview(GetSelectedDate());
	    }
		
		/// <summary>
		/// Tomorrow is derived from the selected date, not from the clock, so with the 10th
		/// selected the preview shows the 11th's tasks.
		/// </summary>
		private void OnPrintTomorrowTasksClick(object sender, EventArgs e)
		{
			WorkingDayReport.ShowPreview(GetSelectedDate().AddDays(1));
		}
		
		private void OnExportTomorrowTasksClick(object sender, EventArgs e)
		{
			GridViewExportForm exportForm = new GridViewExportForm(_TomorrowTasksGridView, Translate("TomorrowTasks"));
			exportForm.ShowDialog();
			exportForm.Dispose();
		}

		/// <summary>
		/// The backlog has no day, so the grid control itself is printed, on the paper kind from
		/// user settings, instead of through a WorkingDayReport.
		/// </summary>
		private void OnPrintBacklogTasksClick(object sender, EventArgs e)
		{
		    ExceptionEventHandler.Run(() => PrintHelper.ShowPreview(_BacklogTasksGridView.GridControl, _UserSettings.GetPaperKind()));
		}

		private void OnExportBacklogTasksClick(object sender, EventArgs e)
		{
			GridViewExportForm exportForm = new GridViewExportForm(_BacklogTasksGridView, Translate("BacklogTasks"));
			exportForm.ShowDialog();
			exportForm.Dispose();
		}

		/// <summary>
		/// Builds the same day report for the selected date as the main print preview does.
		/// </summary>
		private void OnPrintUnplannedTasksClick(object sender, EventArgs e)
		{
			ExceptionEventHandler.Run(() =>
                                          {
                                              var report = new WorkingDayReport(GetSelectedDate());
                                              report.ShowPreview();
                                          });
		}

		private void OnExportUnplannedTasksClick(object sender, EventArgs e)
		{
			GridViewExportForm exportForm = new GridViewExportForm(_UnplannedTasksGridView, "Urgent tasks");
			exportForm.ShowDialog();
			exportForm.Dispose();
		}

		private void OnSynchronizeWithOutlookClick(object sender, ItemClickEventArgs e)
		{
			_OutlookManager.StartSynchronizingWithOutlook();
		}

		/// <summary>
		/// Toggles rather than sets, so a second click on the same menu item hides the auto-filter
		/// row again; each grid keeps its own flag.
		/// </summary>
		private static void ChangeAutofilterRowVisibility(GridView view)
		{			
			view.OptionsView.ShowAutoFilterRow = !view.OptionsView.ShowAutoFilterRow;
		}

		private void OnFilterRowBacklogMenuItemClick(object sender, EventArgs e)
		{
			ChangeAutofilterRowVisibility(_BacklogTasksGridView);	
		}

		private void OnFilterRowTodayMenuItemClick(object sender, EventArgs e)
		{
			ChangeAutofilterRowVisibility(_TodayTasksGridView);
		}

		private void OnFilterRowTomorrowMenuItemClick(object sender, EventArgs e)
		{
			ChangeAutofilterRowVisibility(_TomorrowTasksGridView);
		}

		private void OnFilterRowUnplannedMenuItemClick(object sender, EventArgs e)
		{
			ChangeAutofilterRowVisibility(_UnplannedTasksGridView);
		}

		private void OnAboutButtonItemClick(object sender, ItemClickEventArgs e)
		{
			AboutForm form = new AboutForm();
			form.ShowDialog();
		}

		private void OnGettingStartedButtonItemClick(object sender, ItemClickEventArgs e)
		{
			_GettingStartedDockPanel.Show();
		}

		private void OnHowToButtonItemClick(object sender, ItemClickEventArgs e)
		{
			_HowToDockPanel.Show();
		}

		private void OnHelpButtonItemClick(object sender, ItemClickEventArgs e)
		{
			_HelpDockPanel.Show();
		}

		/// <summary>
		/// A minimized window is hidden to the tray only when the user setting asks for it;
		/// otherwise it stays an ordinary minimized window. While the tray icon shows, the window
		/// is being restored from the tray (Show raises Resize while still minimized under Mono),
		/// so it is not hidden again.
		/// </summary>
		private void OnFormResize(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				if (_UserSettings.MinimizeAppToSystemTray() && !_DitAppNotifyIcon.Visible)
				{
					Hide();
					_DitAppNotifyIcon.Visible = true;
				}
			}
            else
            {
                // Remembers the last non-minimized state so CreateWorkingDayLayout can avoid
                // saving Minimized as the layout.
                _LastFormWindowState = WindowState;
            }
		}

		/// <summary>
		/// The tray icon always restores to Normal, even if the window was maximized before hiding;
		/// Activate(true) is the path that keeps maximized.
		/// </summary>
		private void OnAppNotifyIconClick(object sender, EventArgs e)
		{
			Show();
			WindowState = FormWindowState.Normal;
			_DitAppNotifyIcon.Visible = false;
		}

		/// <summary>
		/// The base layout runs first, then the current state is copied for Activate to use later.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			PreviouseWindowState = WindowState;
		}

		/// <summary>
		/// Show comes first so a window hidden to the tray becomes visible. Then the state is
		/// restored, and the parameterless Activate brings the window forward. The tray icon is
		/// hidden last because the window is back.
		/// </summary>
		public void Activate(bool restoreIfMinimized)
		{
			Show();
			if (restoreIfMinimized)
			{
				// Any state other than maximized, minimized included, maps to Normal, so a
				// restored window is never left minimized.
				WindowState = PreviouseWindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
			}
			Activate();
			_DitAppNotifyIcon.Visible = false;
			
		}

		private void OnResetLayoutButtonItemClick(object sender, ItemClickEventArgs e)
		{
			_LayoutManager.RestoreDefaultLayoutFromXml();
		}

        /// <summary>
        /// The Delete key reuses the context-menu delete handler and passes null for sender and
        /// args, so the delete handlers must not read either.
        /// </summary>
        private void OnTodayTasksGridControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteTodayTask(null, null);
            }
        }

        private void OnUnplannedTasksGridControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteUnplannedTask(null, null);
            }
        }

        private void OnBacklogTasksGridControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteBacklogTask(null, null);
            }
        }

        private void OnTomorrowTasksGridControlKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteTomorrowTask(null, null);
            }
        }

		/// <summary>
		/// Steps one calendar day by resetting the navigator's date. AddDays handles month and year
		/// edges, so the 1st of March becomes the last day of February.
		/// </summary>
		private void OnPreviousDayButtonItemClick(object sender, ItemClickEventArgs e)
		{
			DateNavigatorDate = _DateNavigator.DateTime.AddDays(-1);
		}

		private void OnNextDayButtonItemClick(object sender, ItemClickEventArgs e)
		{
			DateNavigatorDate = _DateNavigator.DateTime.AddDays(1);
		}

		private void OnPoweredByNConstructStaticItemClick(object sender, ItemClickEventArgs e)
		{
			// Opens the library's website with the default handler while the splash is shown.
			ExceptionEventHandler.RunWithSplash(() =>
			                                    	{
			                                    		Process.Start("http://www.nconstruct.com/");
			                                    	});
		}

		/// <summary>
		/// Preview only; nothing reaches a printer unless the user prints from the preview.
		/// </summary>
		private void OnPrintPreviewButtonItemClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.RunWithSplash(() =>
			                                    	{
			                                    		WorkingDayReport report = new WorkingDayReport(GetSelectedDate());
			                                    		report.ShowPreview();
			                                    	});
		}

		/// <summary>
		/// PrintDialog is called after ShowPreview on the same report object, so both use the same
		/// selected date.
		/// </summary>
		private void OnPrintButtonItemClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.Run(() =>
			                          {
			                          	WorkingDayReport report = new WorkingDayReport(GetSelectedDate());
			                          	report.ShowPreview();
			                          	report.PrintDialog();
			                          });
		}

		/// <summary>
		/// Print sends the report straight to the printer, with no preview and no dialog; the
		/// splash covers the wait.
		/// </summary>
		private void OnPrintQuickButtonItemClick(object sender, ItemClickEventArgs e)
		{
			ExceptionEventHandler.RunWithSplash(() =>
			{
				WorkingDayReport report = new WorkingDayReport(GetSelectedDate());
				report.Print();
			});
		}

		/// <summary>
		/// Reads the Description cell of the focused row in the given grid. It passes the
		/// formatter's result to Process.Start, so the shell opens that string with its registered
		/// handler.
		/// </summary>
		private static void SendDitEmail(GridView gridView)
		{
			ExceptionEventHandler.RunWithSplash(Translate("Processing"), () =>
			                                                             	{
			                                                             		TasksEmailFormatter formatter = new TasksEmailFormatter();
			                                                             		string description =
			                                                             			gridView.GetFocusedRowCellValue("Description").ToString();
			                                                             		Process.Start(formatter.Format(description));
			                                                             	});
		}

		private void OnEmailTodayTaskToolStripMenuItemClick(object sender, EventArgs e)
		{
			SendDitEmail(_TodayTasksGridView);
		}

		private void OnEmailTomorrowTaskToolStripMenuItemClick(object sender, EventArgs e)
		{
			SendDitEmail(_TomorrowTasksGridView);
		}

		private void OnEmailUrgentTaskToolStripMenuItemClick(object sender, EventArgs e)
		{
			SendDitEmail(_UnplannedTasksGridView);
		}

		/// <summary>
		/// The folder dialog is handed to the schema manager so it can ask where to place the
		/// backup.
		/// </summary>
		private void OnCreateBackupClick(object sender, ItemClickEventArgs e)
		{
			_DbSchemaManager.CreateBackup(_FolderBrowserDialog);
		}

		/// <summary>
		/// The event is forwarded unchanged, sender and args included, to the timer manager's
		/// handler of the same name.
		/// </summary>
		private void OnStartTodayTaskTimerClick(object sender, EventArgs e)
		{
			_TaskTimerManager.OnStartTodayTaskTimerClick(sender, e);
		}

		private void OnStartUnplannedTaskTimerClick(object sender, EventArgs e)
		{
			_TaskTimerManager.OnStartUnplannedTaskTimerClick(sender, e);
		}

		/// <summary>
		/// A double-click on the gauge stops the timer, the same call as the reset command.
		/// </summary>
		private void OnTaskTimerGaugeControlDoubleClick(object sender, EventArgs e)
		{
			_TaskTimerManager.StopTaskTimer();
		}

		/// <summary>
		/// When minimized, the window is first returned to its last non-minimized state, so the
		/// saved size, location and state describe a visible window. For example, minimizing after
		/// maximizing saves Maximized. This also changes the live window.
		/// </summary>
		public WorkingDayLayout CreateWorkingDayLayout()
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = _LastFormWindowState;
			}
			return new WorkingDayLayout
			       	{
			       		FormSize = Size,
			       		WindowState = WindowState,
			       		SplitterPosition = _TasksSplitContainerControl.SplitterPosition,
			       		LocationX = Location.X,
			       		LocationY = Location.Y
			       	};
		}

		/// <summary>
		/// Only the move-selected command is disabled for a closed list; no other command is
		/// changed here.
		/// </summary>
		public void NotifyToolbarOfListStatus(bool isListClosed)
		{
			_MoveSelectedTasksToolStripMenuItem.Enabled = !isListClosed;
		}

        /// <summary>
        /// Binds the results, and TaskSearchGridColumnBuilder decides the grid's columns.
        /// </summary>
        public void SetSearchResultsGrid(IList<TaskSearchResultData> tasksFound)
        {
            _SearchResultsGridControl.SetData<TaskSearchResultData, TaskSearchGridColumnBuilder>(tasksFound);
        }

        /// <summary>
        /// Focuses the row of the result at the given index of the list last set.
        /// </summary>
        public void FocusSearchResult(int index)
        {
            _SearchResultsGridView.FocusedRowHandle = _SearchResultsGridView.GetRowHandle(index);
        }

        /// <summary>
        /// Enter runs the search from the first match and shows the results panel. Handled stops
        /// the key from going further, and other keys pass through untouched.
        /// </summary>
        public void OnSearchTextEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _TextSearchProcessor.FindFirst(_SearchTextEdit.Text);
                _SearchResultsDockPanel.Show();
                e.Handled = true;
            }
        }

        private void OnCustomizeSideBarBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            _SideBarLayoutControl.ShowCustomizationForm();
        }

		/// <summary>
		/// Runs each time a grid cell editor opens. It attaches the spelling menu to that editor
		/// and checks its text, but only while the setting is on.
		/// </summary>
		private void OnGridShownEditor(object sender, EventArgs e)
		{
			if (_UserSettings.IsSpellCheckEnabled())
			{
				_SpellChecker.SetShowSpellCheckMenu(((GridView)sender).ActiveEditor, true);
				_SpellChecker.Check(((GridView)sender).ActiveEditor);
			}
		}

        private void OnResetSideBarLayoutBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            _LayoutManager.ResetSideBarLayoutBar();
        }

        private void OnArchiveClick(object sender, ItemClickEventArgs e)
        {
            _Archivist.ArchiveManually();
        }

        private void OnImportClick(object sender, ItemClickEventArgs e)
        {
            ImportWizard form = new ImportWizard(this);
            form.ShowDialog();
        }

        private void OnAddBreakTask(object sender, EventArgs e)
        {
            _Presenter.AddBreak();
        }

        /// <summary>
        /// Returns the gauge to an idle four-digit zero display and hides the tooltip set by
        /// SetTaskTimerDigitalGaugeTooltip.
        /// </summary>
        public void ResetTaskTimerGauge()
        {
            _TaskTimerDigitalGauge.DigitCount = 4;
            _TaskTimerDigitalGauge.Text = "00:00"; 
            _TaskTimerGaugeControl.ShowToolTips = false;
        }

        /// <summary>
        /// Tooltips are turned on here and turned off again by ResetTaskTimerGauge.
        /// </summary>
        public void SetTaskTimerDigitalGaugeTooltip(string timedTaskDescription)
        {
            _TaskTimerGaugeControl.ShowToolTips = true;
            _TaskTimerDigitalGauge.OptionsToolTip.Tooltip = timedTaskDescription;
        }

        private void OnTasksCompletionGraphClick(object sender, EventArgs e)
        {
            _Presenter.InitTasksGraphAndStatusTasksWidget();
        }

        private void OnTimeUsageGraphClick(object sender, EventArgs e)
        {
            _Presenter.InitTimeGraphAndStatusTasksWidget();
        }

        /// <summary>
        /// Keeps the first selected row handle and the one before it. An empty selection leaves
        /// both unchanged, so selecting row 3 and then row 5 gives previous 3 and selected 5.
        /// </summary>
        private void OnTodayTasksGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int[] selecedRows = _TodayTasksGridView.GetSelectedRows();

            if (selecedRows.Length > 0)
            {
                _PreviousRowsRowHandle = _SelectedRowsRowHandle;
                _SelectedRowsRowHandle = selecedRows[0];
            }
        }

        private void OnWeeklyGroupReportBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            GroupSummaryReport.ShowPreview(GetSelectedDate(), DitEnums.TimePeriodTypes.Weekly);
        }

        /// <summary>
        /// Each command has three menu items, and they are switched together so they always agree.
        /// </summary>
        public void ResumeButtonsEnabled(bool enabled)
        {
            _ResumeUnplannedTaskTimerToolStripMenuItem.Enabled = enabled;
            _ResumeTodayTaskTimerToolStripMenuItem.Enabled = enabled;
            _ResumeTimerToolStripMenuItem.Enabled = enabled;
        }

        public void PauseButtonsEnabled(bool enabled)
        {
            _PauseUnplannedTaskTimerToolStripMenuItem.Enabled = enabled;
            _PauseTodayTaskTimerToolStripMenuItem.Enabled = enabled;
            _PauseTimerToolStripMenuItem.Enabled = enabled;
        }

        /// <summary>
        /// Import runs only when the stored email and PIN both exist and authenticate. If either is
        /// missing or they are rejected, the login form opens, and the import follows once it has
        /// accepted and stored new ones.
        /// </summary>
        private void Import()
        {
            var ditRemote = DitRemote.GetInstance(); 

            string email = ditRemote.UserSetting(DitEnums.UserSettingsKeys.EmailAddress);
            string pin = ditRemote.UserSetting(DitEnums.UserSettingsKeys.AndroidPinCode);

            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(pin))
            {
                OpenAndroidAuthentication(true, null, null);
                return;
            }

            IAndroidImportClient androidImportClient = new AndroidImportClient();
            bool isAuthenticated = androidImportClient.Authentication(email, pin);

            if (!isAuthenticated)
            {
                OpenAndroidAuthentication(true, null, null);
                return;
            }

            // The importer is resolved from the container for each import and is kept in the
            // field.
            _AndroidImporter = ObjectFactory.GetInstance<IAndroidTaskImporter>(This());
            _AndroidImporter.Import(email, pin);
        }

        /// <summary>
        /// Import follows the dialog only when checkAuthentication is true and the login form
        /// reports success. Empty email or PIN arguments are then read from user settings, where
        /// the login form stored the ones it accepted, and non-empty ones are kept.
        /// </summary>
        private void OpenAndroidAuthentication(bool checkAuthentication, string email, string pin)
        {
            var loginForm = new LoginForm(Resources.login);
            loginForm.ShowDialog();

            if (checkAuthentication && loginForm.IsAutheticated())
            {
                _AndroidImporter = ObjectFactory.GetInstance<IAndroidTaskImporter>(This());

                var ditRemote = DitRemote.GetInstance(); 

                email = string.IsNullOrEmpty(email)
                        ? ditRemote.UserSetting(DitEnums.UserSettingsKeys.EmailAddress)
                        : email;
                pin = string.IsNullOrEmpty(pin)
                        ? ditRemote.UserSetting(DitEnums.UserSettingsKeys.AndroidPinCode)
                        : pin;
                _AndroidImporter.Import(email, pin);
            }
        }

        private void OnAnnualGroupReportBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            GroupSummaryReport.ShowPreview(GetSelectedDate(), DitEnums.TimePeriodTypes.Annual);
        }

        private void OnMonthlyGroupReportBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            GroupSummaryReport.ShowPreview(GetSelectedDate(), DitEnums.TimePeriodTypes.Monthly);
        }

        /// <summary>
        /// Wrapped in Run so authentication or import errors are reported instead of escaping the
        /// click handler.
        /// </summary>
        private void OnImportFromAndroidClick(object sender, ItemClickEventArgs e)
        {
            ExceptionEventHandler.Run(() => Import());
        }

        private void OnPauseTimerClick(object sender, EventArgs e)
        {
            _TaskTimerManager.Pause();   
        }

        private void OnResumeTimerClick(object sender, EventArgs e)
        {
            _TaskTimerManager.Resume();
        }

        private void OnResetTimerClick(object sender, EventArgs e)
        {
            _TaskTimerManager.StopTaskTimer();
        }

        public void RefreshData()
        {
            // Runs ReloadSelectedDay with this form and empty args while the splash is shown.
            ExceptionEventHandler.RunWithSplash(ReloadSelectedDay, this, EventArgs.Empty);
        }

		#region Rest

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components and is null when none were added, hence
			// the check before disposing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Does the same as OnTodayExportClick: it opens the export form for today's grid.
		/// </summary>
		private void _ExportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			GridViewExportForm.Show(_TodayTasksGridView, Translate("TodayTasks")); 
		}
	}
}
