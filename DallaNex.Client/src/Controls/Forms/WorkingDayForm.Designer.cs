namespace DallaNex.Client.Controls.Forms
{
    partial class WorkingDayForm
    {
        /// <summary>
        /// Required designer variable. Dispose(bool) is in WorkingDayForm.Commands.cs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this._TaskTypeLargeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this._DockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this._SpellChecker = new DevExpress.XtraSpellChecker.SpellChecker();
            this._DitAppNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this._FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this._TodayButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._PreviousDayButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._NextDayButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._CloseListButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._CopyButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._MoveButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._GetFromBacklogButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._RepetitiveTasksBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._PrintingSubItem = new DevExpress.XtraBars.BarSubItem();
            this._PrintPreviewButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._PrintButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._PrintQuickButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ExportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ReportsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._WeeklyReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._MonthlyReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._AnnualReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._GroupReportsBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._WeeklyGroupReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._MonthlyGroupReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._AnnualGroupReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._UserSettingsButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._UserSettingsWizardButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._LicenseButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ImportFromOutlookBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ImportFromAndroidBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ImportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ArchiveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._CreateBackupBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ExitButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ResetLayoutButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._CustomizeSideBarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._ResetSideBarLayoutBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._HelpBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this._GettingStartedButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._HowToButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._HelpButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._AboutButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._PoweredByNConstructStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this._HomeRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._TasksRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ReportsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ToolsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._OptionsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._FileRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._LayoutRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._HelpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._HelpRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._SearchTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._TasksSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this._WillDoListGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._TodayTasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._TodayTasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this._UnplannedTasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._UnplannedTasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._SideWidgetsDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._SideBarLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._SideBarLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._CalendarLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._CalendarLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._DateNavigator = new DevExpress.XtraScheduler.DateNavigator();
            this._ClosedListStatusGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._ClosedListStatusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._ClosedListStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._WillDoListStatusPicture = new System.Windows.Forms.PictureBox();
            this._WillDoListStatusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._WillDoListStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListBehaviourLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListBehaviourLabel = new DevExpress.XtraEditors.LabelControl();
            this._TasksStatusLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._TasksStatusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._TasksStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._OverallStatusIncompletePicture = new System.Windows.Forms.PictureBox();
            this._TasksStatusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._TasksStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this._TasksCompletedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._TasksCompletedLabel = new DevExpress.XtraEditors.LabelControl();
            this._TaskTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._AvailableGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._AvailableTimeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._AvailableTimeValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._SumOfTasksLabel = new DevExpress.XtraEditors.LabelControl();
            this._SumAllTasksValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._RemainingTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this._RemainingTimeValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._ChangeAvaliableTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this._TimeUsageLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._TimeUsageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._ClosedListTasksChartControl = new DevExpress.XtraCharts.ChartControl();
            this._TaskTimerLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._TaskTimerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._TaskTimerGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._TaskTimerGaugeControl = new DevExpress.XtraGauges.Win.GaugeControl();
            this._TaskTimerDigitalGauge = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
            this._BacklogHistoryLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._BacklogHistoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._BacklogHistoryChartControl = new DevExpress.XtraCharts.ChartControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._CurrentlyLabel = new DevExpress.XtraEditors.LabelControl();
            this._CurrentBacklogTasksCountlabel = new DevExpress.XtraEditors.LabelControl();
            this._TomorrowDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._TomorrowTasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._TomorrowTasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._BacklogDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._BacklogTasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._BacklogTasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._SearchResultsDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._SearchResultsGridControl = new DevExpress.XtraGrid.GridControl();
            this._SearchResultsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._GettingStartedDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._GettingStartedWebBrowserControl = new NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl();
            this._HelpDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._HelpWebBrowserControl = new NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl();
            this._HowToDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._HowToBrowserControl = new NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl();
            this._TodayTasksContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CopySelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._MoveSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._DeleteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CurrentInitiativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._RecurrenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddBreakTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._EmailTodayTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddTaskToGeminiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._StartTodayTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PauseTodayTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResumeTodayTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResetTodayTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PrintTodayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FilterRowTodayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._UnplannedTasksContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._UnplannedTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CopyUnplannedSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._MoveUnplannedSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._DeleteUnplannedTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._EmailUrgentTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddUnplannedTaskToGeminiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TomorrowTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._StartUnplannedTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PauseUnplannedTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResumeUnplannedTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResetUnplannedTaskTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ExportUnplannedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PrintUnplannedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FilterRowUnplannedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TomorrowTasksContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TomorrowTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CopyTomorrowSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._MoveTomorrowSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._DeleteTomorrowTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CurrentInitiativeTomorrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._RecurrenceTomorrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._EmailTomorrowTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddTomorrowTaskToGeminiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ExportTomorrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PrintTomorrowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FilterRowTomorrowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._BacklogTasksContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._BacklogTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._CopyBacklogSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._MoveBacklogSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._DeleteBacklogSelectedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._AddBacklogTaskToGeminiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ExportBacklogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._PrintBacklogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._FilterRowBacklogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ChartContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TasksCompletionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TimeUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._TaskTimerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._PauseTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResumeTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._ResetTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // _TaskTypeLargeImageCollection
            // 
            this._TaskTypeLargeImageCollection.ImageSize = new System.Drawing.Size(24, 24);
            this._TaskTypeLargeImageCollection.Images.Add(global::DallaNex.Client.Properties.Resources.matte_white_button_24);
            this._TaskTypeLargeImageCollection.Images.Add(global::DallaNex.Client.Properties.Resources.matte_white_refresh_24);
            this._TaskTypeLargeImageCollection.Images.Add(global::DallaNex.Client.Properties.Resources.matte_white_forward_24);
            this._TaskTypeLargeImageCollection.Images.Add(global::DallaNex.Client.Properties.Resources.matte_white_cross_24);
            this._TaskTypeLargeImageCollection.Images.Add(global::DallaNex.Client.Properties.Resources.matte_white_coffee_24);
            // 
            // _DitAppNotifyIcon
            // 
            this._DitAppNotifyIcon.Icon = this.Icon;
            this._DitAppNotifyIcon.Text = "DallaNex";
            this._DitAppNotifyIcon.Click += new System.EventHandler(this.OnAppNotifyIconClick);
            // 
            // MainRibbon
            // 
            this.MainRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._TodayButtonItem,
            this._PreviousDayButtonItem,
            this._NextDayButtonItem,
            this._CloseListButtonItem,
            this._CopyButtonItem,
            this._MoveButtonItem,
            this._GetFromBacklogButtonItem,
            this._RepetitiveTasksBarButtonItem,
            this._PrintingSubItem,
            this._PrintPreviewButtonItem,
            this._PrintButtonItem,
            this._PrintQuickButtonItem,
            this._ExportBarButtonItem,
            this._ReportsBarSubItem,
            this._WeeklyReportBarButtonItem,
            this._MonthlyReportBarButtonItem,
            this._AnnualReportBarButtonItem,
            this._GroupReportsBarSubItem,
            this._WeeklyGroupReportBarButtonItem,
            this._MonthlyGroupReportBarButtonItem,
            this._AnnualGroupReportBarButtonItem,
            this._UserSettingsButtonItem,
            this._UserSettingsWizardButtonItem,
            this._LicenseButtonItem,
            this._ImportFromOutlookBarButtonItem,
            this._ImportFromAndroidBarButtonItem,
            this._ImportBarButtonItem,
            this._ArchiveBarButtonItem,
            this._CreateBackupBarButtonItem,
            this._ExitButtonItem,
            this._ResetLayoutButtonItem,
            this._CustomizeSideBarBarButtonItem,
            this._ResetSideBarLayoutBarButtonItem,
            this._HelpBarSubItem,
            this._GettingStartedButtonItem,
            this._HowToButtonItem,
            this._HelpButtonItem,
            this._AboutButtonItem,
            this._PoweredByNConstructStaticItem});
            this.MainRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this._ToolsRibbonPage,
            this._HelpRibbonPage});
            this.MainRibbon.Toolbar.ItemLinks.Add(this._TodayButtonItem);
            this.MainStatusBar.ItemLinks.Add(this._PoweredByNConstructStaticItem);
            // 
            // BasicPage
            // 
            this.BasicPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._HomeRibbonPageGroup,
            this._TasksRibbonPageGroup,
            this._ReportsRibbonPageGroup});
            this.BasicPage.Name = "BasicPage";
            this.BasicPage.Text = "Home";
            // 
            // _HomeRibbonPageGroup
            // 
            this._HomeRibbonPageGroup.ItemLinks.Add(this._TodayButtonItem);
            this._HomeRibbonPageGroup.ItemLinks.Add(this._PreviousDayButtonItem);
            this._HomeRibbonPageGroup.ItemLinks.Add(this._NextDayButtonItem);
            this._HomeRibbonPageGroup.ItemLinks.Add(this._CloseListButtonItem, true);
            this._HomeRibbonPageGroup.Name = "_HomeRibbonPageGroup";
            this._HomeRibbonPageGroup.Text = "Day";
            // 
            // _TasksRibbonPageGroup
            // 
            this._TasksRibbonPageGroup.ItemLinks.Add(this._CopyButtonItem);
            this._TasksRibbonPageGroup.ItemLinks.Add(this._MoveButtonItem);
            this._TasksRibbonPageGroup.ItemLinks.Add(this._GetFromBacklogButtonItem);
            this._TasksRibbonPageGroup.ItemLinks.Add(this._RepetitiveTasksBarButtonItem, true);
            this._TasksRibbonPageGroup.Name = "_TasksRibbonPageGroup";
            this._TasksRibbonPageGroup.Text = "Tasks";
            // 
            // _ReportsRibbonPageGroup
            // 
            this._ReportsRibbonPageGroup.ItemLinks.Add(this._PrintingSubItem);
            this._ReportsRibbonPageGroup.ItemLinks.Add(this._ExportBarButtonItem);
            this._ReportsRibbonPageGroup.ItemLinks.Add(this._ReportsBarSubItem, true);
            this._ReportsRibbonPageGroup.ItemLinks.Add(this._GroupReportsBarSubItem);
            this._ReportsRibbonPageGroup.Name = "_ReportsRibbonPageGroup";
            this._ReportsRibbonPageGroup.Text = "Reports";
            // 
            // _ToolsRibbonPage
            // 
            this._ToolsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._OptionsRibbonPageGroup,
            this._FileRibbonPageGroup,
            this._LayoutRibbonPageGroup});
            this._ToolsRibbonPage.Name = "_ToolsRibbonPage";
            this._ToolsRibbonPage.Text = "Tools";
            // 
            // _OptionsRibbonPageGroup
            // 
            this._OptionsRibbonPageGroup.ItemLinks.Add(this._UserSettingsButtonItem);
            this._OptionsRibbonPageGroup.ItemLinks.Add(this._UserSettingsWizardButtonItem);
            this._OptionsRibbonPageGroup.ItemLinks.Add(this._LicenseButtonItem, true);
            this._OptionsRibbonPageGroup.Name = "_OptionsRibbonPageGroup";
            this._OptionsRibbonPageGroup.Text = "Options";
            // 
            // _FileRibbonPageGroup
            // 
            this._FileRibbonPageGroup.ItemLinks.Add(this._ImportFromOutlookBarButtonItem);
            this._FileRibbonPageGroup.ItemLinks.Add(this._ImportFromAndroidBarButtonItem);
            this._FileRibbonPageGroup.ItemLinks.Add(this._ImportBarButtonItem);
            this._FileRibbonPageGroup.ItemLinks.Add(this._ArchiveBarButtonItem, true);
            this._FileRibbonPageGroup.ItemLinks.Add(this._CreateBackupBarButtonItem);
            this._FileRibbonPageGroup.ItemLinks.Add(this._ExitButtonItem, true);
            this._FileRibbonPageGroup.Name = "_FileRibbonPageGroup";
            this._FileRibbonPageGroup.Text = "File";
            // 
            // _LayoutRibbonPageGroup
            // 
            this._LayoutRibbonPageGroup.ItemLinks.Add(this._ResetLayoutButtonItem);
            this._LayoutRibbonPageGroup.ItemLinks.Add(this._CustomizeSideBarBarButtonItem);
            this._LayoutRibbonPageGroup.ItemLinks.Add(this._ResetSideBarLayoutBarButtonItem);
            this._LayoutRibbonPageGroup.Name = "_LayoutRibbonPageGroup";
            this._LayoutRibbonPageGroup.Text = "Layout";
            // 
            // _HelpRibbonPage
            // 
            this._HelpRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._HelpRibbonPageGroup});
            this._HelpRibbonPage.Name = "_HelpRibbonPage";
            this._HelpRibbonPage.Text = "Help";
            // 
            // _HelpRibbonPageGroup
            // 
            this._HelpRibbonPageGroup.ItemLinks.Add(this._HelpBarSubItem);
            this._HelpRibbonPageGroup.ItemLinks.Add(this._AboutButtonItem, true);
            this._HelpRibbonPageGroup.Name = "_HelpRibbonPageGroup";
            this._HelpRibbonPageGroup.Text = "Help";
            // 
            // Ribbon items
            // 
            this._TodayButtonItem.Caption = "Today";
            this._TodayButtonItem.Name = "_TodayButtonItem";
            this._TodayButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTodayClick);
            this._PreviousDayButtonItem.Caption = "Previous day";
            this._PreviousDayButtonItem.Name = "_PreviousDayButtonItem";
            this._PreviousDayButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPreviousDayButtonItemClick);
            this._NextDayButtonItem.Caption = "Next day";
            this._NextDayButtonItem.Name = "_NextDayButtonItem";
            this._NextDayButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNextDayButtonItemClick);
            this._CloseListButtonItem.Caption = "Close list";
            this._CloseListButtonItem.Name = "_CloseListButtonItem";
            this._CloseListButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCloseListClick);
            this._CopyButtonItem.Caption = "Copy";
            this._CopyButtonItem.Name = "_CopyButtonItem";
            this._CopyButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyClick);
            this._MoveButtonItem.Caption = "Move";
            this._MoveButtonItem.Name = "_MoveButtonItem";
            this._MoveButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMoveClick);
            this._GetFromBacklogButtonItem.Caption = "Get from backlog";
            this._GetFromBacklogButtonItem.Name = "_GetFromBacklogButtonItem";
            this._GetFromBacklogButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnGetFromBacklogClick);
            this._RepetitiveTasksBarButtonItem.Caption = "Repetitive tasks";
            this._RepetitiveTasksBarButtonItem.Name = "_RepetitiveTasksBarButtonItem";
            this._RepetitiveTasksBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRepetitiveTasksClick);
            this._PrintingSubItem.Caption = "Print";
            this._PrintingSubItem.Name = "_PrintingSubItem";
            this._PrintingSubItem.ItemLinks.Add(this._PrintPreviewButtonItem);
            this._PrintingSubItem.ItemLinks.Add(this._PrintButtonItem);
            this._PrintingSubItem.ItemLinks.Add(this._PrintQuickButtonItem);
            this._PrintPreviewButtonItem.Caption = "Print preview";
            this._PrintPreviewButtonItem.Name = "_PrintPreviewButtonItem";
            this._PrintPreviewButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintPreviewButtonItemClick);
            this._PrintButtonItem.Caption = "Print...";
            this._PrintButtonItem.Name = "_PrintButtonItem";
            this._PrintButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintButtonItemClick);
            this._PrintQuickButtonItem.Caption = "Quick print";
            this._PrintQuickButtonItem.Name = "_PrintQuickButtonItem";
            this._PrintQuickButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintQuickButtonItemClick);
            this._ExportBarButtonItem.Caption = "Export";
            this._ExportBarButtonItem.Name = "_ExportBarButtonItem";
            this._ExportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this._ExportBarButtonItem_ItemClick);
            this._ReportsBarSubItem.Caption = "Reports";
            this._ReportsBarSubItem.Name = "_ReportsBarSubItem";
            this._ReportsBarSubItem.ItemLinks.Add(this._WeeklyReportBarButtonItem);
            this._ReportsBarSubItem.ItemLinks.Add(this._MonthlyReportBarButtonItem);
            this._ReportsBarSubItem.ItemLinks.Add(this._AnnualReportBarButtonItem);
            this._WeeklyReportBarButtonItem.Caption = "Weekly report";
            this._WeeklyReportBarButtonItem.Name = "_WeeklyReportBarButtonItem";
            this._WeeklyReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWeeklyReportClick);
            this._MonthlyReportBarButtonItem.Caption = "Monthly report";
            this._MonthlyReportBarButtonItem.Name = "_MonthlyReportBarButtonItem";
            this._MonthlyReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMonthlyReportClick);
            this._AnnualReportBarButtonItem.Caption = "Annual report";
            this._AnnualReportBarButtonItem.Name = "_AnnualReportBarButtonItem";
            this._AnnualReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAnnualReportClick);
            this._GroupReportsBarSubItem.Caption = "Group reports";
            this._GroupReportsBarSubItem.Name = "_GroupReportsBarSubItem";
            this._GroupReportsBarSubItem.ItemLinks.Add(this._WeeklyGroupReportBarButtonItem);
            this._GroupReportsBarSubItem.ItemLinks.Add(this._MonthlyGroupReportBarButtonItem);
            this._GroupReportsBarSubItem.ItemLinks.Add(this._AnnualGroupReportBarButtonItem);
            this._WeeklyGroupReportBarButtonItem.Caption = "Weekly group report";
            this._WeeklyGroupReportBarButtonItem.Name = "_WeeklyGroupReportBarButtonItem";
            this._WeeklyGroupReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWeeklyGroupReportBarButtonItemClick);
            this._MonthlyGroupReportBarButtonItem.Caption = "Monthly group report";
            this._MonthlyGroupReportBarButtonItem.Name = "_MonthlyGroupReportBarButtonItem";
            this._MonthlyGroupReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMonthlyGroupReportBarButtonItemClick);
            this._AnnualGroupReportBarButtonItem.Caption = "Annual group report";
            this._AnnualGroupReportBarButtonItem.Name = "_AnnualGroupReportBarButtonItem";
            this._AnnualGroupReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAnnualGroupReportBarButtonItemClick);
            this._UserSettingsButtonItem.Caption = "Settings";
            this._UserSettingsButtonItem.Name = "_UserSettingsButtonItem";
            this._UserSettingsButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOptionsClick);
            this._UserSettingsWizardButtonItem.Caption = "Settings wizard";
            this._UserSettingsWizardButtonItem.Name = "_UserSettingsWizardButtonItem";
            this._UserSettingsWizardButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUserSettingsWizardButtonItemClick);
            this._LicenseButtonItem.Caption = "License";
            this._LicenseButtonItem.Name = "_LicenseButtonItem";
            this._LicenseButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLicenseButtonItemClick);
            this._ImportFromOutlookBarButtonItem.Caption = "Synchronize with Outlook";
            this._ImportFromOutlookBarButtonItem.Name = "_ImportFromOutlookBarButtonItem";
            this._ImportFromOutlookBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSynchronizeWithOutlookClick);
            this._ImportFromAndroidBarButtonItem.Caption = "Import from Android";
            this._ImportFromAndroidBarButtonItem.Name = "_ImportFromAndroidBarButtonItem";
            this._ImportFromAndroidBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportFromAndroidClick);
            this._ImportBarButtonItem.Caption = "Import from archive";
            this._ImportBarButtonItem.Name = "_ImportBarButtonItem";
            this._ImportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportClick);
            this._ArchiveBarButtonItem.Caption = "Archive";
            this._ArchiveBarButtonItem.Name = "_ArchiveBarButtonItem";
            this._ArchiveBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnArchiveClick);
            this._CreateBackupBarButtonItem.Caption = "Create backup";
            this._CreateBackupBarButtonItem.Name = "_CreateBackupBarButtonItem";
            this._CreateBackupBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCreateBackupClick);
            this._ExitButtonItem.Caption = "Exit";
            this._ExitButtonItem.Name = "_ExitButtonItem";
            this._ExitButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExitClick);
            this._ResetLayoutButtonItem.Caption = "Reset layout";
            this._ResetLayoutButtonItem.Name = "_ResetLayoutButtonItem";
            this._ResetLayoutButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnResetLayoutButtonItemClick);
            this._CustomizeSideBarBarButtonItem.Caption = "Customize side bar";
            this._CustomizeSideBarBarButtonItem.Name = "_CustomizeSideBarBarButtonItem";
            this._CustomizeSideBarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCustomizeSideBarBarButtonItemClick);
            this._ResetSideBarLayoutBarButtonItem.Caption = "Reset side bar";
            this._ResetSideBarLayoutBarButtonItem.Name = "_ResetSideBarLayoutBarButtonItem";
            this._ResetSideBarLayoutBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnResetSideBarLayoutBarButtonItemClick);
            this._HelpBarSubItem.Caption = "Help";
            this._HelpBarSubItem.Name = "_HelpBarSubItem";
            this._HelpBarSubItem.ItemLinks.Add(this._GettingStartedButtonItem);
            this._HelpBarSubItem.ItemLinks.Add(this._HowToButtonItem);
            this._HelpBarSubItem.ItemLinks.Add(this._HelpButtonItem);
            this._GettingStartedButtonItem.Caption = "Getting started";
            this._GettingStartedButtonItem.Name = "_GettingStartedButtonItem";
            this._GettingStartedButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnGettingStartedButtonItemClick);
            this._HowToButtonItem.Caption = "How to";
            this._HowToButtonItem.Name = "_HowToButtonItem";
            this._HowToButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHowToButtonItemClick);
            this._HelpButtonItem.Caption = "Help";
            this._HelpButtonItem.Name = "_HelpButtonItem";
            this._HelpButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpButtonItemClick);
            this._AboutButtonItem.Caption = "About";
            this._AboutButtonItem.Name = "_AboutButtonItem";
            this._AboutButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAboutButtonItemClick);
            this._PoweredByNConstructStaticItem.Caption = "Powered by NConstruct";
            this._PoweredByNConstructStaticItem.Name = "_PoweredByNConstructStaticItem";
            this._PoweredByNConstructStaticItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPoweredByNConstructStaticItemClick);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this._TasksSplitContainerControl);
            this.ClientPanel.Controls.Add(this._SearchTextEdit);
            // 
            // _SearchTextEdit
            // 
            this._SearchTextEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this._SearchTextEdit.Name = "_SearchTextEdit";
            this._SearchTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchTextEditKeyDown);
            // 
            // _TasksSplitContainerControl
            // 
            this._TasksSplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TasksSplitContainerControl.Horizontal = false;
            this._TasksSplitContainerControl.Name = "_TasksSplitContainerControl";
            this._TasksSplitContainerControl.Panel1.Controls.Add(this._WillDoListGroupControl);
            this._TasksSplitContainerControl.Panel2.Controls.Add(this.groupControl2);
            this._TasksSplitContainerControl.SplitterPosition = 300;
            this._TasksSplitContainerControl.Text = "Tasks";
            // 
            // _WillDoListGroupControl
            // 
            this._WillDoListGroupControl.Controls.Add(this._TodayTasksGridControl);
            this._WillDoListGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._WillDoListGroupControl.Name = "_WillDoListGroupControl";
            this._WillDoListGroupControl.Text = "Closed list";
            // 
            // _TodayTasksGridControl
            // 
            this._TodayTasksGridControl.ContextMenuStrip = this._TodayTasksContextMenuStrip;
            this._TodayTasksGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TodayTasksGridControl.MainView = this._TodayTasksGridView;
            this._TodayTasksGridControl.Name = "_TodayTasksGridControl";
            this._TodayTasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._TodayTasksGridView});
            this._TodayTasksGridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnProcessGridKey);
            this._TodayTasksGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTodayTasksGridControlKeyDown);
            // 
            // _TodayTasksGridView
            // 
            this._TodayTasksGridView.GridControl = this._TodayTasksGridControl;
            this._TodayTasksGridView.Name = "_TodayTasksGridView";
            this._TodayTasksGridView.OptionsSelection.MultiSelect = true;
            this._TodayTasksGridView.OptionsView.ShowGroupPanel = false;
            this._TodayTasksGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnTodayTasksRowCellStyle);
            this._TodayTasksGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnTodayTasksInitNewRow);
            this._TodayTasksGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnTodayTasksValidateRow);
            this._TodayTasksGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnTodayTasksGridViewSelectionChanged);
            this._TodayTasksGridView.ShownEditor += new System.EventHandler(this.OnGridShownEditor);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this._UnplannedTasksGridControl);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "Urgent list";
            // 
            // _UnplannedTasksGridControl
            // 
            this._UnplannedTasksGridControl.ContextMenuStrip = this._UnplannedTasksContextMenuStrip;
            this._UnplannedTasksGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._UnplannedTasksGridControl.MainView = this._UnplannedTasksGridView;
            this._UnplannedTasksGridControl.Name = "_UnplannedTasksGridControl";
            this._UnplannedTasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._UnplannedTasksGridView});
            this._UnplannedTasksGridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnProcessGridKey);
            this._UnplannedTasksGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnUnplannedTasksGridControlKeyDown);
            // 
            // _UnplannedTasksGridView
            // 
            this._UnplannedTasksGridView.GridControl = this._UnplannedTasksGridControl;
            this._UnplannedTasksGridView.Name = "_UnplannedTasksGridView";
            this._UnplannedTasksGridView.OptionsSelection.MultiSelect = true;
            this._UnplannedTasksGridView.OptionsView.ShowGroupPanel = false;
            this._UnplannedTasksGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._UnplannedTasksGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnUnplannedTasksInitNewRow);
            this._UnplannedTasksGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnUnplannedTasksValidateRow);
            this._UnplannedTasksGridView.ShownEditor += new System.EventHandler(this.OnGridShownEditor);
            // 
            // _DockManager
            // 
            this._DockManager.Form = this;
            this._DockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this._SideWidgetsDockPanel,
            this._TomorrowDockPanel,
            this._BacklogDockPanel,
            this._SearchResultsDockPanel,
            this._GettingStartedDockPanel,
            this._HelpDockPanel,
            this._HowToDockPanel});
            // 
            // _SideWidgetsDockPanel
            // 
            this._SideWidgetsDockPanel.Controls.Add(this._SideBarLayoutControl);
            this._SideWidgetsDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this._SideWidgetsDockPanel.Name = "_SideWidgetsDockPanel";
            this._SideWidgetsDockPanel.Size = new System.Drawing.Size(250, 600);
            this._SideWidgetsDockPanel.Text = "Side bar";
            // 
            // _SideBarLayoutControl
            // 
            this._SideBarLayoutControl.Controls.Add(this._DateNavigator);
            this._SideBarLayoutControl.Controls.Add(this._ClosedListStatusGroupControl);
            this._SideBarLayoutControl.Controls.Add(this._TasksStatusGroupControl);
            this._SideBarLayoutControl.Controls.Add(this._AvailableGroupControl);
            this._SideBarLayoutControl.Controls.Add(this._ClosedListTasksChartControl);
            this._SideBarLayoutControl.Controls.Add(this._TaskTimerGroupControl);
            this._SideBarLayoutControl.Controls.Add(this._BacklogHistoryChartControl);
            this._SideBarLayoutControl.Controls.Add(this.panelControl1);
            this._SideBarLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SideBarLayoutControl.Name = "_SideBarLayoutControl";
            this._SideBarLayoutControl.Root = this._SideBarLayoutControlGroup;
            // 
            // _SideBarLayoutControlGroup
            // 
            this._SideBarLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._CalendarLayoutControlGroup,
            this._ClosedListStatusGroup,
            this._TasksStatusLayoutControlGroup,
            this._TimeUsageLayoutControlGroup,
            this._TaskTimerLayoutControlGroup,
            this._BacklogHistoryLayoutControlGroup});
            this._SideBarLayoutControlGroup.Name = "_SideBarLayoutControlGroup";
            this._SideBarLayoutControlGroup.Text = "Side bar";
            this._SideBarLayoutControlGroup.TextVisible = false;
            // 
            // _CalendarLayoutControlGroup
            // 
            this._CalendarLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._CalendarLayoutControlItem});
            this._CalendarLayoutControlGroup.Name = "_CalendarLayoutControlGroup";
            this._CalendarLayoutControlGroup.Text = "Calendar";
            this._CalendarLayoutControlItem.Control = this._DateNavigator;
            this._CalendarLayoutControlItem.Name = "_CalendarLayoutControlItem";
            this._CalendarLayoutControlItem.Size = new System.Drawing.Size(230, 180);
            this._CalendarLayoutControlItem.Text = "Calendar";
            this._CalendarLayoutControlItem.TextVisible = false;
            // 
            // _DateNavigator
            // 
            this._DateNavigator.Name = "_DateNavigator";
            // 
            // _ClosedListStatusGroup
            // 
            this._ClosedListStatusGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._ClosedListStatusLayoutControlItem});
            this._ClosedListStatusGroup.Name = "_ClosedListStatusGroup";
            this._ClosedListStatusGroup.Text = "Closed list";
            this._ClosedListStatusLayoutControlItem.Control = this._ClosedListStatusGroupControl;
            this._ClosedListStatusLayoutControlItem.Name = "_ClosedListStatusLayoutControlItem";
            this._ClosedListStatusLayoutControlItem.Size = new System.Drawing.Size(230, 70);
            this._ClosedListStatusLayoutControlItem.Text = "Closed list status";
            this._ClosedListStatusLayoutControlItem.TextVisible = false;
            // 
            // _ClosedListStatusGroupControl
            // 
            this._ClosedListStatusGroupControl.Controls.Add(this._WillDoListStatusPicture);
            this._ClosedListStatusGroupControl.Controls.Add(this._WillDoListStatusLabelControl);
            this._ClosedListStatusGroupControl.Controls.Add(this._WillDoListStatusLabel);
            this._ClosedListStatusGroupControl.Controls.Add(this._ClosedListBehaviourLabelControl);
            this._ClosedListStatusGroupControl.Controls.Add(this._ClosedListBehaviourLabel);
            this._ClosedListStatusGroupControl.Name = "_ClosedListStatusGroupControl";
            this._ClosedListStatusGroupControl.ShowCaption = false;
            this._ClosedListStatusGroupControl.Text = "Closed list status";
            this._WillDoListStatusPicture.Location = new System.Drawing.Point(196, 8);
            this._WillDoListStatusPicture.Name = "_WillDoListStatusPicture";
            this._WillDoListStatusPicture.Size = new System.Drawing.Size(32, 32);
            this._WillDoListStatusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._WillDoListStatusLabelControl.Location = new System.Drawing.Point(8, 10);
            this._WillDoListStatusLabelControl.Name = "_WillDoListStatusLabelControl";
            this._WillDoListStatusLabelControl.Text = "Status:";
            this._WillDoListStatusLabel.Location = new System.Drawing.Point(105, 10);
            this._WillDoListStatusLabel.Name = "_WillDoListStatusLabel";
            this._WillDoListStatusLabel.Text = "Open";
            this._ClosedListBehaviourLabelControl.Location = new System.Drawing.Point(8, 32);
            this._ClosedListBehaviourLabelControl.Name = "_ClosedListBehaviourLabelControl";
            this._ClosedListBehaviourLabelControl.Text = "Behaviour:";
            this._ClosedListBehaviourLabel.Location = new System.Drawing.Point(105, 32);
            this._ClosedListBehaviourLabel.Name = "_ClosedListBehaviourLabel";
            this._ClosedListBehaviourLabel.Text = "Changes allowed";
            // 
            // _TasksStatusLayoutControlGroup
            // 
            this._TasksStatusLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._TasksStatusLayoutControlItem,
            this._TaskTimeLayoutControlItem});
            this._TasksStatusLayoutControlGroup.Name = "_TasksStatusLayoutControlGroup";
            this._TasksStatusLayoutControlGroup.Text = "Tasks status";
            this._TasksStatusLayoutControlItem.Control = this._TasksStatusGroupControl;
            this._TasksStatusLayoutControlItem.Name = "_TasksStatusLayoutControlItem";
            this._TasksStatusLayoutControlItem.Size = new System.Drawing.Size(230, 70);
            this._TasksStatusLayoutControlItem.Text = "Tasks status";
            this._TasksStatusLayoutControlItem.TextVisible = false;
            // 
            // _TasksStatusGroupControl
            // 
            this._TasksStatusGroupControl.Controls.Add(this._OverallStatusIncompletePicture);
            this._TasksStatusGroupControl.Controls.Add(this._TasksStatusLabelControl);
            this._TasksStatusGroupControl.Controls.Add(this._TasksStatusLabel);
            this._TasksStatusGroupControl.Controls.Add(this._TasksCompletedLabelControl);
            this._TasksStatusGroupControl.Controls.Add(this._TasksCompletedLabel);
            this._TasksStatusGroupControl.Name = "_TasksStatusGroupControl";
            this._TasksStatusGroupControl.ShowCaption = false;
            this._TasksStatusGroupControl.Text = "Tasks status";
            this._OverallStatusIncompletePicture.Location = new System.Drawing.Point(196, 8);
            this._OverallStatusIncompletePicture.Name = "_OverallStatusIncompletePicture";
            this._OverallStatusIncompletePicture.Size = new System.Drawing.Size(32, 32);
            this._OverallStatusIncompletePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._TasksStatusLabelControl.Location = new System.Drawing.Point(8, 10);
            this._TasksStatusLabelControl.Name = "_TasksStatusLabelControl";
            this._TasksStatusLabelControl.Text = "Status:";
            this._TasksStatusLabel.Location = new System.Drawing.Point(105, 10);
            this._TasksStatusLabel.Name = "_TasksStatusLabel";
            this._TasksStatusLabel.Text = "No tasks defined";
            this._TasksCompletedLabelControl.Location = new System.Drawing.Point(8, 32);
            this._TasksCompletedLabelControl.Name = "_TasksCompletedLabelControl";
            this._TasksCompletedLabelControl.Text = "Completed:";
            this._TasksCompletedLabel.Location = new System.Drawing.Point(105, 32);
            this._TasksCompletedLabel.Name = "_TasksCompletedLabel";
            this._TasksCompletedLabel.Text = "0 of 0";
            // 
            // _TaskTimeLayoutControlItem
            // 
            this._TaskTimeLayoutControlItem.Control = this._AvailableGroupControl;
            this._TaskTimeLayoutControlItem.Name = "_TaskTimeLayoutControlItem";
            this._TaskTimeLayoutControlItem.Size = new System.Drawing.Size(230, 110);
            this._TaskTimeLayoutControlItem.Text = "Task time";
            this._TaskTimeLayoutControlItem.TextVisible = false;
            // 
            // _AvailableGroupControl
            // 
            this._AvailableGroupControl.Controls.Add(this._AvailableTimeLabelControl);
            this._AvailableGroupControl.Controls.Add(this._AvailableTimeValueLabel);
            this._AvailableGroupControl.Controls.Add(this._SumOfTasksLabel);
            this._AvailableGroupControl.Controls.Add(this._SumAllTasksValueLabel);
            this._AvailableGroupControl.Controls.Add(this._RemainingTimeLabel);
            this._AvailableGroupControl.Controls.Add(this._RemainingTimeValueLabel);
            this._AvailableGroupControl.Controls.Add(this._ChangeAvaliableTimeLabel);
            this._AvailableGroupControl.Name = "_AvailableGroupControl";
            this._AvailableGroupControl.Text = "Today";
            this._AvailableTimeLabelControl.Location = new System.Drawing.Point(8, 26);
            this._AvailableTimeLabelControl.Name = "_AvailableTimeLabelControl";
            this._AvailableTimeLabelControl.Text = "Available time:";
            this._AvailableTimeValueLabel.Location = new System.Drawing.Point(120, 26);
            this._AvailableTimeValueLabel.Name = "_AvailableTimeValueLabel";
            this._AvailableTimeValueLabel.SuperTip = CreateSuperTip("Available time", "Time available for the day's tasks.");
            this._AvailableTimeValueLabel.Text = "0:00";
            this._SumOfTasksLabel.Location = new System.Drawing.Point(8, 46);
            this._SumOfTasksLabel.Name = "_SumOfTasksLabel";
            this._SumOfTasksLabel.Text = "Sum of tasks:";
            this._SumAllTasksValueLabel.Location = new System.Drawing.Point(120, 46);
            this._SumAllTasksValueLabel.Name = "_SumAllTasksValueLabel";
            this._SumAllTasksValueLabel.SuperTip = CreateSuperTip("Sum of tasks", "Planned time of the closed and urgent lists.");
            this._SumAllTasksValueLabel.Text = "0:00";
            this._RemainingTimeLabel.Location = new System.Drawing.Point(8, 66);
            this._RemainingTimeLabel.Name = "_RemainingTimeLabel";
            this._RemainingTimeLabel.Text = "Remaining time:";
            this._RemainingTimeValueLabel.Location = new System.Drawing.Point(120, 66);
            this._RemainingTimeValueLabel.Name = "_RemainingTimeValueLabel";
            this._RemainingTimeValueLabel.SuperTip = CreateSuperTip("Remaining time", "Available time minus the sum of tasks.");
            this._RemainingTimeValueLabel.Text = "0:00";
            this._ChangeAvaliableTimeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._ChangeAvaliableTimeLabel.Location = new System.Drawing.Point(8, 88);
            this._ChangeAvaliableTimeLabel.Name = "_ChangeAvaliableTimeLabel";
            this._ChangeAvaliableTimeLabel.Text = "Change available time";
            this._ChangeAvaliableTimeLabel.Click += new System.EventHandler(this.OnChangeAvailableTimeClick);
            // 
            // _TimeUsageLayoutControlGroup
            // 
            this._TimeUsageLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._TimeUsageLayoutControlItem});
            this._TimeUsageLayoutControlGroup.Name = "_TimeUsageLayoutControlGroup";
            this._TimeUsageLayoutControlGroup.Text = "Time usage";
            this._TimeUsageLayoutControlItem.Control = this._ClosedListTasksChartControl;
            this._TimeUsageLayoutControlItem.Name = "_TimeUsageLayoutControlItem";
            this._TimeUsageLayoutControlItem.Size = new System.Drawing.Size(230, 160);
            this._TimeUsageLayoutControlItem.Text = "Time usage";
            this._TimeUsageLayoutControlItem.TextVisible = false;
            // 
            // _ClosedListTasksChartControl
            // 
            this._ClosedListTasksChartControl.ContextMenuStrip = this._ChartContextMenuStrip;
            this._ClosedListTasksChartControl.Name = "_ClosedListTasksChartControl";
            // 
            // _TaskTimerLayoutControlGroup
            // 
            this._TaskTimerLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._TaskTimerLayoutControlItem});
            this._TaskTimerLayoutControlGroup.Name = "_TaskTimerLayoutControlGroup";
            this._TaskTimerLayoutControlGroup.Text = "Task timer";
            this._TaskTimerLayoutControlItem.Control = this._TaskTimerGroupControl;
            this._TaskTimerLayoutControlItem.Name = "_TaskTimerLayoutControlItem";
            this._TaskTimerLayoutControlItem.Size = new System.Drawing.Size(230, 60);
            this._TaskTimerLayoutControlItem.Text = "Task timer";
            this._TaskTimerLayoutControlItem.TextVisible = false;
            // 
            // _TaskTimerGroupControl
            // 
            this._TaskTimerGroupControl.Controls.Add(this._TaskTimerGaugeControl);
            this._TaskTimerGroupControl.Name = "_TaskTimerGroupControl";
            this._TaskTimerGroupControl.ShowCaption = false;
            this._TaskTimerGroupControl.Text = "Task timer";
            // 
            // _TaskTimerGaugeControl
            // 
            this._TaskTimerGaugeControl.ContextMenuStrip = this._TaskTimerContextMenuStrip;
            this._TaskTimerGaugeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TaskTimerGaugeControl.Gauges.Add(this._TaskTimerDigitalGauge);
            this._TaskTimerGaugeControl.Name = "_TaskTimerGaugeControl";
            this._TaskTimerGaugeControl.DoubleClick += new System.EventHandler(this.OnTaskTimerGaugeControlDoubleClick);
            this._TaskTimerDigitalGauge.DigitCount = 4;
            this._TaskTimerDigitalGauge.Name = "_TaskTimerDigitalGauge";
            this._TaskTimerDigitalGauge.Text = "00:00";
            // 
            // _BacklogHistoryLayoutControlGroup
            // 
            this._BacklogHistoryLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._BacklogHistoryLayoutControlItem,
            this.layoutControlItem1});
            this._BacklogHistoryLayoutControlGroup.Name = "_BacklogHistoryLayoutControlGroup";
            this._BacklogHistoryLayoutControlGroup.Text = "Backlog history";
            this._BacklogHistoryLayoutControlItem.Control = this._BacklogHistoryChartControl;
            this._BacklogHistoryLayoutControlItem.Name = "_BacklogHistoryLayoutControlItem";
            this._BacklogHistoryLayoutControlItem.Size = new System.Drawing.Size(230, 140);
            this._BacklogHistoryLayoutControlItem.Text = "Backlog history";
            this._BacklogHistoryLayoutControlItem.TextVisible = false;
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(230, 26);
            this.layoutControlItem1.TextVisible = false;
            // 
            // _BacklogHistoryChartControl
            // 
            this._BacklogHistoryChartControl.Name = "_BacklogHistoryChartControl";
            this._BacklogHistoryChartControl.Series.Add(new DevExpress.XtraCharts.Series("Backlog tasks", DevExpress.XtraCharts.ViewType.Line));
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this._CurrentlyLabel);
            this.panelControl1.Controls.Add(this._CurrentBacklogTasksCountlabel);
            this.panelControl1.Name = "panelControl1";
            this._CurrentlyLabel.Location = new System.Drawing.Point(8, 6);
            this._CurrentlyLabel.Name = "_CurrentlyLabel";
            this._CurrentlyLabel.Text = "Currently:";
            this._CurrentBacklogTasksCountlabel.Location = new System.Drawing.Point(90, 6);
            this._CurrentBacklogTasksCountlabel.Name = "_CurrentBacklogTasksCountlabel";
            // 
            // _TomorrowDockPanel
            // 
            this._TomorrowDockPanel.Controls.Add(this._TomorrowTasksGridControl);
            this._TomorrowDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this._TomorrowDockPanel.Name = "_TomorrowDockPanel";
            this._TomorrowDockPanel.Size = new System.Drawing.Size(380, 600);
            this._TomorrowDockPanel.Text = "Tomorrow";
            // 
            // _TomorrowTasksGridControl
            // 
            this._TomorrowTasksGridControl.ContextMenuStrip = this._TomorrowTasksContextMenuStrip;
            this._TomorrowTasksGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TomorrowTasksGridControl.MainView = this._TomorrowTasksGridView;
            this._TomorrowTasksGridControl.Name = "_TomorrowTasksGridControl";
            this._TomorrowTasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._TomorrowTasksGridView});
            this._TomorrowTasksGridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnProcessGridKey);
            this._TomorrowTasksGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTomorrowTasksGridControlKeyDown);
            // 
            // _TomorrowTasksGridView
            // 
            this._TomorrowTasksGridView.GridControl = this._TomorrowTasksGridControl;
            this._TomorrowTasksGridView.Name = "_TomorrowTasksGridView";
            this._TomorrowTasksGridView.OptionsSelection.MultiSelect = true;
            this._TomorrowTasksGridView.OptionsView.ShowGroupPanel = false;
            this._TomorrowTasksGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnTomorrowTasksRowCellStyle);
            this._TomorrowTasksGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnTomorrowTasksInitNewRow);
            this._TomorrowTasksGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnTomorrowTasksValidateRow);
            this._TomorrowTasksGridView.ShownEditor += new System.EventHandler(this.OnGridShownEditor);
            // 
            // _BacklogDockPanel
            // 
            this._BacklogDockPanel.Controls.Add(this._BacklogTasksGridControl);
            this._BacklogDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this._BacklogDockPanel.Name = "_BacklogDockPanel";
            this._BacklogDockPanel.Size = new System.Drawing.Size(800, 200);
            this._BacklogDockPanel.Text = "Backlog";
            // 
            // _BacklogTasksGridControl
            // 
            this._BacklogTasksGridControl.ContextMenuStrip = this._BacklogTasksContextMenuStrip;
            this._BacklogTasksGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._BacklogTasksGridControl.MainView = this._BacklogTasksGridView;
            this._BacklogTasksGridControl.Name = "_BacklogTasksGridControl";
            this._BacklogTasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._BacklogTasksGridView});
            this._BacklogTasksGridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnProcessGridKey);
            this._BacklogTasksGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBacklogTasksGridControlKeyDown);
            // 
            // _BacklogTasksGridView
            // 
            this._BacklogTasksGridView.GridControl = this._BacklogTasksGridControl;
            this._BacklogTasksGridView.Name = "_BacklogTasksGridView";
            this._BacklogTasksGridView.OptionsSelection.MultiSelect = true;
            this._BacklogTasksGridView.OptionsView.ShowGroupPanel = false;
            this._BacklogTasksGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnBacklogTasksInitNewRow);
            this._BacklogTasksGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnBacklogTasksValidateRow);
            this._BacklogTasksGridView.ShownEditor += new System.EventHandler(this.OnGridShownEditor);
            // 
            // _SearchResultsDockPanel
            // 
            this._SearchResultsDockPanel.Controls.Add(this._SearchResultsGridControl);
            this._SearchResultsDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this._SearchResultsDockPanel.Name = "_SearchResultsDockPanel";
            this._SearchResultsDockPanel.Size = new System.Drawing.Size(800, 160);
            this._SearchResultsDockPanel.Text = "Search results";
            this._SearchResultsDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // _SearchResultsGridControl
            // 
            this._SearchResultsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SearchResultsGridControl.MainView = this._SearchResultsGridView;
            this._SearchResultsGridControl.Name = "_SearchResultsGridControl";
            this._SearchResultsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._SearchResultsGridView});
            this._SearchResultsGridView.GridControl = this._SearchResultsGridControl;
            this._SearchResultsGridView.Name = "_SearchResultsGridView";
            this._SearchResultsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // Help dock panels
            // 
            this._GettingStartedDockPanel.Controls.Add(this._GettingStartedWebBrowserControl);
            this._GettingStartedDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this._GettingStartedDockPanel.Name = "_GettingStartedDockPanel";
            this._GettingStartedDockPanel.Size = new System.Drawing.Size(400, 600);
            this._GettingStartedDockPanel.Text = "Getting started";
            this._GettingStartedDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this._GettingStartedWebBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._GettingStartedWebBrowserControl.Name = "_GettingStartedWebBrowserControl";
            this._HelpDockPanel.Controls.Add(this._HelpWebBrowserControl);
            this._HelpDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this._HelpDockPanel.Name = "_HelpDockPanel";
            this._HelpDockPanel.Size = new System.Drawing.Size(400, 600);
            this._HelpDockPanel.Text = "Help";
            this._HelpDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this._HelpWebBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HelpWebBrowserControl.Name = "_HelpWebBrowserControl";
            this._HowToDockPanel.Controls.Add(this._HowToBrowserControl);
            this._HowToDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this._HowToDockPanel.Name = "_HowToDockPanel";
            this._HowToDockPanel.Size = new System.Drawing.Size(400, 600);
            this._HowToDockPanel.Text = "How to";
            this._HowToDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this._HowToBrowserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._HowToBrowserControl.Name = "_HowToBrowserControl";
            // 
            // _TodayTasksContextMenuStrip
            // 
            this._TodayTasksContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TaskToolStripMenuItem,
            this._TimerToolStripMenuItem,
            this._ExportToolStripMenuItem,
            this._PrintTodayToolStripMenuItem,
            this._FilterRowTodayMenuItem});
            this._TodayTasksContextMenuStrip.Name = "_TodayTasksContextMenuStrip";
            this._TaskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._CopySelectedTasksToolStripMenuItem,
            this._MoveSelectedTasksToolStripMenuItem,
            this._DeleteTaskToolStripMenuItem,
            this._CurrentInitiativeToolStripMenuItem,
            this._RecurrenceToolStripMenuItem,
            this._AddBreakTaskToolStripMenuItem,
            this._EmailTodayTaskToolStripMenuItem,
            this._AddTaskToGeminiToolStripMenuItem});
            this._TaskToolStripMenuItem.Name = "_TaskToolStripMenuItem";
            this._TaskToolStripMenuItem.Text = "Task";
            this._CopySelectedTasksToolStripMenuItem.Name = "_CopySelectedTasksToolStripMenuItem";
            this._CopySelectedTasksToolStripMenuItem.Text = "Copy selected tasks";
            this._CopySelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnClosedListCopy);
            this._MoveSelectedTasksToolStripMenuItem.Name = "_MoveSelectedTasksToolStripMenuItem";
            this._MoveSelectedTasksToolStripMenuItem.Text = "Move selected tasks";
            this._MoveSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnClosedListMove);
            this._DeleteTaskToolStripMenuItem.Name = "_DeleteTaskToolStripMenuItem";
            this._DeleteTaskToolStripMenuItem.Text = "Delete task";
            this._DeleteTaskToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteTodayTask);
            this._CurrentInitiativeToolStripMenuItem.Name = "_CurrentInitiativeToolStripMenuItem";
            this._CurrentInitiativeToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+I";
            this._CurrentInitiativeToolStripMenuItem.Text = "Current initiative";
            this._CurrentInitiativeToolStripMenuItem.Click += new System.EventHandler(this.OnTodayTaskCurrentInitiativeClick);
            this._RecurrenceToolStripMenuItem.Name = "_RecurrenceToolStripMenuItem";
            this._RecurrenceToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+R";
            this._RecurrenceToolStripMenuItem.Text = "Recurrence...";
            this._RecurrenceToolStripMenuItem.Click += new System.EventHandler(this.OnTodayTaskRecurrenceClick);
            this._AddBreakTaskToolStripMenuItem.Name = "_AddBreakTaskToolStripMenuItem";
            this._AddBreakTaskToolStripMenuItem.Text = "Add break";
            this._AddBreakTaskToolStripMenuItem.Click += new System.EventHandler(this.OnAddBreakTask);
            this._EmailTodayTaskToolStripMenuItem.Name = "_EmailTodayTaskToolStripMenuItem";
            this._EmailTodayTaskToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+E";
            this._EmailTodayTaskToolStripMenuItem.Text = "E-mail task";
            this._EmailTodayTaskToolStripMenuItem.Click += new System.EventHandler(this.OnEmailTodayTaskToolStripMenuItemClick);
            this._AddTaskToGeminiToolStripMenuItem.Name = "_AddTaskToGeminiToolStripMenuItem";
            this._AddTaskToGeminiToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+G";
            this._AddTaskToGeminiToolStripMenuItem.Text = "Send to Gemini...";
            this._AddTaskToGeminiToolStripMenuItem.Click += new System.EventHandler(this.OnAddTaskToGemini);
            this._TimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._StartTodayTaskTimerToolStripMenuItem,
            this._PauseTodayTaskTimerToolStripMenuItem,
            this._ResumeTodayTaskTimerToolStripMenuItem,
            this._ResetTodayTaskTimerToolStripMenuItem});
            this._TimerToolStripMenuItem.Name = "_TimerToolStripMenuItem";
            this._TimerToolStripMenuItem.Text = "Timer";
            this._StartTodayTaskTimerToolStripMenuItem.Name = "_StartTodayTaskTimerToolStripMenuItem";
            this._StartTodayTaskTimerToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+T";
            this._StartTodayTaskTimerToolStripMenuItem.Text = "Start timer";
            this._StartTodayTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnStartTodayTaskTimerClick);
            this._PauseTodayTaskTimerToolStripMenuItem.Enabled = false;
            this._PauseTodayTaskTimerToolStripMenuItem.Name = "_PauseTodayTaskTimerToolStripMenuItem";
            this._PauseTodayTaskTimerToolStripMenuItem.Text = "Pause";
            this._PauseTodayTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnPauseTimerClick);
            this._ResumeTodayTaskTimerToolStripMenuItem.Enabled = false;
            this._ResumeTodayTaskTimerToolStripMenuItem.Name = "_ResumeTodayTaskTimerToolStripMenuItem";
            this._ResumeTodayTaskTimerToolStripMenuItem.Text = "Resume";
            this._ResumeTodayTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResumeTimerClick);
            this._ResetTodayTaskTimerToolStripMenuItem.Name = "_ResetTodayTaskTimerToolStripMenuItem";
            this._ResetTodayTaskTimerToolStripMenuItem.Text = "Reset";
            this._ResetTodayTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResetTimerClick);
            this._ExportToolStripMenuItem.Name = "_ExportToolStripMenuItem";
            this._ExportToolStripMenuItem.Text = "Export...";
            this._ExportToolStripMenuItem.Click += new System.EventHandler(this.OnTodayExportClick);
            this._PrintTodayToolStripMenuItem.Name = "_PrintTodayToolStripMenuItem";
            this._PrintTodayToolStripMenuItem.Text = "Print...";
            this._PrintTodayToolStripMenuItem.Click += new System.EventHandler(this.OnTodayPrintClick);
            this._FilterRowTodayMenuItem.Name = "_FilterRowTodayMenuItem";
            this._FilterRowTodayMenuItem.Text = "Filter row";
            this._FilterRowTodayMenuItem.Click += new System.EventHandler(this.OnFilterRowTodayMenuItemClick);
            // 
            // _UnplannedTasksContextMenuStrip
            // 
            this._UnplannedTasksContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._UnplannedTaskToolStripMenuItem,
            this._TomorrowTimerToolStripMenuItem,
            this._ExportUnplannedToolStripMenuItem,
            this._PrintUnplannedToolStripMenuItem,
            this._FilterRowUnplannedMenuItem});
            this._UnplannedTasksContextMenuStrip.Name = "_UnplannedTasksContextMenuStrip";
            this._UnplannedTaskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._CopyUnplannedSelectedTasksToolStripMenuItem,
            this._MoveUnplannedSelectedTasksToolStripMenuItem,
            this._DeleteUnplannedTaskToolStripMenuItem,
            this._EmailUrgentTaskToolStripMenuItem,
            this._AddUnplannedTaskToGeminiToolStripMenuItem});
            this._UnplannedTaskToolStripMenuItem.Name = "_UnplannedTaskToolStripMenuItem";
            this._UnplannedTaskToolStripMenuItem.Text = "Task";
            this._CopyUnplannedSelectedTasksToolStripMenuItem.Name = "_CopyUnplannedSelectedTasksToolStripMenuItem";
            this._CopyUnplannedSelectedTasksToolStripMenuItem.Text = "Copy selected tasks";
            this._CopyUnplannedSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnTodayUrgentCopy);
            this._MoveUnplannedSelectedTasksToolStripMenuItem.Name = "_MoveUnplannedSelectedTasksToolStripMenuItem";
            this._MoveUnplannedSelectedTasksToolStripMenuItem.Text = "Move selected tasks";
            this._MoveUnplannedSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnTodayUrgentMove);
            this._DeleteUnplannedTaskToolStripMenuItem.Name = "_DeleteUnplannedTaskToolStripMenuItem";
            this._DeleteUnplannedTaskToolStripMenuItem.Text = "Delete task";
            this._DeleteUnplannedTaskToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteUnplannedTask);
            this._EmailUrgentTaskToolStripMenuItem.Name = "_EmailUrgentTaskToolStripMenuItem";
            this._EmailUrgentTaskToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+E";
            this._EmailUrgentTaskToolStripMenuItem.Text = "E-mail task";
            this._EmailUrgentTaskToolStripMenuItem.Click += new System.EventHandler(this.OnEmailUrgentTaskToolStripMenuItemClick);
            this._AddUnplannedTaskToGeminiToolStripMenuItem.Name = "_AddUnplannedTaskToGeminiToolStripMenuItem";
            this._AddUnplannedTaskToGeminiToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+G";
            this._AddUnplannedTaskToGeminiToolStripMenuItem.Text = "Send to Gemini...";
            this._AddUnplannedTaskToGeminiToolStripMenuItem.Click += new System.EventHandler(this.OnAddUnplannedTaskToGeminiClick);
            this._TomorrowTimerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._StartUnplannedTaskTimerToolStripMenuItem,
            this._PauseUnplannedTaskTimerToolStripMenuItem,
            this._ResumeUnplannedTaskTimerToolStripMenuItem,
            this._ResetUnplannedTaskTimerToolStripMenuItem});
            this._TomorrowTimerToolStripMenuItem.Name = "_TomorrowTimerToolStripMenuItem";
            this._TomorrowTimerToolStripMenuItem.Text = "Timer";
            this._StartUnplannedTaskTimerToolStripMenuItem.Name = "_StartUnplannedTaskTimerToolStripMenuItem";
            this._StartUnplannedTaskTimerToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+T";
            this._StartUnplannedTaskTimerToolStripMenuItem.Text = "Start timer";
            this._StartUnplannedTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnStartUnplannedTaskTimerClick);
            this._PauseUnplannedTaskTimerToolStripMenuItem.Enabled = false;
            this._PauseUnplannedTaskTimerToolStripMenuItem.Name = "_PauseUnplannedTaskTimerToolStripMenuItem";
            this._PauseUnplannedTaskTimerToolStripMenuItem.Text = "Pause";
            this._PauseUnplannedTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnPauseTimerClick);
            this._ResumeUnplannedTaskTimerToolStripMenuItem.Enabled = false;
            this._ResumeUnplannedTaskTimerToolStripMenuItem.Name = "_ResumeUnplannedTaskTimerToolStripMenuItem";
            this._ResumeUnplannedTaskTimerToolStripMenuItem.Text = "Resume";
            this._ResumeUnplannedTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResumeTimerClick);
            this._ResetUnplannedTaskTimerToolStripMenuItem.Name = "_ResetUnplannedTaskTimerToolStripMenuItem";
            this._ResetUnplannedTaskTimerToolStripMenuItem.Text = "Reset";
            this._ResetUnplannedTaskTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResetTimerClick);
            this._ExportUnplannedToolStripMenuItem.Name = "_ExportUnplannedToolStripMenuItem";
            this._ExportUnplannedToolStripMenuItem.Text = "Export...";
            this._ExportUnplannedToolStripMenuItem.Click += new System.EventHandler(this.OnExportUnplannedTasksClick);
            this._PrintUnplannedToolStripMenuItem.Name = "_PrintUnplannedToolStripMenuItem";
            this._PrintUnplannedToolStripMenuItem.Text = "Print...";
            this._PrintUnplannedToolStripMenuItem.Click += new System.EventHandler(this.OnPrintUnplannedTasksClick);
            this._FilterRowUnplannedMenuItem.Name = "_FilterRowUnplannedMenuItem";
            this._FilterRowUnplannedMenuItem.Text = "Filter row";
            this._FilterRowUnplannedMenuItem.Click += new System.EventHandler(this.OnFilterRowUnplannedMenuItemClick);
            // 
            // _TomorrowTasksContextMenuStrip
            // 
            this._TomorrowTasksContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TomorrowTaskToolStripMenuItem,
            this._ExportTomorrowToolStripMenuItem,
            this._PrintTomorrowToolStripMenuItem,
            this._FilterRowTomorrowMenuItem});
            this._TomorrowTasksContextMenuStrip.Name = "_TomorrowTasksContextMenuStrip";
            this._TomorrowTaskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._CopyTomorrowSelectedTasksToolStripMenuItem,
            this._MoveTomorrowSelectedTasksToolStripMenuItem,
            this._DeleteTomorrowTaskToolStripMenuItem,
            this._CurrentInitiativeTomorrowToolStripMenuItem,
            this._RecurrenceTomorrowToolStripMenuItem,
            this._EmailTomorrowTaskToolStripMenuItem,
            this._AddTomorrowTaskToGeminiToolStripMenuItem});
            this._TomorrowTaskToolStripMenuItem.Name = "_TomorrowTaskToolStripMenuItem";
            this._TomorrowTaskToolStripMenuItem.Text = "Task";
            this._CopyTomorrowSelectedTasksToolStripMenuItem.Name = "_CopyTomorrowSelectedTasksToolStripMenuItem";
            this._CopyTomorrowSelectedTasksToolStripMenuItem.Text = "Copy selected tasks";
            this._CopyTomorrowSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnTomorrowTaskCopy);
            this._MoveTomorrowSelectedTasksToolStripMenuItem.Name = "_MoveTomorrowSelectedTasksToolStripMenuItem";
            this._MoveTomorrowSelectedTasksToolStripMenuItem.Text = "Move selected tasks";
            this._MoveTomorrowSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnTomorrowTaskMove);
            this._DeleteTomorrowTaskToolStripMenuItem.Name = "_DeleteTomorrowTaskToolStripMenuItem";
            this._DeleteTomorrowTaskToolStripMenuItem.Text = "Delete task";
            this._DeleteTomorrowTaskToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteTomorrowTask);
            this._CurrentInitiativeTomorrowToolStripMenuItem.Name = "_CurrentInitiativeTomorrowToolStripMenuItem";
            this._CurrentInitiativeTomorrowToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+I";
            this._CurrentInitiativeTomorrowToolStripMenuItem.Text = "Current initiative";
            this._CurrentInitiativeTomorrowToolStripMenuItem.Click += new System.EventHandler(this.OnTomorrowTaskCurrentInitiativeClick);
            this._RecurrenceTomorrowToolStripMenuItem.Name = "_RecurrenceTomorrowToolStripMenuItem";
            this._RecurrenceTomorrowToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+R";
            this._RecurrenceTomorrowToolStripMenuItem.Text = "Recurrence...";
            this._RecurrenceTomorrowToolStripMenuItem.Click += new System.EventHandler(this.OnTomorrowTaskRecurrenceClick);
            this._EmailTomorrowTaskToolStripMenuItem.Name = "_EmailTomorrowTaskToolStripMenuItem";
            this._EmailTomorrowTaskToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+E";
            this._EmailTomorrowTaskToolStripMenuItem.Text = "E-mail task";
            this._EmailTomorrowTaskToolStripMenuItem.Click += new System.EventHandler(this.OnEmailTomorrowTaskToolStripMenuItemClick);
            this._AddTomorrowTaskToGeminiToolStripMenuItem.Name = "_AddTomorrowTaskToGeminiToolStripMenuItem";
            this._AddTomorrowTaskToGeminiToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+G";
            this._AddTomorrowTaskToGeminiToolStripMenuItem.Text = "Send to Gemini...";
            this._AddTomorrowTaskToGeminiToolStripMenuItem.Click += new System.EventHandler(this.OnAddTomorrowTaskToGeminiClick);
            this._ExportTomorrowToolStripMenuItem.Name = "_ExportTomorrowToolStripMenuItem";
            this._ExportTomorrowToolStripMenuItem.Text = "Export...";
            this._ExportTomorrowToolStripMenuItem.Click += new System.EventHandler(this.OnExportTomorrowTasksClick);
            this._PrintTomorrowToolStripMenuItem.Name = "_PrintTomorrowToolStripMenuItem";
            this._PrintTomorrowToolStripMenuItem.Text = "Print...";
            this._PrintTomorrowToolStripMenuItem.Click += new System.EventHandler(this.OnPrintTomorrowTasksClick);
            this._FilterRowTomorrowMenuItem.Name = "_FilterRowTomorrowMenuItem";
            this._FilterRowTomorrowMenuItem.Text = "Filter row";
            this._FilterRowTomorrowMenuItem.Click += new System.EventHandler(this.OnFilterRowTomorrowMenuItemClick);
            // 
            // _BacklogTasksContextMenuStrip
            // 
            this._BacklogTasksContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._BacklogTaskToolStripMenuItem,
            this._ExportBacklogToolStripMenuItem,
            this._PrintBacklogToolStripMenuItem,
            this._FilterRowBacklogMenuItem});
            this._BacklogTasksContextMenuStrip.Name = "_BacklogTasksContextMenuStrip";
            this._BacklogTaskToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._CopyBacklogSelectedTasksToolStripMenuItem,
            this._MoveBacklogSelectedTasksToolStripMenuItem,
            this._DeleteBacklogSelectedTasksToolStripMenuItem,
            this._AddBacklogTaskToGeminiToolStripMenuItem});
            this._BacklogTaskToolStripMenuItem.Name = "_BacklogTaskToolStripMenuItem";
            this._BacklogTaskToolStripMenuItem.Text = "Task";
            this._CopyBacklogSelectedTasksToolStripMenuItem.Name = "_CopyBacklogSelectedTasksToolStripMenuItem";
            this._CopyBacklogSelectedTasksToolStripMenuItem.Text = "Copy selected tasks";
            this._CopyBacklogSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnBackLogCopy);
            this._MoveBacklogSelectedTasksToolStripMenuItem.Name = "_MoveBacklogSelectedTasksToolStripMenuItem";
            this._MoveBacklogSelectedTasksToolStripMenuItem.Text = "Move selected tasks";
            this._MoveBacklogSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnBackLogMove);
            this._DeleteBacklogSelectedTasksToolStripMenuItem.Name = "_DeleteBacklogSelectedTasksToolStripMenuItem";
            this._DeleteBacklogSelectedTasksToolStripMenuItem.Text = "Delete task";
            this._DeleteBacklogSelectedTasksToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteBacklogTask);
            this._AddBacklogTaskToGeminiToolStripMenuItem.Name = "_AddBacklogTaskToGeminiToolStripMenuItem";
            this._AddBacklogTaskToGeminiToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+G";
            this._AddBacklogTaskToGeminiToolStripMenuItem.Text = "Send to Gemini...";
            this._AddBacklogTaskToGeminiToolStripMenuItem.Click += new System.EventHandler(this.OnAddBacklogTaskToGeminiClick);
            this._ExportBacklogToolStripMenuItem.Name = "_ExportBacklogToolStripMenuItem";
            this._ExportBacklogToolStripMenuItem.Text = "Export...";
            this._ExportBacklogToolStripMenuItem.Click += new System.EventHandler(this.OnExportBacklogTasksClick);
            this._PrintBacklogToolStripMenuItem.Name = "_PrintBacklogToolStripMenuItem";
            this._PrintBacklogToolStripMenuItem.Text = "Print...";
            this._PrintBacklogToolStripMenuItem.Click += new System.EventHandler(this.OnPrintBacklogTasksClick);
            this._FilterRowBacklogMenuItem.Name = "_FilterRowBacklogMenuItem";
            this._FilterRowBacklogMenuItem.Text = "Filter row";
            this._FilterRowBacklogMenuItem.Click += new System.EventHandler(this.OnFilterRowBacklogMenuItemClick);
            // 
            // _ChartContextMenuStrip
            // 
            this._ChartContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TasksCompletionToolStripMenuItem,
            this._TimeUsageToolStripMenuItem});
            this._ChartContextMenuStrip.Name = "_ChartContextMenuStrip";
            this._TasksCompletionToolStripMenuItem.Name = "_TasksCompletionToolStripMenuItem";
            this._TasksCompletionToolStripMenuItem.Text = "Tasks completion";
            this._TasksCompletionToolStripMenuItem.Click += new System.EventHandler(this.OnTasksCompletionGraphClick);
            this._TimeUsageToolStripMenuItem.Name = "_TimeUsageToolStripMenuItem";
            this._TimeUsageToolStripMenuItem.Text = "Time usage";
            this._TimeUsageToolStripMenuItem.Click += new System.EventHandler(this.OnTimeUsageGraphClick);
            // 
            // _TaskTimerContextMenuStrip
            // 
            this._TaskTimerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._PauseTimerToolStripMenuItem,
            this._ResumeTimerToolStripMenuItem,
            this._ResetTimerToolStripMenuItem});
            this._TaskTimerContextMenuStrip.Name = "_TaskTimerContextMenuStrip";
            this._PauseTimerToolStripMenuItem.Enabled = false;
            this._PauseTimerToolStripMenuItem.Name = "_PauseTimerToolStripMenuItem";
            this._PauseTimerToolStripMenuItem.Text = "Pause";
            this._PauseTimerToolStripMenuItem.Click += new System.EventHandler(this.OnPauseTimerClick);
            this._ResumeTimerToolStripMenuItem.Enabled = false;
            this._ResumeTimerToolStripMenuItem.Name = "_ResumeTimerToolStripMenuItem";
            this._ResumeTimerToolStripMenuItem.Text = "Resume";
            this._ResumeTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResumeTimerClick);
            this._ResetTimerToolStripMenuItem.Name = "_ResetTimerToolStripMenuItem";
            this._ResetTimerToolStripMenuItem.Text = "Reset";
            this._ResetTimerToolStripMenuItem.Click += new System.EventHandler(this.OnResetTimerClick);
            // 
            // WorkingDayForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Name = "WorkingDayForm";
            this.Text = "DallaNex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnWorkingDayFormFormClosing);
            this.Resize += new System.EventHandler(this.OnFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.MainRibbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the two-part super tip (title, then body) that Localize translates.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip CreateSuperTip(string title, string text)
        {
            DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            toolTipTitleItem.Text = title;
            toolTipItem.Text = text;
            superToolTip.Items.Add(toolTipTitleItem);
            superToolTip.Items.Add(toolTipItem);
            return superToolTip;
        }

        #endregion

        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.Utils.ImageCollection _TaskTypeLargeImageCollection;
        private DevExpress.XtraBars.Docking.DockManager _DockManager;
        private DevExpress.XtraSpellChecker.SpellChecker _SpellChecker;
        private System.Windows.Forms.NotifyIcon _DitAppNotifyIcon;
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog;
        private DevExpress.XtraBars.BarButtonItem _TodayButtonItem;
        private DevExpress.XtraBars.BarButtonItem _PreviousDayButtonItem;
        private DevExpress.XtraBars.BarButtonItem _NextDayButtonItem;
        private DevExpress.XtraBars.BarButtonItem _CloseListButtonItem;
        private DevExpress.XtraBars.BarButtonItem _CopyButtonItem;
        private DevExpress.XtraBars.BarButtonItem _MoveButtonItem;
        private DevExpress.XtraBars.BarButtonItem _GetFromBacklogButtonItem;
        private DevExpress.XtraBars.BarButtonItem _RepetitiveTasksBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _PrintingSubItem;
        private DevExpress.XtraBars.BarButtonItem _PrintPreviewButtonItem;
        private DevExpress.XtraBars.BarButtonItem _PrintButtonItem;
        private DevExpress.XtraBars.BarButtonItem _PrintQuickButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ExportBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _ReportsBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _WeeklyReportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _MonthlyReportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _AnnualReportBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _GroupReportsBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _WeeklyGroupReportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _MonthlyGroupReportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _AnnualGroupReportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _UserSettingsButtonItem;
        private DevExpress.XtraBars.BarButtonItem _UserSettingsWizardButtonItem;
        private DevExpress.XtraBars.BarButtonItem _LicenseButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ImportFromOutlookBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ImportFromAndroidBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ImportBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ArchiveBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _CreateBackupBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ExitButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ResetLayoutButtonItem;
        private DevExpress.XtraBars.BarButtonItem _CustomizeSideBarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem _ResetSideBarLayoutBarButtonItem;
        private DevExpress.XtraBars.BarSubItem _HelpBarSubItem;
        private DevExpress.XtraBars.BarButtonItem _GettingStartedButtonItem;
        private DevExpress.XtraBars.BarButtonItem _HowToButtonItem;
        private DevExpress.XtraBars.BarButtonItem _HelpButtonItem;
        private DevExpress.XtraBars.BarButtonItem _AboutButtonItem;
        private DevExpress.XtraBars.BarStaticItem _PoweredByNConstructStaticItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _HomeRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _TasksRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ReportsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage _ToolsRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _OptionsRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _FileRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _LayoutRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage _HelpRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _HelpRibbonPageGroup;
        private DevExpress.XtraEditors.TextEdit _SearchTextEdit;
        private DevExpress.XtraEditors.SplitContainerControl _TasksSplitContainerControl;
        private DevExpress.XtraEditors.GroupControl _WillDoListGroupControl;
        private DevExpress.XtraGrid.GridControl _TodayTasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _TodayTasksGridView;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl _UnplannedTasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _UnplannedTasksGridView;
        private DevExpress.XtraBars.Docking.DockPanel _SideWidgetsDockPanel;
        private DevExpress.XtraLayout.LayoutControl _SideBarLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _SideBarLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _CalendarLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _CalendarLayoutControlItem;
        private DevExpress.XtraScheduler.DateNavigator _DateNavigator;
        private DevExpress.XtraLayout.LayoutControlGroup _ClosedListStatusGroup;
        private DevExpress.XtraLayout.LayoutControlItem _ClosedListStatusLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _ClosedListStatusGroupControl;
        private System.Windows.Forms.PictureBox _WillDoListStatusPicture;
        private DevExpress.XtraEditors.LabelControl _WillDoListStatusLabelControl;
        private DevExpress.XtraEditors.LabelControl _WillDoListStatusLabel;
        private DevExpress.XtraEditors.LabelControl _ClosedListBehaviourLabelControl;
        private DevExpress.XtraEditors.LabelControl _ClosedListBehaviourLabel;
        private DevExpress.XtraLayout.LayoutControlGroup _TasksStatusLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _TasksStatusLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _TasksStatusGroupControl;
        private System.Windows.Forms.PictureBox _OverallStatusIncompletePicture;
        private DevExpress.XtraEditors.LabelControl _TasksStatusLabelControl;
        private DevExpress.XtraEditors.LabelControl _TasksStatusLabel;
        private DevExpress.XtraEditors.LabelControl _TasksCompletedLabelControl;
        private DevExpress.XtraEditors.LabelControl _TasksCompletedLabel;
        private DevExpress.XtraLayout.LayoutControlItem _TaskTimeLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _AvailableGroupControl;
        private DevExpress.XtraEditors.LabelControl _AvailableTimeLabelControl;
        private DevExpress.XtraEditors.LabelControl _AvailableTimeValueLabel;
        private DevExpress.XtraEditors.LabelControl _SumOfTasksLabel;
        private DevExpress.XtraEditors.LabelControl _SumAllTasksValueLabel;
        private DevExpress.XtraEditors.LabelControl _RemainingTimeLabel;
        private DevExpress.XtraEditors.LabelControl _RemainingTimeValueLabel;
        private DevExpress.XtraEditors.LabelControl _ChangeAvaliableTimeLabel;
        private DevExpress.XtraLayout.LayoutControlGroup _TimeUsageLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _TimeUsageLayoutControlItem;
        private DevExpress.XtraCharts.ChartControl _ClosedListTasksChartControl;
        private DevExpress.XtraLayout.LayoutControlGroup _TaskTimerLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _TaskTimerLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _TaskTimerGroupControl;
        private DevExpress.XtraGauges.Win.GaugeControl _TaskTimerGaugeControl;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge _TaskTimerDigitalGauge;
        private DevExpress.XtraLayout.LayoutControlGroup _BacklogHistoryLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _BacklogHistoryLayoutControlItem;
        private DevExpress.XtraCharts.ChartControl _BacklogHistoryChartControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl _CurrentlyLabel;
        private DevExpress.XtraEditors.LabelControl _CurrentBacklogTasksCountlabel;
        private DevExpress.XtraBars.Docking.DockPanel _TomorrowDockPanel;
        private DevExpress.XtraGrid.GridControl _TomorrowTasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _TomorrowTasksGridView;
        private DevExpress.XtraBars.Docking.DockPanel _BacklogDockPanel;
        private DevExpress.XtraGrid.GridControl _BacklogTasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _BacklogTasksGridView;
        private DevExpress.XtraBars.Docking.DockPanel _SearchResultsDockPanel;
        private DevExpress.XtraGrid.GridControl _SearchResultsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _SearchResultsGridView;
        private DevExpress.XtraBars.Docking.DockPanel _GettingStartedDockPanel;
        private NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl _GettingStartedWebBrowserControl;
        private DevExpress.XtraBars.Docking.DockPanel _HelpDockPanel;
        private NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl _HelpWebBrowserControl;
        private DevExpress.XtraBars.Docking.DockPanel _HowToDockPanel;
        private NConstruct.Client.Controls.Dx.Core.UserControls.WebBrowserControl _HowToBrowserControl;
        private System.Windows.Forms.ContextMenuStrip _TodayTasksContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _TaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CopySelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MoveSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _DeleteTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CurrentInitiativeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _RecurrenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddBreakTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _EmailTodayTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddTaskToGeminiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _TimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _StartTodayTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PauseTodayTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResumeTodayTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResetTodayTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PrintTodayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _FilterRowTodayMenuItem;
        private System.Windows.Forms.ContextMenuStrip _UnplannedTasksContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _UnplannedTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CopyUnplannedSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MoveUnplannedSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _DeleteUnplannedTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _EmailUrgentTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddUnplannedTaskToGeminiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _TomorrowTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _StartUnplannedTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PauseUnplannedTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResumeUnplannedTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResetUnplannedTaskTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ExportUnplannedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PrintUnplannedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _FilterRowUnplannedMenuItem;
        private System.Windows.Forms.ContextMenuStrip _TomorrowTasksContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _TomorrowTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CopyTomorrowSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MoveTomorrowSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _DeleteTomorrowTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CurrentInitiativeTomorrowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _RecurrenceTomorrowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _EmailTomorrowTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddTomorrowTaskToGeminiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ExportTomorrowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PrintTomorrowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _FilterRowTomorrowMenuItem;
        private System.Windows.Forms.ContextMenuStrip _BacklogTasksContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _BacklogTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _CopyBacklogSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _MoveBacklogSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _DeleteBacklogSelectedTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _AddBacklogTaskToGeminiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ExportBacklogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _PrintBacklogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _FilterRowBacklogMenuItem;
        private System.Windows.Forms.ContextMenuStrip _ChartContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _TasksCompletionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _TimeUsageToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip _TaskTimerContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _PauseTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResumeTimerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _ResetTimerToolStripMenuItem;
    }
}
