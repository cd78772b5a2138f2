/*
 * Builds a one-day report by fetching the day's summary from the remote service, writing planned
 * time, realised time, completion count and the date into localized label templates, and binding
 * the day's tasks to a grid embedded in the detail band. The date constructor needs a fixed order:
 * designer setup, then localization, then the user's paper size, then the data fill, then width
 * adjustment. Init formats whatever text the labels hold after localization, so each label's text
 * must still contain its placeholders at that point. Tasks are grouped by their closed-list value,
 * and for an English UI they are also sorted by it and then by order number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing.Printing;

using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;

using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Data.Core.Utils;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Client.Controls.Core.TableControl.Utils;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace DallaNex.Client.Controls.Reports
{
    public class WorkingDayReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRShape xrShape2;
        private DevExpress.XtraReports.UI.XRShape xrShape1;
        private DevExpress.XtraReports.UI.XRLabel _ReportCaptionLabel;
        private DevExpress.XtraReports.UI.XRLabel _ReportFooterLabel;
        private DevExpress.XtraReports.UI.XRLabel _PlannedWorkingTimeLabel;
        private DevExpress.XtraReports.UI.WinControlContainer _TasksWinControlContainer;
        private DevExpress.XtraGrid.GridControl _TasksGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _TasksGridView;
        private DevExpress.XtraReports.UI.XRLabel _RealisedWorkingTimeLabel;
        private DevExpress.XtraReports.UI.XRLabel _TaskListLabel;
        private DevExpress.XtraReports.UI.XRLabel _TasksCompletedLabel;

        /// <summary>
        /// Set only by the date constructor; the parameterless constructor leaves it at its default
        /// and never calls Init.
        /// </summary>
        private readonly DateTime _Date;

        private readonly System.Resources.ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(WorkingDayReport).Name);
        private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
        /// <summary>
        /// Skips data loading, so the labels keep their raw templates and the paper stays the
        /// designer's A4.
        /// </summary>
        public WorkingDayReport()
        {
            this.InitializeComponent();
            this.Localize();
        }

        public WorkingDayReport(DateTime date)
        {
            _Date = date;

            this.InitializeComponent();
            this.Localize();            

            // Must follow InitializeComponent, which sets A4 and would otherwise overwrite the
            // user's choice.
            PaperKind = _UserSettings.GetPaperKind();
            
            Init();
            // Runs last because it reads PageWidth, which depends on the paper kind set above.
            // With A4 it gives 827 - 80 - 80 = 667, which matches the designer widths.
            ResizeWholeRowControls();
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
            this._TaskListLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._TasksCompletedLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._TasksWinControlContainer = new DevExpress.XtraReports.UI.WinControlContainer();
            this._TasksGridControl = new DevExpress.XtraGrid.GridControl();
            this._TasksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._RealisedWorkingTimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this._PlannedWorkingTimeLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrShape2 = new DevExpress.XtraReports.UI.XRShape();
            this.xrShape1 = new DevExpress.XtraReports.UI.XRShape();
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
            this._TaskListLabel,
            this._TasksCompletedLabel,
            this._TasksWinControlContainer,
            this._RealisedWorkingTimeLabel,
            this._PlannedWorkingTimeLabel});
            this.Detail.HeightF = 950F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // _TaskListLabel
            // 
            this._TaskListLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._TaskListLabel.BorderColor = System.Drawing.Color.Gray;
            this._TaskListLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this._TaskListLabel.BorderWidth = 1;
            this._TaskListLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._TaskListLabel.ForeColor = System.Drawing.Color.Black;
            this._TaskListLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 92.00001F);
            this._TaskListLabel.Name = "_TaskListLabel";
            this._TaskListLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this._TaskListLabel.SizeF = new System.Drawing.SizeF(667F, 21.99999F);
            this._TaskListLabel.StylePriority.UseBackColor = false;
            this._TaskListLabel.StylePriority.UseBorderColor = false;
            this._TaskListLabel.StylePriority.UseBorders = false;
            this._TaskListLabel.StylePriority.UseBorderWidth = false;
            this._TaskListLabel.StylePriority.UseFont = false;
            this._TaskListLabel.StylePriority.UseForeColor = false;
            this._TaskListLabel.StylePriority.UseTextAlignment = false;
            this._TaskListLabel.Text = "Task List";
            this._TaskListLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _TasksCompletedLabel
            // 
            this._TasksCompletedLabel.BackColor = System.Drawing.Color.Transparent;
            this._TasksCompletedLabel.BorderColor = System.Drawing.Color.Black;
            this._TasksCompletedLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this._TasksCompletedLabel.BorderWidth = 2;
            this._TasksCompletedLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._TasksCompletedLabel.ForeColor = System.Drawing.Color.Black;
            this._TasksCompletedLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 59.33332F);
            this._TasksCompletedLabel.Name = "_TasksCompletedLabel";
            this._TasksCompletedLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this._TasksCompletedLabel.SizeF = new System.Drawing.SizeF(215.625F, 27.16666F);
            this._TasksCompletedLabel.StylePriority.UseBackColor = false;
            this._TasksCompletedLabel.StylePriority.UseBorderColor = false;
            this._TasksCompletedLabel.StylePriority.UseBorders = false;
            this._TasksCompletedLabel.StylePriority.UseBorderWidth = false;
            this._TasksCompletedLabel.StylePriority.UseFont = false;
            this._TasksCompletedLabel.StylePriority.UseForeColor = false;
            this._TasksCompletedLabel.StylePriority.UseTextAlignment = false;
            this._TasksCompletedLabel.Text = "Tasks completed: {0}/{1}";
            this._TasksCompletedLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _TasksWinControlContainer
            // 
            this._TasksWinControlContainer.LocationFloat = new DevExpress.Utils.PointFloat(0F, 116F);
            this._TasksWinControlContainer.Name = "_TasksWinControlContainer";
            this._TasksWinControlContainer.SizeF = new System.Drawing.SizeF(666.9999F, 824F);
            this._TasksWinControlContainer.WinControl = this._TasksGridControl;
            // 
            // _TasksGridControl
            // 
            this._TasksGridControl.Location = new System.Drawing.Point(0, 0);
            this._TasksGridControl.MainView = this._TasksGridView;
            this._TasksGridControl.Name = "_TasksGridControl";
            this._TasksGridControl.Size = new System.Drawing.Size(640, 791);
            this._TasksGridControl.TabIndex = 0;
            this._TasksGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._TasksGridView});
            // 
            // _TasksGridView
            // 
            this._TasksGridView.Appearance.Row.Options.UseTextOptions = true;
            this._TasksGridView.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._TasksGridView.AppearancePrint.Row.Options.UseTextOptions = true;
            this._TasksGridView.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._TasksGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._TasksGridView.GridControl = this._TasksGridControl;
            this._TasksGridView.Name = "_TasksGridView";
            this._TasksGridView.OptionsView.RowAutoHeight = true;
            // 
            // _RealisedWorkingTimeLabel
            // 
            this._RealisedWorkingTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this._RealisedWorkingTimeLabel.BorderColor = System.Drawing.Color.Black;
            this._RealisedWorkingTimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this._RealisedWorkingTimeLabel.BorderWidth = 2;
            this._RealisedWorkingTimeLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._RealisedWorkingTimeLabel.ForeColor = System.Drawing.Color.Black;
            this._RealisedWorkingTimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 32.16667F);
            this._RealisedWorkingTimeLabel.Name = "_RealisedWorkingTimeLabel";
            this._RealisedWorkingTimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this._RealisedWorkingTimeLabel.SizeF = new System.Drawing.SizeF(215.625F, 27.16666F);
            this._RealisedWorkingTimeLabel.StylePriority.UseBackColor = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseBorderColor = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseBorders = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseBorderWidth = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseFont = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseForeColor = false;
            this._RealisedWorkingTimeLabel.StylePriority.UseTextAlignment = false;
            this._RealisedWorkingTimeLabel.Text = "Realised working time: {0}";
            this._RealisedWorkingTimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // _PlannedWorkingTimeLabel
            // 
            this._PlannedWorkingTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this._PlannedWorkingTimeLabel.BorderColor = System.Drawing.Color.Black;
            this._PlannedWorkingTimeLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this._PlannedWorkingTimeLabel.BorderWidth = 2;
            this._PlannedWorkingTimeLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._PlannedWorkingTimeLabel.ForeColor = System.Drawing.Color.Black;
            this._PlannedWorkingTimeLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this._PlannedWorkingTimeLabel.Name = "_PlannedWorkingTimeLabel";
            this._PlannedWorkingTimeLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this._PlannedWorkingTimeLabel.SizeF = new System.Drawing.SizeF(215.625F, 27.16666F);
            this._PlannedWorkingTimeLabel.StylePriority.UseBackColor = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseBorderColor = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseBorders = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseBorderWidth = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseFont = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseForeColor = false;
            this._PlannedWorkingTimeLabel.StylePriority.UseTextAlignment = false;
            this._PlannedWorkingTimeLabel.Text = "Planned working time: {0}";
            this._PlannedWorkingTimeLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrShape2,
            this.xrShape1,
            this._ReportCaptionLabel});
            this.TopMargin.HeightF = 90F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrShape2
            // 
            this.xrShape2.BorderColor = System.Drawing.Color.Transparent;
            this.xrShape2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrShape2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrShape2.LocationFloat = new DevExpress.Utils.PointFloat(617.5001F, 52.99999F);
            this.xrShape2.Name = "xrShape2";
            this.xrShape2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrShape2.SizeF = new System.Drawing.SizeF(27F, 27F);
            this.xrShape2.StylePriority.UseBorderColor = false;
            this.xrShape2.StylePriority.UseForeColor = false;
            this.xrShape2.StylePriority.UsePadding = false;
            // 
            // xrShape1
            // 
            this.xrShape1.BorderColor = System.Drawing.Color.Gainsboro;
            this.xrShape1.FillColor = System.Drawing.Color.Gainsboro;
            this.xrShape1.ForeColor = System.Drawing.Color.Gainsboro;
            this.xrShape1.LocationFloat = new DevExpress.Utils.PointFloat(630.0001F, 52.99999F);
            this.xrShape1.Name = "xrShape1";
            this.xrShape1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrShape1.SizeF = new System.Drawing.SizeF(27F, 27F);
            this.xrShape1.StylePriority.UseBorderColor = false;
            this.xrShape1.StylePriority.UseForeColor = false;
            this.xrShape1.StylePriority.UsePadding = false;
            // 
            // _ReportCaptionLabel
            // 
            this._ReportCaptionLabel.BackColor = System.Drawing.Color.LightSkyBlue;
            this._ReportCaptionLabel.BorderColor = System.Drawing.Color.RoyalBlue;
            this._ReportCaptionLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this._ReportCaptionLabel.BorderWidth = 2;
            this._ReportCaptionLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this._ReportCaptionLabel.ForeColor = System.Drawing.Color.White;
            this._ReportCaptionLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 42.16666F);
            this._ReportCaptionLabel.Name = "_ReportCaptionLabel";
            this._ReportCaptionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 2, 0, 0, 100F);
            this._ReportCaptionLabel.SizeF = new System.Drawing.SizeF(667F, 47.29166F);
            this._ReportCaptionLabel.StylePriority.UseBackColor = false;
            this._ReportCaptionLabel.StylePriority.UseBorderColor = false;
            this._ReportCaptionLabel.StylePriority.UseBorders = false;
            this._ReportCaptionLabel.StylePriority.UseBorderWidth = false;
            this._ReportCaptionLabel.StylePriority.UseFont = false;
            this._ReportCaptionLabel.StylePriority.UseForeColor = false;
            this._ReportCaptionLabel.StylePriority.UsePadding = false;
            this._ReportCaptionLabel.StylePriority.UseTextAlignment = false;
            this._ReportCaptionLabel.Text = "DallaNex - Working Day - {0}";
            this._ReportCaptionLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this._ReportFooterLabel});
            this.BottomMargin.HeightF = 50F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // _ReportFooterLabel
            // 
            this._ReportFooterLabel.BackColor = System.Drawing.Color.Gainsboro;
            this._ReportFooterLabel.BorderColor = System.Drawing.Color.Black;
            this._ReportFooterLabel.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this._ReportFooterLabel.BorderWidth = 2;
            this._ReportFooterLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this._ReportFooterLabel.ForeColor = System.Drawing.Color.Black;
            this._ReportFooterLabel.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this._ReportFooterLabel.Name = "_ReportFooterLabel";
            this._ReportFooterLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this._ReportFooterLabel.SizeF = new System.Drawing.SizeF(666.9999F, 27.16662F);
            this._ReportFooterLabel.StylePriority.UseBackColor = false;
            this._ReportFooterLabel.StylePriority.UseBorderColor = false;
            this._ReportFooterLabel.StylePriority.UseBorders = false;
            this._ReportFooterLabel.StylePriority.UseBorderWidth = false;
            this._ReportFooterLabel.StylePriority.UseFont = false;
            this._ReportFooterLabel.StylePriority.UseForeColor = false;
            this._ReportFooterLabel.StylePriority.UseTextAlignment = false;
            this._ReportFooterLabel.Text = "DallaNex  ::  Working Day Report";
            this._ReportFooterLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // WorkingDayReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(80, 80, 90, 50);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TasksGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Each label's Text starts as the designer's English template and is passed to the form's
        /// resource manager so it can be replaced.
        /// </summary>
        private void Localize()
        {
            _ResourceManager.ApplyLocalizationTo(_TaskListLabel);
            _ResourceManager.ApplyLocalizationTo(_TasksCompletedLabel);
            _ResourceManager.ApplyLocalizationTo(_RealisedWorkingTimeLabel);
            _ResourceManager.ApplyLocalizationTo(_PlannedWorkingTimeLabel);

            // report caption
            _ResourceManager.ApplyLocalizationTo(_ReportCaptionLabel);
            _ResourceManager.ApplyLocalizationTo(_ReportFooterLabel);
        }

        /// <summary>
        /// Looks up a key in this report's own resources, unlike Localize(string), which reads the
        /// shared common texts.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        #region public methods

        public static void ShowPreview(DateTime date)
        {
            // The report is built inside the delegate, so a failure in the constructor's remote
            // fetch surfaces through ExceptionEventHandler.Run instead of escaping this method.
            ExceptionEventHandler.Run(delegate
            {
                WorkingDayReport report = new WorkingDayReport(date);

                report.ShowPreview();                
            });
        }

        #endregion        
        #region private methods
        private void Init()
        {
            // A single remote call supplies both the totals and the task rows for the day.
            WorkingDayReportSummary summary = DitRemote.GetInstance().GetWorkingDayReportData(_Date);
            IList<WorkingDayReportTask> list = summary.List;

            // summary process
            _PlannedWorkingTimeLabel.Text = String.Format(_PlannedWorkingTimeLabel.Text, DateTimeUtils.GetTimeFromMinutes(summary.Planned));
            _RealisedWorkingTimeLabel.Text = String.Format(_RealisedWorkingTimeLabel.Text, DateTimeUtils.GetTimeFromMinutes(summary.Realised));
            // For example, 3 completed out of 5 listed tasks gives "Tasks completed: 3/5".
            _TasksCompletedLabel.Text = String.Format(_TasksCompletedLabel.Text, summary.Completed, list.Count);            
            _ReportCaptionLabel.Text = string.Format(_ReportCaptionLabel.Text, _Date.ToLongDateString());

            // The field names must match the column names of the DataTable built from
            // WorkingDayReportTask, or the columns stay empty. IsInsideClosedListGroupValue is
            // added but not made visible, because it serves only as the grouping column.
            _TasksGridView.Columns.AddField("IsInsideClosedListGroupValue");
            _TasksGridView.Columns.AddField("SortOrder");
            _TasksGridView.Columns.AddField("Description");
            _TasksGridView.Columns.AddField("DurationMinutes");
            _TasksGridView.Columns.AddField("IsCompleted");

            _TasksGridView.Columns["Description"].Visible = true;
            // A memo editor, together with RowAutoHeight and word wrap from the designer, lets a
            // long description take several lines.
            _TasksGridView.Columns["Description"].ColumnEdit = new RepositoryItemMemoEdit();
            _TasksGridView.Columns["DurationMinutes"].Visible = true;
            _TasksGridView.Columns["IsCompleted"].Visible = true;
            _TasksGridView.Columns["SortOrder"].Visible = true;

            _TasksGridView.Columns["SortOrder"].VisibleIndex = 0;
            _TasksGridView.Columns["Description"].Caption = LocalizationManager.GetLocalizedText("TodayUrgentTaskSummaryDescription");
            _TasksGridView.Columns["DurationMinutes"].Caption = LocalizationManager.GetLocalizedText("TodayUrgentTaskSummaryDurationMinutes");
            _TasksGridView.Columns["IsCompleted"].Caption = LocalizationManager.GetLocalizedText("TodayUrgentTaskSummaryIsCompleted");

            DataTable dt = DataTableUtils.GetInstance().GetDataTableFromType(typeof(WorkingDayReportTask));
            FillDataTableWithRows(ref dt, list);

            _TasksGridControl.DataSource = dt;

            // {1} shows only the group value in group rows, without the column caption.
            _TasksGridView.GroupFormat = "{1}";

            // Explicit sorting applies only when the UI language is English; in any other
            // language, rows keep the grid's default order inside each group.
            if (DitEnums.LanguagesEnumMap[DitEnums.Languages.English].Equals(NcApplication.GetTwoLetterISOLanguageName))
            {
                _TasksGridView.Columns["IsInsideClosedListGroupValue"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                _TasksGridView.Columns["IsInsideClosedListGroupValue"].SortIndex = 0;
                _TasksGridView.Columns["SortOrder"].SortIndex = 1;
            }

            DevExpress.XtraGrid.Columns.GridColumn group = _TasksGridView.Columns["IsInsideClosedListGroupValue"];
            // Group index 0 makes the closed-list value the single grouping level.
            group.GroupIndex = 0;

            // set some widths
            _TasksGridView.Columns["SortOrder"].Width = 50;
            // The fixed columns take 50 + 70 + 70 = 190, so with the designer's grid width of 640,
            // Description gets 450.
            _TasksGridView.Columns["Description"].Width = _TasksGridControl.Width - (50+70+70);
            _TasksGridView.Columns["DurationMinutes"].Width = 70;
            _TasksGridView.Columns["IsCompleted"].Width = 70;
            _TasksGridView.Columns["SortOrder"].Caption = "#";
        }

        private void ResizeWholeRowControls()
        {
            float val = PageWidth - Margins.Left - Margins.Right;

            _ReportCaptionLabel.WidthF = val;
            _TaskListLabel.WidthF = val;
            _ReportFooterLabel.WidthF = val;
        }

        /// <summary>
        /// Returns without changes when either argument is null. Each row is built from the item's
        /// runtime type.
        /// </summary>
        public void FillDataTableWithRows(ref DataTable table, IList<WorkingDayReportTask> list)
        {
            if (list == null || table == null)
                return;

            for (int x = 0; x < list.Count; x++)
            {
                object item = list[x];
                Type t = item.GetType();
                DataRow row = DataTableUtils.GetInstance().CreateDataRow(table, item, t);
                table.Rows.Add(row);
            }
            // Marks the added rows as unchanged, so the table starts without pending changes.
            table.AcceptChanges();
        }
        #endregion        
    }
}
