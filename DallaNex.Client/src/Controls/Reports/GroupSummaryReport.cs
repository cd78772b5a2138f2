/*
 * Report of the tasks of a week, a month or a year by task group. ShowPreview lets the user pick
 * the period, the groups and the include options in TasksSummaryIntervalDefinitionForm (with its
 * group panel shown) and previews the report. The report fetches the tasks with one remote call
 * (GetTasks) and lists them grouped by their group, with each group's task count and time; with
 * "summary data only" it lists just one row per group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Utils;

namespace DallaNex.Client.Controls.Reports
{
    /// <summary>
    /// Turns one remote fetch into a print preview. The constructor keeps the dialog's parameters,
    /// builds the designer layout, replaces the label texts with localized templates, applies the
    /// user's paper size and runs Init. Init formats the caption and total templates and binds the
    /// grid to a table from CreateTasksTable. CreateTasksTable does not use the report instance and
    /// can be called on its own. GetGroupText is the one place where a task without a group gets
    /// the localized placeholder, so sorting, grouping and summing all use the same key. Localize
    /// has to run before Init, because Init fills the placeholders of whatever text the labels hold
    /// at that point.
    /// </summary>
    public class GroupSummaryReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel _ReportCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel _ReportFooterLabel;
        private DevExpress.XtraReports.UI.XRLabel _TotalLabel;
        private DevExpress.XtraReports.UI.WinControlContainer _TasksWinControlContainer;
        private DevExpress.XtraGrid.GridControl _TasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _TasksGridView;

        /// <summary>
        /// Read only by Init: the interval and the groups and include options go to the server, and
        /// ShowOnlySummaryData picks the table shape.
        /// </summary>
        private readonly DateIntervalAndGroupsEventArgs _Parameters;
        /// <summary>
        /// Resource set named after this class; Localize uses it to supply the label templates.
        /// </summary>
        private readonly System.Resources.ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(GroupSummaryReport).Name);
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();

        public GroupSummaryReport(DateIntervalAndGroupsEventArgs parameters)
        {
            _Parameters = parameters;

            this.InitializeComponent();
            // Init fills the {0}/{1} placeholders of the localized texts once, so those texts must
            // already be in place before Init runs.
            this.Localize();
            // Replaces the A4 set in InitializeComponent with the paper kind from the user's
            // settings.
            PaperKind = _UserSettings.GetPaperKind();
            // The remote call happens during construction, so a failure surfaces as an exception
            // from the constructor.
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this._TotalLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._TasksWinControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            this._TasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._TasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this._ReportCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this._ReportFooterLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this._TotalLabel,
            this._TasksWinControlContainer});
            this.Detail.HeightF = 950F;
            this.Detail.Name = "Detail";
            // 
            // _TotalLabel
            // 
            this._TotalLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._TotalLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this._TotalLabel.Name = "_TotalLabel";
            this._TotalLabel.SizeF = new System.Drawing.SizeF(667F, 27F);
            this._TotalLabel.Text = "Tasks: {0}, time: {1}";
            this._TotalLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _TasksWinControlContainer
            // 
            this._TasksWinControlContainer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40F);
            this._TasksWinControlContainer.Name = "_TasksWinControlContainer";
            this._TasksWinControlContainer.SizeF = new System.Drawing.SizeF(667F, 900F);
            this._TasksWinControlContainer.WinControl = this._TasksGridControl;
            // 
            // _TasksGridControl
            // 
            this._TasksGridControl.Location = new System.Drawing.Point(0, 0);
            this._TasksGridControl.MainView = this._TasksGridView;
            this._TasksGridControl.Name = "_TasksGridControl";
            this._TasksGridControl.Size = new System.Drawing.Size(640, 864);
            this._TasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._TasksGridView});
            // 
            // _TasksGridView
            // 
            this._TasksGridView.Appearance.Row.Options.UseTextOptions = true;
            this._TasksGridView.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._TasksGridView.GridControl = this._TasksGridControl;
            this._TasksGridView.Name = "_TasksGridView";
            this._TasksGridView.OptionsView.RowAutoHeight = true;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this._ReportCaptionLabel});
            this.TopMargin.HeightF = 90F;
            this.TopMargin.Name = "TopMargin";
            // 
            // _ReportCaptionLabel
            // 
            this._ReportCaptionLabel.BackColor = System.Drawing.Color.LightSkyBlue;
            this._ReportCaptionLabel.BorderColor = System.Drawing.Color.RoyalBlue;
            this._ReportCaptionLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this._ReportCaptionLabel.BorderWidth = 2;
            this._ReportCaptionLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._ReportCaptionLabel.ForeColor = System.Drawing.Color.White;
            this._ReportCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 42F);
            this._ReportCaptionLabel.Name = "_ReportCaptionLabel";
            this._ReportCaptionLabel.SizeF = new System.Drawing.SizeF(667F, 47F);
            this._ReportCaptionLabel.Text = "DallaNex - Task Groups - {0} - {1}";
            this._ReportCaptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this._ReportFooterLabel});
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // _ReportFooterLabel
            // 
            this._ReportFooterLabel.BackColor = System.Drawing.Color.Gainsboro;
            this._ReportFooterLabel.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this._ReportFooterLabel.BorderWidth = 2;
            this._ReportFooterLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this._ReportFooterLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this._ReportFooterLabel.Name = "_ReportFooterLabel";
            this._ReportFooterLabel.SizeF = new System.Drawing.SizeF(667F, 27F);
            this._ReportFooterLabel.Text = "DallaNex  ::  Group Report";
            this._ReportFooterLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // GroupSummaryReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(80, 80, 90, 50);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private void Localize()
        {
            _ResourceManager.ApplyLocalizationTo(_TotalLabel);
            _ResourceManager.ApplyLocalizationTo(_ReportCaptionLabel);
            _ResourceManager.ApplyLocalizationTo(_ReportFooterLabel);
        }

        #region public methods

        /// <summary>
        /// Asks for the period containing the given date, the groups and the include options, and
        /// previews the report; nothing is shown when the user cancels.
        /// </summary>
        public static void ShowPreview(DateTime date, DitEnums.TimePeriodTypes timePeriodType)
        {
            // The confirm handler casts its event args to DateIntervalAndGroupsEventArgs; any
            // other args type would throw inside ExceptionEventHandler.Run.
            using (var form = new TasksSummaryIntervalDefinitionForm(date, timePeriodType, true))
            {
                form.ConfirmTasksSummaryInterval += delegate(object sender, EventArgs e)
                {
                    // Wraps both the construction, which performs the remote fetch, and the
                    // preview.
                    ExceptionEventHandler.Run(delegate
                    {
                        var report = new GroupSummaryReport((DateIntervalAndGroupsEventArgs)e);
                        report.ShowPreview();
                    });
                };
                // Blocks while the dialog is open; the report is built and previewed from the
                // handler, and the using block disposes the form afterwards.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The rows of the report. In detail: one row per task with TaskGroup, WorkingDate,
        /// Description and Duration, ordered by group and date. With summaryOnly: one row per group
        /// with TaskGroup, Tasks (the count) and Duration (the summed time), ordered by group. An
        /// empty group name is shown as the NoGroup text.
        /// </summary>
        public static DataTable CreateTasksTable(IList<TaskToPrint> tasks, bool summaryOnly)
        {
            var table = new DataTable("GroupTasks");
            table.Columns.Add("TaskGroup", typeof(string));
            if (summaryOnly)
            {
                table.Columns.Add("Tasks", typeof(int));
                table.Columns.Add("Duration", typeof(string));
                // The sorted keys give the summary rows their order by group text. The counts need
                // no order, because they are only looked up by key.
                var minutesByGroup = new SortedDictionary<string, int>();
                var countByGroup = new Dictionary<string, int>();
                foreach (TaskToPrint task in tasks)
                {
                    string group = GetGroupText(task);
                    int minutes;
                    // TryGetValue leaves minutes and count at 0 for a new group. For example,
                    // tasks (A, 30), (A, 45) and (empty, 20) give A with 2 tasks and 75 minutes,
                    // and NoGroup with 1 task and 20 minutes.
                    minutesByGroup.TryGetValue(group, out minutes);
                    minutesByGroup[group] = minutes + task.DurationMinutes;
                    int count;
                    countByGroup.TryGetValue(group, out count);
                    countByGroup[group] = count + 1;
                }
                foreach (KeyValuePair<string, int> pair in minutesByGroup)
                {
                    // Duration holds the formatted text, not the number, so the grid shows it as
                    // it is.
                    table.Rows.Add(pair.Key, countByGroup[pair.Key], DateTimeUtils.GetTimeFromMinutes(pair.Value));
                }
            }
            else
            {
                table.Columns.Add("WorkingDate", typeof(DateTime));
                table.Columns.Add("Description", typeof(string));
                table.Columns.Add("Duration", typeof(string));
                // Sorts a copy so the caller's list keeps its order.
                var sorted = new List<TaskToPrint>(tasks);
                sorted.Sort((a, b) =>
                {
                    // Ordinal comparison of the group text, then WorkingDate as the tie-breaker.
                    // List.Sort is unstable, so tasks with equal group and date may come out in
                    // any order.
                    int byGroup = string.CompareOrdinal(GetGroupText(a), GetGroupText(b));
                    return byGroup != 0 ? byGroup : a.WorkingDate.CompareTo(b.WorkingDate);
                });
                foreach (TaskToPrint task in sorted)
                {
                    // WorkingDate.Date drops the time of day, leaving only the date in the column.
                    table.Rows.Add(GetGroupText(task), task.WorkingDate.Date, task.Description, task.DurationString);
                }
            }
            // Marks all added rows as unchanged before binding.
            table.AcceptChanges();
            return table;
        }

        #endregion

        #region private methods

        private void Init()
        {
            IList<TaskToPrint> tasks = DitRemote.GetInstance().GetTasks(_Parameters.DateInterval, _Parameters.Groups, _Parameters.IncludeOptions);

            // A missing FromDate or ToDate becomes DateTime.MinValue through GetValueOrDefault and
            // is printed as that date.
            _ReportCaptionLabel.Text = string.Format(_ReportCaptionLabel.Text,
                                                     _Parameters.DateInterval.FromDate.GetValueOrDefault().ToShortDateString(),
                                                     _Parameters.DateInterval.ToDate.GetValueOrDefault().ToShortDateString());
            // The grand total sums the same DurationMinutes as the per-group rows. An empty result
            // gives a count of 0 and GetTimeFromMinutes(0).
            int minutes = 0;
            foreach (TaskToPrint task in tasks)
            {
                minutes += task.DurationMinutes;
            }
            _TotalLabel.Text = string.Format(_TotalLabel.Text, tasks.Count, DateTimeUtils.GetTimeFromMinutes(minutes));

            DataTable table = CreateTasksTable(tasks, _Parameters.ShowOnlySummaryData);
            // The grid columns are taken from the table, so they match whichever shape was built;
            // for example, the caption key for TaskGroup is GroupSummaryReportTaskGroup.
            foreach (DataColumn dataColumn in table.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = _TasksGridView.Columns.AddField(dataColumn.ColumnName);
                column.Visible = true;
                column.Caption = LocalizationManager.GetLocalizedText("GroupSummaryReport" + dataColumn.ColumnName);
            }
            _TasksGridControl.DataSource = table;

            if (!_Parameters.ShowOnlySummaryData)
            {
                // The group is the single grouping level; {1} shows only its value in group rows.
                _TasksGridView.GroupFormat = "{1}";
                // Looking these columns up by name only works for the detail shape, because the
                // summary table has no WorkingDate or Description; that is why this block is
                // inside the guard.
                _TasksGridView.Columns["TaskGroup"].GroupIndex = 0;
                // A memo editor, together with the designer's RowAutoHeight and WordWrap, lets
                // long descriptions span several lines.
                _TasksGridView.Columns["Description"].ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                _TasksGridView.Columns["WorkingDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                // The "d" pattern shows the short date of the current culture.
                _TasksGridView.Columns["WorkingDate"].DisplayFormat.FormatString = "d";
            }
        }

        /// <summary>
        /// Null and empty group names both map to the localized NoGroup text, so they land in one
        /// group. A real group whose name equals that text would share the same row.
        /// </summary>
        private static string GetGroupText(TaskToPrint task)
        {
            return string.IsNullOrEmpty(task.TaskGroup)
                       ? LocalizationManager.GetLocalizedText(DitEnums.TaskGroups.NoGroup.ToString())
                       : task.TaskGroup;
        }

        #endregion
    }
}
