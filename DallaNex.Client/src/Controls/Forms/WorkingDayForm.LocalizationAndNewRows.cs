/*
 * Translates the main window's ribbon, dock panels, context menus, labels, layout items, grid
 * views and tooltips through the form's resource manager, and seeds the cells of rows that users
 * start in the four task grids. Localize() goes once through a fixed list of controls and hands
 * each one to _ResourceManager. Tooltip parts are the exception: they are passed with explicit
 * resource keys. The two string helpers look text up either in the form's own resources or in the
 * shared common texts. The four InitNewRow handlers each cast their sender to ColumnView and write
 * values by field name into the new row; all take the id from UniqueIdAssigner, and all but the
 * backlog handler also read the default duration through the DitRemote instance.
 */
using System;
using System.Media;
using System.Net.Mail;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using CounterSoft.Gemini.Commons.Entity;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraWizard;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Reports;
using DallaNex.Client.Controls.UserControls;
using DallaNex.Server.Data.Enumerations;
using Itenso.TimePeriod;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Client.Controls.Dx.Core.UserControls;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;
using ComponentFactory.Krypton.Toolkit;


using System.Drawing.Imaging;

namespace DallaNex.Client.Controls.Forms
{
    public partial class WorkingDayForm : NcDxRibbonForm, ISimpleMainForm
    {
        /// <summary>
        /// Hands each captioned part of the window to _ResourceManager.ApplyLocalizationTo, one
        /// call per control. No call reads the result of another, so the order of the lines carries
        /// no meaning. This method touches only the controls it lists, so a newly added ribbon
        /// item, menu entry, panel or label needs its own line here to be translated. Some controls
        /// appear more than once.
        /// </summary>
        private void Localize()
        {
            // These calls pass only the control and no key, unlike the tooltip calls at the end,
            // so the overload has nothing but the control to go on when it finds its text.
            _ResourceManager.ApplyLocalizationTo(_TodayButtonItem);
            _ResourceManager.ApplyLocalizationTo(_UserSettingsButtonItem);
            _ResourceManager.ApplyLocalizationTo(_LicenseButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ExitButtonItem);
            _ResourceManager.ApplyLocalizationTo(_CopyButtonItem);
            _ResourceManager.ApplyLocalizationTo(_MoveButtonItem);
            _ResourceManager.ApplyLocalizationTo(_CloseListButtonItem);
            _ResourceManager.ApplyLocalizationTo(_GetFromBacklogButtonItem);
            _ResourceManager.ApplyLocalizationTo(_RepetitiveTasksBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_UserSettingsWizardButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ReportsBarSubItem);
            _ResourceManager.ApplyLocalizationTo(_WeeklyReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_MonthlyReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_AnnualReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ImportFromOutlookBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_AboutButtonItem);
            _ResourceManager.ApplyLocalizationTo(_HelpBarSubItem);
            _ResourceManager.ApplyLocalizationTo(_GettingStartedButtonItem);
            _ResourceManager.ApplyLocalizationTo(_HowToButtonItem);
            _ResourceManager.ApplyLocalizationTo(_HelpButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ResetLayoutButtonItem);
            _ResourceManager.ApplyLocalizationTo(_PreviousDayButtonItem);
            _ResourceManager.ApplyLocalizationTo(_NextDayButtonItem);
            _ResourceManager.ApplyLocalizationTo(_PrintPreviewButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ExportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_CreateBackupBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ToolsRibbonPage);
            _ResourceManager.ApplyLocalizationTo(_HelpRibbonPage);
            _ResourceManager.ApplyLocalizationTo(BasicPage);
            _ResourceManager.ApplyLocalizationTo(_WillDoListGroupControl);
            _ResourceManager.ApplyLocalizationTo(groupControl2);
            // Context menu entries for the today grid start here. The unplanned, backlog and
            // tomorrow menus follow in blocks of the same shape. Each list has its own separately
            // named menu items, so every one of them has to be listed on its own.
            _ResourceManager.ApplyLocalizationTo(_StartTodayTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_CopySelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_MoveSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_DeleteTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_CurrentInitiativeToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_RecurrenceToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_EmailTodayTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ExportToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PrintTodayToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_FilterRowTodayMenuItem);
            _ResourceManager.ApplyLocalizationTo(_AddTaskToGeminiToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_StartUnplannedTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_CopyUnplannedSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_MoveUnplannedSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_DeleteUnplannedTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_EmailUrgentTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ExportUnplannedToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PrintUnplannedToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_FilterRowUnplannedMenuItem);
            _ResourceManager.ApplyLocalizationTo(_AddUnplannedTaskToGeminiToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_SideWidgetsDockPanel);
            _ResourceManager.ApplyLocalizationTo(_GettingStartedDockPanel);
            _ResourceManager.ApplyLocalizationTo(_HelpDockPanel);
            _ResourceManager.ApplyLocalizationTo(_HowToDockPanel);
            _ResourceManager.ApplyLocalizationTo(_BacklogDockPanel);
            _ResourceManager.ApplyLocalizationTo(_CopyBacklogSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_DeleteBacklogSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ExportBacklogToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PrintBacklogToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_FilterRowBacklogMenuItem);
            _ResourceManager.ApplyLocalizationTo(_AddBacklogTaskToGeminiToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TomorrowDockPanel);
            _ResourceManager.ApplyLocalizationTo(_CopyTomorrowSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_MoveTomorrowSelectedTasksToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_DeleteTomorrowTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_CurrentInitiativeTomorrowToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_RecurrenceTomorrowToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_EmailTomorrowTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ExportTomorrowToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PrintTomorrowToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_FilterRowTomorrowMenuItem);
            _ResourceManager.ApplyLocalizationTo(_AddTomorrowTaskToGeminiToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TaskTimerGroupControl);
            _ResourceManager.ApplyLocalizationTo(_TasksStatusGroupControl);
            _ResourceManager.ApplyLocalizationTo(_TasksCompletedLabelControl);
            _ResourceManager.ApplyLocalizationTo(_AvailableTimeLabelControl);
            _ResourceManager.ApplyLocalizationTo(_SumOfTasksLabel);
            _ResourceManager.ApplyLocalizationTo(_RemainingTimeLabel);
            _ResourceManager.ApplyLocalizationTo(_ChangeAvaliableTimeLabel);
            _ResourceManager.ApplyLocalizationTo(_HomeRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_TasksRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_HelpRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_OptionsRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_CurrentlyLabel);
            _ResourceManager.ApplyLocalizationTo(_AddBreakTaskToolStripMenuItem);
            // From here the entries run in roughly alphabetical order, which makes it easier to
            // check whether a control is already listed before adding it.
            _ResourceManager.ApplyLocalizationTo(_AnnualGroupReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ArchiveBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_BacklogHistoryLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_BacklogHistoryLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_CalendarLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_CalendarLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_ClosedListStatusGroupControl);
            _ResourceManager.ApplyLocalizationTo(_ClosedListBehaviourLabelControl);
            _ResourceManager.ApplyLocalizationTo(_ClosedListBehaviourLabel);
            _ResourceManager.ApplyLocalizationTo(_ClosedListStatusGroup);
            _ResourceManager.ApplyLocalizationTo(_ClosedListStatusLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_CurrentlyLabel);
            _ResourceManager.ApplyLocalizationTo(_CustomizeSideBarBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_FileRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_GroupReportsBarSubItem);
            _ResourceManager.ApplyLocalizationTo(_HelpRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_ImportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ImportFromAndroidBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_LayoutRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_MonthlyGroupReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_OptionsRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_PoweredByNConstructStaticItem);
            _ResourceManager.ApplyLocalizationTo(_PrintButtonItem);
            _ResourceManager.ApplyLocalizationTo(_PrintingSubItem);
            _ResourceManager.ApplyLocalizationTo(_PrintQuickButtonItem);
            _ResourceManager.ApplyLocalizationTo(_ReportsRibbonPageGroup);
            _ResourceManager.ApplyLocalizationTo(_ResetSideBarLayoutBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_SearchResultsDockPanel);
            _ResourceManager.ApplyLocalizationTo(_SearchTextEdit);
            _ResourceManager.ApplyLocalizationTo(_SideBarLayoutControl);
            _ResourceManager.ApplyLocalizationTo(_SideBarLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_TasksCompletedLabel);
            _ResourceManager.ApplyLocalizationTo(_TasksCompletionToolStripMenuItem);
            // The cast gives the argument the static type GroupControl, which decides at compile
            // time which ApplyLocalizationTo overload the call binds to. At run time the cast
            // throws InvalidCastException if the control is not a GroupControl.
            _ResourceManager.ApplyLocalizationTo((DevExpress.XtraEditors.GroupControl)_TasksSplitContainerControl);
            _ResourceManager.ApplyLocalizationTo(_TasksStatusLabel);
            _ResourceManager.ApplyLocalizationTo(_TasksStatusLabelControl);
            _ResourceManager.ApplyLocalizationTo(_TasksStatusLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_TasksStatusLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_TaskTimeLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_TaskTimerLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_TaskTimerLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_TimeUsageLayoutControlGroup);
            _ResourceManager.ApplyLocalizationTo(_TimeUsageLayoutControlItem);
            _ResourceManager.ApplyLocalizationTo(_TimeUsageToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TodayTasksGridView);
            _ResourceManager.ApplyLocalizationTo(_UnplannedTasksGridView);
            _ResourceManager.ApplyLocalizationTo(_WeeklyGroupReportBarButtonItem);
            _ResourceManager.ApplyLocalizationTo(_WillDoListStatusLabel);
            _ResourceManager.ApplyLocalizationTo(_WillDoListStatusLabelControl);
            _ResourceManager.ApplyLocalizationTo(_TaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PauseTodayTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResumeTodayTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResetTodayTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PauseTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResumeTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResetTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TomorrowTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_UnplannedTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_TomorrowTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_PauseUnplannedTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResumeUnplannedTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_ResetUnplannedTaskTimerToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_BacklogTaskToolStripMenuItem);
            _ResourceManager.ApplyLocalizationTo(_MoveBacklogSelectedTasksToolStripMenuItem);
            // Each of the three value labels must have a SuperTip whose item 0 is a title item and
            // whose item 1 is a body item. Otherwise these lines throw: a missing SuperTip fails
            // on the dereference, fewer than two items fail on the index, and items in the wrong
            // order fail on the cast. The keys are paired by number: the remaining-time label uses
            // toolTipTitleItem1 and toolTipItem1, sum of tasks uses the 2 keys, and available time
            // uses the 3 keys.
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipTitleItem)_RemainingTimeValueLabel.SuperTip.Items[0], "toolTipTitleItem1");
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipItem)_RemainingTimeValueLabel.SuperTip.Items[1], "toolTipItem1");
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipTitleItem)_SumAllTasksValueLabel.SuperTip.Items[0], "toolTipTitleItem2");
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipItem)_SumAllTasksValueLabel.SuperTip.Items[1], "toolTipItem2");
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipTitleItem)_AvailableTimeValueLabel.SuperTip.Items[0], "toolTipTitleItem3");
            _ResourceManager.ApplyLocalizationTo((DevExpress.Utils.ToolTipItem)_AvailableTimeValueLabel.SuperTip.Items[1], "toolTipItem3");
        }

        /// <summary>
        /// Looks a key up in this form's own resource manager. The Localize(string) overload below
        /// reads the application-wide common texts instead, so the same key can give different text
        /// depending on which of the two helpers is called.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        /// <summary>
        /// Shares its name with the parameterless Localize() that translates controls. This
        /// overload only returns a string and changes no control.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        /// <summary>
        /// Runs when a new row is started in the tomorrow grid, before the user types anything. It
        /// fills in id, duration, type and completion so the row already carries valid values.
        /// </summary>
        protected void OnTomorrowTasksInitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The handler must be attached to a ColumnView or a view derived from one, such as a
            // GridView; any other sender makes this cast throw InvalidCastException.
            ColumnView grid = (ColumnView) sender;
            // Each new row takes a fresh id straight from UniqueIdAssigner, so rows started in any
            // of the four grids draw from the same source.
            grid.SetRowCellValue(e.RowHandle, "Id", UniqueIdAssigner.GetId());
            // The default duration is read again through DitRemote for every new row rather than
            // cached, so a changed setting applies to the very next row. Convert.ToInt32 turns a
            // stored "30" into 30 minutes, gives 0 for a null setting, and throws FormatException
            // for text that is not a whole number.
            grid.SetRowCellValue(e.RowHandle, "DurationMinutes", Convert.ToInt32(DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes)));
            // The field names passed as strings must match the column field names of the view's
            // data source, because the compiler cannot check them.
            grid.SetRowCellValue(e.RowHandle, "TaskTypeId", DitEnums.TaskTypes.CommonTask);
            // New rows always start as not completed, whatever the user's other settings are.
            grid.SetRowCellValue(e.RowHandle, "IsCompleted", false);
        }

        /// <summary>
        /// Same as the tomorrow handler except that it does not write TaskTypeId, so an unplanned
        /// row keeps whatever type value the new row already has.
        /// </summary>
        protected void OnUnplannedTasksInitNewRow(object sender, InitNewRowEventArgs e)
        {
            ColumnView grid = (ColumnView)sender;
            grid.SetRowCellValue(e.RowHandle, "Id", UniqueIdAssigner.GetId());
            grid.SetRowCellValue(e.RowHandle, "DurationMinutes", Convert.ToInt32(DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes)));
            // With the id and duration set as in the other grids, an unplanned row with a default
            // duration of 45 starts as id from the assigner, 45 minutes, not completed.
            grid.SetRowCellValue(e.RowHandle, "IsCompleted", false);
        }

        /// <summary>
        /// Same as the tomorrow handler. For example, with the default duration set to 60, a new
        /// today row starts with a fresh id, 60 minutes, the Task type and IsCompleted false.
        /// </summary>
        protected void OnTodayTasksInitNewRow(object sender, InitNewRowEventArgs e)
        {
            ColumnView grid = (ColumnView)sender;
            // The id is set before any other cell, so the row has its identity before the duration
            // is fetched through DitRemote.
            grid.SetRowCellValue(e.RowHandle, "Id", UniqueIdAssigner.GetId());
            // A failure in the remote setting lookup or in the number conversion surfaces here,
            // after the id has already been written to the row.
            grid.SetRowCellValue(e.RowHandle, "DurationMinutes", Convert.ToInt32(DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes)));
            grid.SetRowCellValue(e.RowHandle, "TaskTypeId", DitEnums.TaskTypes.CommonTask);
            grid.SetRowCellValue(e.RowHandle, "IsCompleted", false);
        }

        /// <summary>
        /// Backlog rows receive only an id. Duration, task type and completion are left at whatever
        /// the new row already holds.
        /// </summary>
        protected void OnBacklogTasksInitNewRow(object sender, InitNewRowEventArgs e)
        {
            ColumnView grid = (ColumnView)sender;
            // Also requires the sender to be a ColumnView. The id comes from the same
            // UniqueIdAssigner as in the other three grids.
            grid.SetRowCellValue(e.RowHandle, "Id", UniqueIdAssigner.GetId());
        }
    }
}
