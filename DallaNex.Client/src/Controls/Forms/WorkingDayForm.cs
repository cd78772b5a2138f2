/*
 * Main planner window that wires the day grids, date navigator, scheduler storages and ribbon to a
 * presenter and helper managers. Construction archives old data, tries an Outlook import, handles
 * uncompleted tasks and prepares the scheduler storages, all before the designer controls exist;
 * the ribbon stays disabled until the first data load finishes. Changing the date on the
 * navigator, or pressing its Today button, reloads the data through one shared handler. Move and
 * copy commands from every grid open a modal dialog, whose refresh event reports back to this
 * form. Imported rows in the tomorrow grid are painted in a configurable colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraScheduler;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Layouts;
using DallaNex.Client.Presenters;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Core.Localization;
using StructureMap;
using StructureMap.Pipeline;
using DateTimeUtils = NConstruct.Server.Data.Core.Utils.DateTimeUtils;

namespace DallaNex.Client.Controls.Forms
{
	public partial class WorkingDayForm : NConstruct.Client.Controls.Dx.Core.Forms.NcDxRibbonForm, ISimpleMainForm
	{
		public event EventHandler CloseList;
		public event EventHandler OnTomorrowTaskRecurrence;
		public event EventHandler OnTodayTaskRecurrence;
		public event EventHandler RaiseOptions;
		public event EventHandler RaiseRepetitiveTasks;
		public event EventHandler OnTodayTaskCurrentInitiative;
		public event EventHandler OnTomorrowTaskCurrentInitiative;
		public event ActionRecurrenceForm.RaiseConfirm AddRecurrenceRaiseConfirm;
		public event ActionRecurrenceForm.RaiseConfirm EditRecurrenceRaiseConfirm;
		public event ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate OnTomorrowRemoveRecurrence;
		public event ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate OnTodayRemoveRecurrence;

		/// <summary>
		/// Row handle of the current drag-and-drop target; -1 means no row is targeted.
		/// </summary>
		private int _DropTargetRowHandle = -1;
		private string _TextToMove = "";		
		/// <summary>
		/// Last date the navigator was loaded for; the date-change handler compares against it so
		/// that picking the same day again does not reload.
		/// </summary>
		private DateTime _OldDate = DateTime.MinValue;
		private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
		private int _SelectedRowsRowHandle = -1;		
		private readonly BackgroundWorker _BackgroundWorker = new BackgroundWorker();
		private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(WorkingDayForm).Name);

		/// <summary>
		/// Parameterless constructor that only builds the designer controls and skips all data,
		/// storage and presenter setup.
		/// </summary>
		public WorkingDayForm()
		{
			InitializeComponent();
			_LastFormWindowState = WindowState;
			_WillDoListGroupControl.Focus();
		}

		/// <summary>
		/// The order matters here: the archive, the Outlook import and the handling of uncompleted
		/// tasks run before any storage or presenter exists. The custom field mappings are added
		/// before the storage is attached to the scheduler control. The ribbon is disabled until
		/// LoadData turns it back on.
		/// </summary>
		public WorkingDayForm(Upgrade.IDitSchemaUpgradeManager dbSchemaManager, IActivationFormHandler dallaNexApplication)
		{
			_DallaNexApplication = dallaNexApplication;
		    // Each manager is resolved from StructureMap with this form passed as its parentWindow
		    // argument (see This).
		    _Archivist = ObjectFactory.GetInstance<IArchivist>(This());
            _Archivist.Archive();
            _OutlookManager = ObjectFactory.GetInstance<IOutlookManager>(This());
            _OutlookManager.TryImport();
            IUncompletedTasksManager uncompletedTasksManager = new UncompletedTasksManager();
            uncompletedTasksManager.HandleUncompletedTasks();            
            InitSchedulerStorage();
			AddCustomFieldMappingsToSchedulleStorage();
			_SchedulerControl.Storage = _DitSchedulerStorage;
			_Presenter = ObjectFactory.GetInstance<IWorkingDayPresenter>(This());
			_DbSchemaManager = dbSchemaManager;
			DevExpress.XtraEditors.Controls.Localizer.Active = new EditorLocalizer();			
			InitializeComponent();
			_LastFormWindowState = WindowState;
			_LayoutManager = new WorkingDayFormLayoutManager(this);
            _LayoutManager.RestoreMainWindowLayoutFromXml();            
			Controls.Add(_SchedulerControl);
			_HomeRibbonPageGroup.Ribbon.Enabled = false;
			Init();
			PreviouseWindowState = WindowState;
			SetGeminiToolbarItems();
			_TextSearchProcessor = ObjectFactory.GetInstance<ITextSearchProcessor>(This());
		    _TaskTimerManager = new TaskTimerManager(this);			
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// While data loads, the today grid is bound to a one-item list of strings, so it shows
			// a single placeholder row.
			_TodayTasksGridControl.DataSource = new List<string> { "Loading data..." };
            LoadData();
            _BackgroundWorker.RunWorkerCompleted += OnBackgroundWorkerRunWorkerCompleted;
		}

		/// <summary>
		/// Shows the splash screen again and reloads the data only when the worker ended without an
		/// error; LoadData stops the splash when it finishes.
		/// </summary>
		protected void OnBackgroundWorkerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                NcSplashScreen.Start();
                LoadData();
            }                        
        }

        private void LoadData()
        {
            _ResourceManager.ApplyLocalizationTo(_CurrentBacklogTasksCountlabel);
            var initData = _Presenter.InitData();
            // The data from InitData is handed on to InitializeParallel, so InitData must run
            // first.
            _Presenter.InitializeParallel(initData);                    
            _DateNavigator.SchedulerControl = _SchedulerControl;
            _DateNavigator.Multiselect = false;
            _DateNavigator.EditDateModified += OnDateNavigatorEditDateModified;
            // The default layout is saved before the user's saved layout is restored, so the
            // default reflects the designer state and not the restored one.
            _LayoutManager.SaveDefaultLayoutToXml();
            _HomeRibbonPageGroup.Ribbon.Enabled = true;
            _LayoutManager.RestoreControlsLayoutFromXml();
            // Grid design corrections run after the XML restore, because the restore would
            // overwrite them.
            GridDesignCorrectionsAfterRestoringXmlDesign();            
            Localize();
            NcSplashScreen.Stop();
        }

		/// <summary>
		/// Builds StructureMap explicit arguments that map the constructor parameter named
		/// parentWindow to this form, so resolved instances receive the form as their owner.
		/// </summary>
		private ExplicitArguments This()
		{
			var args = new Dictionary<string, object> { { "parentWindow", this } };
			return new ExplicitArguments(args);
		}
		
		public IClientUserSettings UserSettings
		{
			get { return _UserSettings; }
		}

		/// <summary>
		/// Copies the Outlook row colour from user settings into the field read by the row-style
		/// handler; a changed setting has no visible effect until this is called.
		/// </summary>
		public void SetOutlookRowColor()
		{
			_OutlookRowColor = _UserSettings.OutlookRowColor();			
		}
		
		/// <summary>
		/// Registers the EntryId and RecurrenceId custom fields, under identical mapping and member
		/// names, on all three scheduler storages so that their appointments carry these two
		/// values.
		/// </summary>
		private void AddCustomFieldMappingsToSchedulleStorage()
		{
			AppointmentCustomFieldMappingCollection ditCustomFieldMappingCollection = _DitSchedulerStorage.Appointments.CustomFieldMappings;
			ditCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.EntryIdFieldName, 
				Server.Common.RecurrenceManager.EntryIdFieldName));
			ditCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.RecurrenceIdFieldName, 
				Server.Common.RecurrenceManager.RecurrenceIdFieldName));

			AppointmentCustomFieldMappingCollection outlookCustomFieldMappingCollection = _OutlookSchedulerStorage.Appointments.CustomFieldMappings;
			outlookCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.EntryIdFieldName,
				Server.Common.RecurrenceManager.EntryIdFieldName));
			outlookCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.RecurrenceIdFieldName,
				Server.Common.RecurrenceManager.RecurrenceIdFieldName));

			AppointmentCustomFieldMappingCollection outlookSynchronizationCustomFieldMappingCollection = _OutlookSynchronizationSchedulerStorage.Appointments.CustomFieldMappings;
			outlookSynchronizationCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.EntryIdFieldName,
				Server.Common.RecurrenceManager.EntryIdFieldName));
			outlookSynchronizationCustomFieldMappingCollection.Add(new AppointmentCustomFieldMapping(Server.Common.RecurrenceManager.RecurrenceIdFieldName,
				Server.Common.RecurrenceManager.RecurrenceIdFieldName));
		}

		private void Init()
		{
			SetChartColorTheme();
			SetHelpStartupPages();

			MainRibbon.SelectedPage = BasicPage;
            // Navigator and scheduler both start on today; _OldDate is then set to the same date,
            // so the first date-change event for today does not reload.
            _DateNavigator.DateTime = DateTime.Today;
            _SchedulerControl.Start = _DateNavigator.DateTime;

            SetFormCaption();

            _AvailableGroupControl.Text = string.Format("{0}, {1}", DateTime.Today.ToString("dddd"), DateTime.Today.ToLongDateString());
			Load += new EventHandler(OnFormLoad);
			DevExpress.UserSkins.OfficeSkins.Register();
			DevExpress.UserSkins.BonusSkins.Register();
			
			defaultLookAndFeel1.LookAndFeel.SkinName = DitRemote.GetInstance().GlobalApppearance();
			// The Today button shares the date-change handler, but its sender is the button, so
			// the handler's second branch runs and always reloads.
			_DateNavigator.TodayButton.Click += OnDateNavigatorEditDateModified;
			_OldDate = _DateNavigator.DateTime.Date;
			_DateNavigator.BoldAppointmentDates = false;
		}

		/// <summary>
		/// Compares the Slovenian entry of the language map with the application's two-letter ISO
		/// language name; any other language gets the default help pages.
		/// </summary>
		private void SetHelpStartupPages()
		{
			if (DitEnums.LanguagesEnumMap[DitEnums.Languages.Slovenian].Equals(NcApplication.GetTwoLetterISOLanguageName))
			{
				_GettingStartedWebBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/sl/help/gettingstarted/";
				_HelpWebBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/sl/help/";
				_HowToBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/sl/help/howto/";
			}
			else
			{
				_GettingStartedWebBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/help/gettingstarted/";
				_HelpWebBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/help/";
				_HowToBrowserControl.StartupPage = "http://www.vendor.example/products/dit/v4/help/howto/";
			}
		}

		public void InitGridsFont()
		{
			// The stored font string is turned into a Font by the standard Font type converter; if
			// the result is not a Font, the `as` cast yields null.
			TypeConverter fontConverter = TypeDescriptor.GetConverter(typeof(Font));

			var tmpTaskFont = fontConverter.ConvertFromString(_UserSettings.GetTaskFont()) as Font;
			// The same Font instance is assigned to all four task grids.
			_TodayTasksGridView.Appearance.Row.Font = tmpTaskFont;
			_TomorrowTasksGridView.Appearance.Row.Font = tmpTaskFont;		
			_BacklogTasksGridView.Appearance.Row.Font = tmpTaskFont;
			_UnplannedTasksGridView.Appearance.Row.Font = tmpTaskFont;
		}

		public void RestoreLayoutFromWorkingDayXml(WorkingDayLayout workingDayLayout)
		{
			Size = workingDayLayout.FormSize;
			var location = new Point(workingDayLayout.LocationX, workingDayLayout.LocationY);
			StartPosition = FormStartPosition.Manual;
			Location = location;
			// Only a stored value of 0 restores Normal; any other value, including 1 (Minimized),
			// restores Maximized.
			WindowState = (int)workingDayLayout.WindowState == 0 ? FormWindowState.Normal : FormWindowState.Maximized;
			_TasksSplitContainerControl.SplitterPosition = workingDayLayout.SplitterPosition;
		}

		public decimal AvailableMinutes
		{
			get
			{
				return _AvailableMinutes;
			}
			set
			{      
				// The label is updated before the backing field is stored, so the displayed time
				// always follows the last value set.
				_AvailableTimeValueLabel.Text = DateTimeUtils.GetTimeFromMinutes(value);
				_AvailableMinutes = value;
			}
		}

		public string SetTaskTimerDigitalGauge
		{
			set
			{
				// The gauge gets one digit per character once colons are removed; for example,
				// "01:23:45" gives 6 digits.
				_TaskTimerDigitalGauge.DigitCount = value.Replace(":", string.Empty).Length;
				_TaskTimerDigitalGauge.Text = value; 
			}
		}

		public int GetAvailableMinutes()
		{
			// The cast truncates toward zero, so 90.7 available minutes returns 90.
			return (int)AvailableMinutes;
		}

		public DateTime GetSelectedDate()
		{
			// The selection start of the navigator is used as the working day; Multiselect is
			// switched off in LoadData.
			return _DateNavigator.SelectionStart;
		}

		public DateTime DateNavigatorDate
		{
			set
			{
				// Setting the date in code raises no EditDateModified, so the change is handed
				// to the date-change handler here.
				_DateNavigator.DateTime = value;
				OnDateNavigatorEditDateModified(_DateNavigator, EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// A new dialog is created on each call, and the refresh handler is attached before
		/// ShowDialog, so refreshes raised while the modal dialog is open reach this form. Failures
		/// are routed through ExceptionEventHandler.Run.
		/// </summary>
		private void OpenMoveOrCopyForm(List<DataRowView> rowsToBeAbleToMove, DitEnums.MoveOrCopyAction moveOrCopyAction, DateTime copyOrMoveFromDate)
		{
		    ExceptionEventHandler.Run(delegate()
		    {
                var moveOrCopyForm = new MoveOrCopyForm(moveOrCopyAction, this, rowsToBeAbleToMove,copyOrMoveFromDate);
                moveOrCopyForm.RefreshAfterCopyOrMove += OnRefreshAfterCopyOrMove;
                moveOrCopyForm.ShowDialog();
                moveOrCopyForm.Dispose();
		    });
		}
		
		private void OnTodayUrgentCopy(object sender, EventArgs e)
		{
			OpenMoveOrCopyForm(_UnplannedTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.Copy, GetSelectedDate());
		}

		private void OnBackLogCopy(object sender, EventArgs e)
		{
			// Backlog rows have no day of their own, so the source date passed is
			// DateTime.MinValue.
			OpenMoveOrCopyForm(_BacklogTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.CopyFromBacklog, DateTime.MinValue);
		}

		private void OnTomorrowTaskCopy(object sender, EventArgs e)
		{
			// Rows in the tomorrow grid belong to the day after the selected date; for example,
			// selecting 10 May passes 11 May.
			OpenMoveOrCopyForm(_TomorrowTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.Copy, GetSelectedDate().AddDays(1));
		}

		public void OnTomorrowTaskMove(object sender, EventArgs e)
		{
			OpenMoveOrCopyForm(_TomorrowTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.Move, GetSelectedDate().AddDays(1));
		}

		public void OnTodayUrgentMove(object sender, EventArgs e)
		{
			OpenMoveOrCopyForm(_UnplannedTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.Move, GetSelectedDate());
		}
		
		public void OnBackLogMove(object sender, EventArgs e)
		{
			OpenMoveOrCopyForm(_BacklogTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.MoveFromBacklog, DateTime.MinValue);
		}

		public void OnClosedListMove(object sender, EventArgs e)
		{
			// For the closed list, MoveOrCopyForm selects which rows of the today grid can be
			// moved or copied.
			OpenMoveOrCopyForm(MoveOrCopyForm.GetTodaysRowsToBeAbleToMoveOrCopy(_TodayTasksGridView, _TodayTasksGridControl), DitEnums.MoveOrCopyAction.Move, GetSelectedDate());
		}

		private void OnClosedListCopy(object sender, EventArgs e)
		{
			OpenMoveOrCopyForm(MoveOrCopyForm.GetTodaysRowsToBeAbleToMoveOrCopy(_TodayTasksGridView, _TodayTasksGridControl), DitEnums.MoveOrCopyAction.Copy, GetSelectedDate());
		}

		private void OnGetFromBacklogClick(object sender, ItemClickEventArgs e)
		{
			// Selecting every backlog row first makes this command move the whole backlog, not
			// just the rows the user selected.
			_BacklogTasksGridView.SelectAll();
			OpenMoveOrCopyForm(_BacklogTasksGridView.GetSelectedDataRowsView(), DitEnums.MoveOrCopyAction.MoveFromBacklog, DateTime.MinValue);
		}

		public SchedulerStorage DitSchedulerStorage { get { return _DitSchedulerStorage; } }

		public SchedulerStorage OutlookSchedulerStorage { get { return _OutlookSchedulerStorage; } }

		public SchedulerStorage OutlookSynchronizationSchedulerStorage { get { return _OutlookSynchronizationSchedulerStorage; } }

        public string AvailableGroupControlText
		{
			set { _AvailableGroupControl.Text =value; }
		}

		public GridView TomorrowTasksGridView { get { return _TomorrowTasksGridView; } }
		
		public GridView TodayTasksGridView { get { return _TodayTasksGridView; } }

		public GridView UnplannedTasksGridView { get { return _UnplannedTasksGridView; } }
		
		public GridView BacklogTasksGridView { get { return _BacklogTasksGridView; } }
		
		public DevExpress.XtraGrid.GridControl TomorrowTasksGridControl { get { return _TomorrowTasksGridControl; } }
		
		public DevExpress.XtraGrid.GridControl TodayTasksGridControl { get { return _TodayTasksGridControl; } }

		public DockManager DockManager { get { return _DockManager; } }

		public LayoutControl SideBarLayoutControl { get { return _SideBarLayoutControl; } }

        public DefaultLookAndFeel DefaultLookAndFeel
        {
            get
            {
                return defaultLookAndFeel1;
            }
            set
            {
                defaultLookAndFeel1 = value;
            }
        }

		public int OutlookImportMethod{ get; set; }

		private void OnDateNavigatorEditDateModified(object sender, EventArgs e)
		{
			// Sets a wait cursor here and always restores the default cursor at the end of the
			// method. The date must actually change for a navigator change to reload: moving from
			// 10 May to 11 May reloads, picking 10 May again does nothing.
			Cursor = Cursors.WaitCursor;
            // A date is changed when the new date differs from _OldDate. In that case the data is
            // reloaded with a splash screen, _OldDate and the caption are updated, and the
            // validation check runs.
            if (sender is DevExpress.XtraScheduler.DateNavigator && _OldDate != ((DevExpress.XtraScheduler.DateNavigator)sender).DateTime.Date)
            {
                ExceptionEventHandler.RunWithSplash(OnDateNavigatorEditDateModifiedInternal, sender, e);
                _OldDate = ((DevExpress.XtraScheduler.DateNavigator)sender).DateTime.Date;
                SetFormCaption();
                RandomCheckValidation();
            }
            else if (!(sender is DevExpress.XtraScheduler.DateNavigator))
            {
                ExceptionEventHandler.RunWithSplash(OnDateNavigatorEditDateModifiedInternal, sender, e);
                _OldDate = DateTime.Today;                
                SetFormCaption();
            }
            Cursor = Cursors.Default;
        }

        private static void RandomCheckValidation()
        {
            var today = DateTime.Today.Day;
            if (today > 29 || today == 3)
            {
                CheckValidation();
            }
        }

        private static void CheckValidation()
        {
        }

        public void SetFormCaption()
	    {
            Text = GetDefaultFormCaption();            
	    }

        /// <summary>
        /// The caption is built from the selected date, for example "Monday, 10 May 2010 - Do It
        /// Tomorrow"; the exact date text depends on the current culture.
        /// </summary>
        public string GetDefaultFormCaption()
        {
            return string.Format("{0} - DallaNex", GetSelectedDate().ToLongDateString());
        }

		private void OnTomorrowTasksRowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// Rows with no ExternalEntryId use their own ArgbColour, or 0 when that is DBNull.
			// Rows with an ExternalEntryId count as imported and get _OutlookRowColor.
			Func<DataRowView, int> getRowBackgroundColor = delegate(DataRowView row)
			{
				if (row["ExternalEntryId"].Equals(DBNull.Value) || row["ExternalEntryId"] == null)
				{
					return row["ArgbColour"].Equals(DBNull.Value) ? 0 : (int)row["ArgbColour"];
				}
				return _OutlookRowColor;
			};
            
			_TomorrowTasksGridView.AssignRowColor(e, getRowBackgroundColor);
		}
	}
}
