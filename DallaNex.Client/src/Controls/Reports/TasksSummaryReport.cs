/*
 * Summary report of a week, a month or a year. OpenReport lets the user pick the period in
 * TasksSummaryIntervalDefinitionForm and previews the report of the chosen interval. The report
 * fetches the period's figures with one remote call (LoadFinAndUnFinTaskResultData) and shows the
 * totals in localized label templates and one table row per day (per month for a year): completed
 * and uncompleted tasks, planned and realised hours, planned and urgent tasks. The three record
 * lists of the data come from the server in the same order, one entry per day or month, so the
 * rows join them by position.
 */
using System;
using System.Collections;
using System.Data;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Data.Core.Utils;

namespace DallaNex.Client.Controls.Reports
{
    /// <summary>
    /// Previews the summary of a period the user picks. OpenReport passes the chosen interval,
    /// together with its own period type argument, to the constructor. The constructor lays out the
    /// controls, localizes the templates, applies the user's paper size and runs Init. Init makes
    /// one remote call and formats each label only from the part of the data that is present. It
    /// then adds the grid columns and binds them to CreateSummaryTable. The period type is used
    /// twice: as an argument to the server call and, inside CreateSummaryTable, to choose between a
    /// month name and a date for each row. Count lets the table builder treat a missing record list
    /// as an empty one.
    /// </summary>
    public class TasksSummaryReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel _ReportCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel _ReportFooterLabel;
        private DevExpress.XtraReports.UI.XRLabel _TasksCompletedLabel;
        private DevExpress.XtraReports.UI.XRLabel _WorkloadLabel;
        private DevExpress.XtraReports.UI.XRLabel _PlannedAndUrgentTasksLabel;
        private DevExpress.XtraReports.UI.WinControlContainer _SummaryWinControlContainer;
        private DevExpress.XtraGrid.GridControl _SummaryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _SummaryGridView;

        /// <summary>
        /// Sent to the server and shown in the caption as from and to dates.
        /// </summary>
        private readonly DateInterval _DateInterval;
        /// <summary>
        /// Sent to the server with the interval, and it decides how CreateSummaryTable formats the
        /// Period column.
        /// </summary>
        private readonly DitEnums.TimePeriodTypes _TimePeriodType;
        /// <summary>
        /// Resource set named after this class; Localize uses it for the five label templates.
        /// </summary>
        private readonly System.Resources.ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(TasksSummaryReport).Name);
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();

        public TasksSummaryReport(DateInterval dateInterval, DitEnums.TimePeriodTypes timePeriodType)
        {
            _DateInterval = dateInterval;
            _TimePeriodType = timePeriodType;

            this.InitializeComponent();
            // Init formats the localized templates, so they have to be in place before Init runs.
            this.Localize();
            // Replaces the designer's A4 with the paper kind from the user's settings.
            PaperKind = _UserSettings.GetPaperKind();
            // Fetches the data during construction, so a remote failure is thrown from the
            // constructor.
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
            this._TasksCompletedLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._WorkloadLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._PlannedAndUrgentTasksLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._SummaryWinControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            this._SummaryGridControl = new DevExpress.XtraGrid.GridControl();
            this._SummaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this._ReportCaptionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this._ReportFooterLabel = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this._SummaryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SummaryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this._TasksCompletedLabel,
            this._WorkloadLabel,
            this._PlannedAndUrgentTasksLabel,
            this._SummaryWinControlContainer});
            this.Detail.HeightF = 950F;
            this.Detail.Name = "Detail";
            // 
            // _TasksCompletedLabel
            // 
            this._TasksCompletedLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._TasksCompletedLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this._TasksCompletedLabel.Name = "_TasksCompletedLabel";
            this._TasksCompletedLabel.SizeF = new System.Drawing.SizeF(667F, 27F);
            this._TasksCompletedLabel.Text = "Tasks completed: {0}, uncompleted: {1}";
            this._TasksCompletedLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _WorkloadLabel
            // 
            this._WorkloadLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._WorkloadLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32F);
            this._WorkloadLabel.Name = "_WorkloadLabel";
            this._WorkloadLabel.SizeF = new System.Drawing.SizeF(667F, 27F);
            this._WorkloadLabel.Text = "Average planned time: {0}, average realised time: {1}";
            this._WorkloadLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _PlannedAndUrgentTasksLabel
            // 
            this._PlannedAndUrgentTasksLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._PlannedAndUrgentTasksLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 59F);
            this._PlannedAndUrgentTasksLabel.Name = "_PlannedAndUrgentTasksLabel";
            this._PlannedAndUrgentTasksLabel.SizeF = new System.Drawing.SizeF(667F, 27F);
            this._PlannedAndUrgentTasksLabel.Text = "Planned tasks: {0} ({1}), urgent tasks: {2} ({3})";
            this._PlannedAndUrgentTasksLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _SummaryWinControlContainer
            // 
            this._SummaryWinControlContainer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 96F);
            this._SummaryWinControlContainer.Name = "_SummaryWinControlContainer";
            this._SummaryWinControlContainer.SizeF = new System.Drawing.SizeF(667F, 840F);
            this._SummaryWinControlContainer.WinControl = this._SummaryGridControl;
            // 
            // _SummaryGridControl
            // 
            this._SummaryGridControl.Location = new System.Drawing.Point(0, 0);
            this._SummaryGridControl.MainView = this._SummaryGridView;
            this._SummaryGridControl.Name = "_SummaryGridControl";
            this._SummaryGridControl.Size = new System.Drawing.Size(640, 806);
            this._SummaryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._SummaryGridView});
            // 
            // _SummaryGridView
            // 
            this._SummaryGridView.GridControl = this._SummaryGridControl;
            this._SummaryGridView.Name = "_SummaryGridView";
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
            this._ReportCaptionLabel.Text = "DallaNex - Tasks Summary - {0} - {1}";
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
            this._ReportFooterLabel.Text = "DallaNex  ::  Tasks Summary Report";
            this._ReportFooterLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TasksSummaryReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(80, 80, 90, 50);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ((System.ComponentModel.ISupportInitialize)(this._SummaryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SummaryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private void Localize()
        {
            _ResourceManager.ApplyLocalizationTo(_TasksCompletedLabel);
            _ResourceManager.ApplyLocalizationTo(_WorkloadLabel);
            _ResourceManager.ApplyLocalizationTo(_PlannedAndUrgentTasksLabel);
            _ResourceManager.ApplyLocalizationTo(_ReportCaptionLabel);
            _ResourceManager.ApplyLocalizationTo(_ReportFooterLabel);
        }

        #region public methods

        /// <summary>
        /// Asks for the period containing the given date and previews its report; nothing is shown
        /// when the user cancels.
        /// </summary>
        public static void OpenReport(DateTime date, DitEnums.TimePeriodTypes timePeriodType)
        {
            // The handler casts its event args to DateIntervalEventArgs and uses only the interval
            // from them.
            using (var form = new TasksSummaryIntervalDefinitionForm(date, timePeriodType))
            {
                form.ConfirmTasksSummaryInterval += delegate(object sender, EventArgs e)
                {
                    ExceptionEventHandler.Run(delegate
                    {
                        // The period type comes from the OpenReport argument captured by the
                        // delegate, not from the event args.
                        var report = new TasksSummaryReport(((DateIntervalEventArgs)e).DateInterval, timePeriodType);
                        report.ShowPreview();
                    });
                };
                // Blocks until the dialog closes; the preview opens from inside the handler, and
                // the form is disposed when the using block ends.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// One row per entry of the record lists: Period (the day, or the month for a year),
        /// Completed, Uncompleted, PlannedHours, RealisedHours, PlannedTasks and UrgentTasks. A
        /// list that is missing or shorter leaves its columns at zero.
        /// </summary>
        public static DataTable CreateSummaryTable(TaskSummaryReportData data, DitEnums.TimePeriodTypes timePeriodType)
        {
            var table = new DataTable("TasksSummary");
            table.Columns.Add("Period", typeof(string));
            table.Columns.Add("Completed", typeof(long));
            table.Columns.Add("Uncompleted", typeof(long));
            table.Columns.Add("PlannedHours", typeof(decimal));
            table.Columns.Add("RealisedHours", typeof(decimal));
            table.Columns.Add("PlannedTasks", typeof(int));
            table.Columns.Add("UrgentTasks", typeof(int));

            // Each part of the data may be null; a null list is treated as empty by Count.
            IList completeness = data.TaskCompletenessData != null ? data.TaskCompletenessData.RecordList : null;
            IList workload = data.WorkloadMonthlyData != null ? data.WorkloadMonthlyData.RecordList : null;
            IList plannedAndUrgent = data.PlannedAndUrgentTasksMonthly != null ? data.PlannedAndUrgentTasksMonthly.RecordList : null;
            // The row count is the length of the longest list. For example, list lengths 7, 7 and
            // 0 give 7 rows, each with zero planned and urgent tasks.
            int count = Math.Max(Count(completeness), Math.Max(Count(workload), Count(plannedAndUrgent)));

            for (int i = 0; i < count; i++)
            {
                // Guards the index against the shorter lists. The casts expect each list to hold
                // its own record type; any other element type throws InvalidCastException.
                var completenessTask = i < Count(completeness) ? (CompletenessTask)completeness[i] : null;
                var workloadDaily = i < Count(workload) ? (WorkloadDaily)workload[i] : null;
                var plannedAndUrgentTaskDaily = i < Count(plannedAndUrgent) ? (PlannedAndUrgentTaskDaily)plannedAndUrgent[i] : null;

                // Takes the date from the first record present, in the order completeness,
                // workload, then planned and urgent. Because count is the longest length, at least
                // one list reaches each index.
                DateTime date = completenessTask != null ? completenessTask.Date
                                : workloadDaily != null ? workloadDaily.Date : plannedAndUrgentTaskDaily.Date;
                DataRow row = table.NewRow();
                // For Annual, "MMMM" gives the full month name in the current culture, such as
                // March; for other periods, the short date.
                row["Period"] = timePeriodType == DitEnums.TimePeriodTypes.Annual ? date.ToString("MMMM") : date.ToShortDateString();
                row["Completed"] = completenessTask != null ? completenessTask.Completed : 0;
                row["Uncompleted"] = completenessTask != null ? completenessTask.Uncompleted : 0;
                // Times are rounded to two decimals; a missing workload record shows 0.
                row["PlannedHours"] = workloadDaily != null ? Math.Round(workloadDaily.PlannedTime, 2) : 0;
                row["RealisedHours"] = workloadDaily != null ? Math.Round(workloadDaily.RealisedTime, 2) : 0;
                row["PlannedTasks"] = plannedAndUrgentTaskDaily != null ? plannedAndUrgentTaskDaily.PlannedTaskItems : 0;
                row["UrgentTasks"] = plannedAndUrgentTaskDaily != null ? plannedAndUrgentTaskDaily.UrgentTaskItems : 0;
                table.Rows.Add(row);
            }
            // Marks the built rows as unchanged before the table is bound.
            table.AcceptChanges();
            return table;
        }

        #endregion

        #region private methods

        private void Init()
        {
            // One remote call provides both the label totals and the table rows.
            TaskSummaryReportData data = DitRemote.GetInstance().LoadFinAndUnFinTaskResultData(_DateInterval, _TimePeriodType);

            // A missing FromDate or ToDate is printed as DateTime.MinValue.
            _ReportCaptionLabel.Text = string.Format(_ReportCaptionLabel.Text,
                                                     _DateInterval.FromDate.GetValueOrDefault().ToShortDateString(),
                                                     _DateInterval.ToDate.GetValueOrDefault().ToShortDateString());
            // Each label is formatted only when its part of the data is present; otherwise it
            // keeps its localized template text.
            if (data.TaskCompletenessData != null)
            {
                _TasksCompletedLabel.Text = string.Format(_TasksCompletedLabel.Text,
                                                          data.TaskCompletenessData.SumOfCompletedTasks,
                                                          data.TaskCompletenessData.SumOfUncompletedTasks);
            }
            if (data.WorkloadMonthlyData != null)
            {
                // The averages go through GetTimeFromMinutes, so the server values are minute
                // counts shown as time text.
                _WorkloadLabel.Text = string.Format(_WorkloadLabel.Text,
                                                    DateTimeUtils.GetTimeFromMinutes(data.WorkloadMonthlyData.AvgPlannedTime),
                                                    DateTimeUtils.GetTimeFromMinutes(data.WorkloadMonthlyData.AvgRealisedTime));
            }
            if (data.PlannedAndUrgentTasksMonthly != null)
            {
                PlannedAndUrgentTasksMonthly plannedAndUrgent = data.PlannedAndUrgentTasksMonthly;
                _PlannedAndUrgentTasksLabel.Text = string.Format(_PlannedAndUrgentTasksLabel.Text,
                                                                 plannedAndUrgent.SumPlannedTasks,
                                                                 DateTimeUtils.GetTimeFromMinutes(plannedAndUrgent.SumPlannedTaskTime),
                                                                 plannedAndUrgent.SumUrgentTasks,
                                                                 DateTimeUtils.GetTimeFromMinutes(plannedAndUrgent.SumUrgentTaskTime));
            }

            // The field names must match the column names in CreateSummaryTable, because the grid
            // binds columns to table columns by name.
            _SummaryGridView.Columns.AddField("Period").Visible = true;
            _SummaryGridView.Columns.AddField("Completed").Visible = true;
            _SummaryGridView.Columns.AddField("Uncompleted").Visible = true;
            _SummaryGridView.Columns.AddField("PlannedHours").Visible = true;
            _SummaryGridView.Columns.AddField("RealisedHours").Visible = true;
            _SummaryGridView.Columns.AddField("PlannedTasks").Visible = true;
            _SummaryGridView.Columns.AddField("UrgentTasks").Visible = true;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in _SummaryGridView.Columns)
            {
                // Each caption key is the class name plus the field name, for example
                // TasksSummaryReportPlannedHours.
                column.Caption = LocalizationManager.GetLocalizedText("TasksSummaryReport" + column.FieldName);
            }
            // Binding happens after the columns exist, so the grid uses these columns and their
            // localized captions.
            _SummaryGridControl.DataSource = CreateSummaryTable(data, _TimePeriodType);
        }

        /// <summary>
        /// Gives 0 for a null list, so a missing part of the data counts as an empty list in
        /// CreateSummaryTable.
        /// </summary>
        private static int Count(IList list)
        {
            return list != null ? list.Count : 0;
        }

        #endregion
    }
}
