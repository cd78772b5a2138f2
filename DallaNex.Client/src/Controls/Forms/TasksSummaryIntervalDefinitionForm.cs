/*
 * Lets the user pick one day in a calendar and fills the read-only start and end editors with the
 * week, month or year that contains it, chosen by the period type given to the constructor. The
 * constructors build and localize the controls and hook the Load event. On load the calendar gets
 * the given date, and its change events all go to one handler that recomputes the interval and,
 * when groups are shown, fetches the groups for that span from DitRemote. Confirm raises
 * ConfirmTasksSummaryInterval with the interval, plus the group options when groups are shown,
 * then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Client.Controls.UserControls;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DialogResult = System.Windows.Forms.DialogResult;
using EventArgs = System.EventArgs;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Components;

namespace DallaNex.Client.Controls.Forms {
    /// <summary>
    /// Turns one picked day into a report date span and hands that span to subscribers of the
    /// confirm event. The constructors fix the period type, the starting date and the groups flag
    /// in read-only fields. The load handler seeds the calendar with that date. Each recompute
    /// writes the span into the two read-only date editors, and confirm reads the span back from
    /// those editors rather than recalculating it. The date helpers at the end depend on no form
    /// state. Only the argument-taking constructors create controls and wire up the handlers.
    /// </summary>
    public class TasksSummaryIntervalDefinitionForm : XtraForm {
        private IContainer components;
        private Panel panel1;
        private PanelControl panelControl1;
        private LabelControl _InstructionsLabel;
        private GroupControl _CalculatedIntervalGroupControl;
        private GroupControl _CalendarGroupControl;
        private DateNavigator _DateNavigator;
        private SimpleButton _ConfirmButton;
        private SimpleButton _CancelButton;
        private LabelControl _EndLabel;
        private LabelControl _StartLabel;
        private DateEdit _EndDateEdit;
        private DateEdit _StartDateEdit;
        private LabelControl _TitleLabel;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private GroupControl _OtherOptionsGroupControl;
        private GroupReportParametersUserControl groupReportParametersUserControl1;

        /// <summary>
        /// Set only by the three-argument constructor; when false the groups control stays hidden,
        /// no groups are fetched and confirm sends only the interval.
        /// </summary>
        private readonly Boolean _ShowGroups;
        /// <summary>
        /// Read only in OnFormLoad, where it replaces the navigator's designer date; later picks
        /// are read from the navigator, not from this field.
        /// </summary>
        private readonly DateTime _DateTime;
        /// <summary>
        /// Chooses the branch in the interval handler and the label in the title; an unlisted value
        /// gets annual dates but an empty title label.
        /// </summary>
        private readonly DitEnums.TimePeriodTypes _TimePeriodType;

        /// <summary>
        /// Keyed by the form's type name, so it serves form-specific strings, while Localize below
        /// uses the shared common texts.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(TasksSummaryIntervalDefinitionForm).Name);

        /// <summary>
        /// Leaves every control field null and never runs Init, so a form built this way has no
        /// Load handler and computes no interval.
        /// </summary>
        public TasksSummaryIntervalDefinitionForm() {
        }

        /// <summary>
        /// The chained constructor hides the groups control first, so it becomes visible only here,
        /// after InitializeComponent has created it.
        /// </summary>
        public TasksSummaryIntervalDefinitionForm(DateTime dateTime, DitEnums.TimePeriodTypes timePeriodType, Boolean showGroups) : this(dateTime, timePeriodType) {
            _ShowGroups = showGroups;
            if (_ShowGroups) {
                groupReportParametersUserControl1.Visible = true;
            }
        }

        /// <summary>
        /// The parameterless constructor creates no controls, so every setup step lives here; the
        /// editor localizer is set before InitializeComponent so the new editors pick it up.
        /// </summary>
        public TasksSummaryIntervalDefinitionForm(DateTime dateTime, DitEnums.TimePeriodTypes timePeriodType) : this() {
            Localizer.Active = new EditorLocalizer();

            InitializeComponent();
            Localize();

            // Localize runs before these fields are set, and it does not read them.
            _DateTime = dateTime;
            _TimePeriodType = timePeriodType;
            groupReportParametersUserControl1.Visible = false;
            Init();
        }

        private void Localize() {
            // The caption comes from this form's own resources, but the button texts come from the
            // common pool shared with other forms.
            Text = LocalizeFromForm("Text");
            _ConfirmButton.Text = Localize("Confirm");
            _CancelButton.Text = Localize("Cancel");

            _ResourceManager.ApplyLocalizationTo(_TitleLabel);
            _ResourceManager.ApplyLocalizationTo(_InstructionsLabel);
            _ResourceManager.ApplyLocalizationTo(_CalculatedIntervalGroupControl);
            _ResourceManager.ApplyLocalizationTo(_EndLabel);
            _ResourceManager.ApplyLocalizationTo(_StartLabel);
            _ResourceManager.ApplyLocalizationTo(_CalendarGroupControl);
            _ResourceManager.ApplyLocalizationTo(_OtherOptionsGroupControl);
        }

        protected String LocalizeFromForm(String key) {
            return _ResourceManager.GetString(key);
        }

        protected String Localize(String key) {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        /// <summary>
        /// Single selection keeps _DateNavigator.DateTime one day, which the interval handler
        /// reads.
        /// </summary>
        private void Init() {
            _DateNavigator.Multiselect = false;
            // Nothing is computed until Load fires, so the editors stay empty between construction
            // and the form being shown.
            Load += OnFormLoad;
        }

        /// <summary>
        /// Any period type other than the three listed leaves label empty, so the title is
        /// formatted with an empty string.
        /// </summary>
        private void SetLabelsByTimePeriodType(DitEnums.TimePeriodTypes timePeriodType) {
            var label = String.Empty;
            switch (timePeriodType) {
                case DitEnums.TimePeriodTypes.Weekly:
                    label = LocalizationManager.GetLocalizedText("Weekly");
                    break;
                case DitEnums.TimePeriodTypes.Monthly:
                    label = LocalizationManager.GetLocalizedText("Monthly");
                    break;
                case DitEnums.TimePeriodTypes.Annual:
                    label = LocalizationManager.GetLocalizedText("Annual");
                    break;
            }
            // The localized TypeReport text is used as a format string, and the period label fills
            // its placeholder.
            _TitleLabel.Text = String.Format(LocalizationManager.GetLocalizedText("TypeReport"), label);
        }

        private void OnFormLoad(object sender, EventArgs e) {
            // The designer also binds the navigator's Click to the same handler, so a click, the
            // Today button or an edit all recompute the interval.
            _DateNavigator.TodayButton.Click += OnDateNavigatorEditDateModified;
            _DateNavigator.EditDateModified += OnDateNavigatorEditDateModified;
            // This replaces the fixed designer date with the constructor's date before the first
            // recompute reads it.
            _DateNavigator.DateTime = _DateTime;
            // Called directly so the editors, and the groups when shown, are filled on load
            // whether or not the assignment above raised a change event.
            OnDateNavigatorEditDateModified(this, EventArgs.Empty);
            // The title depends only on the period type, so it is set once here and is not
            // refreshed on later date changes.
            SetLabelsByTimePeriodType(_TimePeriodType);
        }

        /// <summary>
        /// Monthly with 17 May 2010 gives 1 May 00:00 to 31 May 23:59:59.999; Weekly with a Monday
        /// week start and Wed 19 May gives Mon 17 May to Sun 23 May 23:59:59.999; every other type
        /// takes the annual branch.
        /// </summary>
        private void OnDateNavigatorEditDateModified(object sender, EventArgs e) {
            // With single selection this is the one picked day; every branch below rebuilds dates
            // from its parts or from its Date, so its time of day is dropped.
            var dateTime = _DateNavigator.DateTime;

            if (_TimePeriodType.Equals(DitEnums.TimePeriodTypes.Monthly)) {
                _StartDateEdit.DateTime = FirstOfMonth(dateTime);
                _EndDateEdit.DateTime = LastOfMonth(dateTime);
            }
            else if (_TimePeriodType.Equals(DitEnums.TimePeriodTypes.Weekly)) {
                _StartDateEdit.DateTime = GetFirstDayOfWeek(dateTime);
                // The start is already at midnight, so seven days less one millisecond ends at the
                // last instant of the seventh day.
                _EndDateEdit.DateTime = _StartDateEdit.DateTime.AddDays(7).AddMilliseconds(-1);
            }
            else {
                // Midnight on 1 January of the picked year; a pick of 17 May 2010 gives 1 Jan 2010
                // 00:00.
                _StartDateEdit.DateTime = new DateTime(dateTime.Year, 1, 1);
                _EndDateEdit.DateTime = LastDayOfYear(dateTime);
            }

            if (_ShowGroups) {
                // The remote call runs on the UI thread each time the picked date changes.
                var dateInterval = new DateInterval(_StartDateEdit.DateTime, _EndDateEdit.DateTime);
                // The span sent here is exactly what the editors show, so the groups offered
                // always match the visible interval.
                var groups = DitRemote.GetInstance().GetGroups(dateInterval);
                groupReportParametersUserControl1.SetGroupsControl(groups);
            }
        }

        private void OnCancelButtonClick(Object sender, EventArgs e) {
            // No event is raised, so subscribers only learn of a cancel through the form closing;
            // the button also carries DialogResult.Cancel.
            Close();
        }

        private void OnConfirmButtonClick(Object sender, EventArgs e) {
            // The interval comes from the editors, so it is whatever the last date change
            // computed.
            var dateInterval = new DateInterval(_StartDateEdit.DateTime, _EndDateEdit.DateTime);
            if (_ShowGroups) {
                // All three options are read at confirm time, so they reflect whatever the user
                // set in the groups control after the last date change.
                var summaryOnly = groupReportParametersUserControl1.ShowSummaryDataOnly();
                var groups = groupReportParametersUserControl1.GetGroups();
                var includes = groupReportParametersUserControl1.GetIncludeOptions();
                // Subscribers get these args in the EventArgs parameter and must cast to
                // DateIntervalAndGroupsEventArgs or DateIntervalEventArgs according to whether
                // groups were shown.
                ConfirmTasksSummaryInterval?.Invoke(this, new DateIntervalAndGroupsEventArgs(dateInterval, groups, summaryOnly, includes));
            }
            else {
                ConfirmTasksSummaryInterval?.Invoke(this, new DateIntervalEventArgs(dateInterval));
            }
            // Closing comes after the event, so subscribers run while the form and its controls
            // still exist.
            Close();
        }

        /// <summary>
        /// Declared with the plain EventHandler signature, so the interval travels inside the
        /// EventArgs object and not as a typed parameter.
        /// </summary>
        public event EventHandler ConfirmTasksSummaryInterval;

        /// <summary>
        /// A date in 2010 gives 1 Jan 2011 less one millisecond, 31 Dec 2010 23:59:59.999; year
        /// 9999 throws because the next year cannot be built.
        /// </summary>
        public static DateTime LastDayOfYear(DateTime d) {
            // Midnight on the first day of the following year is the anchor; stepping back from it
            // avoids handling leap years by hand.
            var d1 = new DateTime(d.Year + 1, 1, 1);
            return d1.AddMilliseconds(-1);
        }

        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek) {
            // Uses the calling thread's current culture, so the same date can give a different
            // week start on machines with different regional settings.
            var defaultCultureInfo = CultureInfo.CurrentCulture;
            return GetFirstDayOfWeek(dayInWeek, defaultCultureInfo);
        }

        /// <summary>
        /// Steps back one day at a time, at most six steps, and drops the time of day; with a
        /// Sunday week start a Thursday moves back four days.
        /// </summary>
        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek, CultureInfo cultureInfo) {
            var firstDay = cultureInfo.DateTimeFormat.FirstDayOfWeek;
            var date = dayInWeek.Date;
            for (; date.DayOfWeek != firstDay; date = date.AddDays(-1)) {
            }
            return date;
        }

        public DateTime FirstOfMonth(DateTime dt) {
            // Midnight on the first day; for 17 May 2010 14:30 this gives 1 May 2010 00:00.
            return new DateTime(dt.Year, dt.Month, 1);
        }

        /// <summary>
        /// AddMonths handles month length, so February 2012 ends at 29 Feb 23:59:59.999.
        /// </summary>
        public DateTime LastOfMonth(DateTime dt) {
            var d1 = FirstOfMonth(dt);
            return d1.AddMonths(1).AddMilliseconds(-1);
        }

        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so this check keeps Dispose from
            // calling into a null container.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions set here are replaced by Localize, and the navigator's fixed date is replaced
        /// in OnFormLoad.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(TasksSummaryIntervalDefinitionForm));
            _ConfirmButton = new SimpleButton();
            _CancelButton = new SimpleButton();
            panel1 = new Panel();
            _OtherOptionsGroupControl = new GroupControl();
            groupReportParametersUserControl1 = new GroupReportParametersUserControl();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            _TitleLabel = new LabelControl();
            panelControl1 = new PanelControl();
            _InstructionsLabel = new LabelControl();
            _CalculatedIntervalGroupControl = new GroupControl();
            _EndLabel = new LabelControl();
            _StartLabel = new LabelControl();
            _EndDateEdit = new DateEdit();
            _StartDateEdit = new DateEdit();
            _CalendarGroupControl = new GroupControl();
            _DateNavigator = new DateNavigator();
            panel1.SuspendLayout();
            ((ISupportInitialize)_OtherOptionsGroupControl).BeginInit();
            _OtherOptionsGroupControl.SuspendLayout();
            ((ISupportInitialize)pictureBox3).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)_CalculatedIntervalGroupControl).BeginInit();
            _CalculatedIntervalGroupControl.SuspendLayout();
            ((ISupportInitialize)_EndDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)_EndDateEdit.Properties).BeginInit();
            ((ISupportInitialize)_StartDateEdit.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)_StartDateEdit.Properties).BeginInit();
            ((ISupportInitialize)_CalendarGroupControl).BeginInit();
            _CalendarGroupControl.SuspendLayout();
            ((ISupportInitialize)_DateNavigator).BeginInit();
            SuspendLayout();
            // 
            // _ConfirmButton
            // 
            _ConfirmButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _ConfirmButton.Image = Properties.Resources.tick;
            _ConfirmButton.Location = new Point(402, 489);
            _ConfirmButton.Name = "_ConfirmButton";
            _ConfirmButton.Size = new Size(75, 23);
            _ConfirmButton.TabIndex = 1;
            _ConfirmButton.Text = "Confirm";
            _ConfirmButton.Click += OnConfirmButtonClick;
            // 
            // _CancelButton
            // 
            _CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _CancelButton.DialogResult = DialogResult.Cancel;
            _CancelButton.Image = Properties.Resources.cross;
            _CancelButton.Location = new Point(483, 489);
            _CancelButton.Name = "_CancelButton";
            _CancelButton.Size = new Size(75, 23);
            _CancelButton.TabIndex = 2;
            _CancelButton.Text = "Cancel";
            _CancelButton.Click += OnCancelButtonClick;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.BackgroundImage = Properties.Resources.bg_top;
            panel1.BackgroundImageLayout = ImageLayout.None;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(_OtherOptionsGroupControl);
            panel1.Controls.Add(pictureBox3);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(_TitleLabel);
            panel1.Controls.Add(panelControl1);
            panel1.Controls.Add(_CalculatedIntervalGroupControl);
            panel1.Controls.Add(_CalendarGroupControl);
            panel1.Location = new Point(8, 6);
            panel1.Name = "panel1";
            panel1.Size = new Size(550, 474);
            panel1.TabIndex = 0;
            // 
            // _OtherOptionsGroupControl
            // 
            _OtherOptionsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _OtherOptionsGroupControl.CaptionImage = Properties.Resources.glossy_blue_gear;
            _OtherOptionsGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            _OtherOptionsGroupControl.Controls.Add(groupReportParametersUserControl1);
            _OtherOptionsGroupControl.Location = new Point(235, 207);
            _OtherOptionsGroupControl.Name = "_OtherOptionsGroupControl";
            _OtherOptionsGroupControl.Size = new Size(313, 265);
            _OtherOptionsGroupControl.TabIndex = 4;
            _OtherOptionsGroupControl.Text = "Other options";
            // 
            // groupReportParametersUserControl1
            // 
            groupReportParametersUserControl1.Dock = DockStyle.Fill;
            groupReportParametersUserControl1.Location = new Point(2, 28);
            groupReportParametersUserControl1.Name = "groupReportParametersUserControl1";
            groupReportParametersUserControl1.Size = new Size(309, 235);
            groupReportParametersUserControl1.TabIndex = 0;
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.Image = Properties.Resources.glossy_blue_chart_48;
            pictureBox3.ImeMode = ImeMode.NoControl;
            pictureBox3.Location = new Point(4, 1);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(48, 64);
            pictureBox3.TabIndex = 15;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox2.BackgroundImage = Properties.Resources.bg_middle;
            pictureBox2.Image = Properties.Resources.bg_right;
            pictureBox2.ImeMode = ImeMode.NoControl;
            pictureBox2.Location = new Point(328, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(222, 65);
            pictureBox2.TabIndex = 14;
            pictureBox2.TabStop = false;
            // 
            // _TitleLabel
            // 
            _TitleLabel.Appearance.Font = new Font("Tahoma", 14F);
            _TitleLabel.Appearance.ForeColor = Color.Navy;
            _TitleLabel.Location = new Point(58, 16);
            _TitleLabel.Name = "_TitleLabel";
            _TitleLabel.Size = new Size(128, 23);
            _TitleLabel.TabIndex = 0;
            _TitleLabel.Text = "Monthly Report";
            // 
            // panelControl1
            // 
            panelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelControl1.Controls.Add(_InstructionsLabel);
            panelControl1.Location = new Point(2, 66);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(546, 50);
            panelControl1.TabIndex = 6;
            // 
            // _InstructionsLabel
            // 
            _InstructionsLabel.Appearance.BackColor = Color.White;
            _InstructionsLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            _InstructionsLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _InstructionsLabel.AutoSizeMode = LabelAutoSizeMode.None;
            _InstructionsLabel.Dock = DockStyle.Fill;
            _InstructionsLabel.Location = new Point(2, 2);
            _InstructionsLabel.Name = "_InstructionsLabel";
            _InstructionsLabel.Padding = new Padding(2);
            _InstructionsLabel.Size = new Size(542, 46);
            _InstructionsLabel.TabIndex = 0;
            _InstructionsLabel.Text = resources.GetString("_InstructionsLabel.Text");
            // 
            // _CalculatedIntervalGroupControl
            // 
            _CalculatedIntervalGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _CalculatedIntervalGroupControl.CaptionImage = Properties.Resources.glossy_blue_gear;
            _CalculatedIntervalGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            _CalculatedIntervalGroupControl.Controls.Add(_EndLabel);
            _CalculatedIntervalGroupControl.Controls.Add(_StartLabel);
            _CalculatedIntervalGroupControl.Controls.Add(_EndDateEdit);
            _CalculatedIntervalGroupControl.Controls.Add(_StartDateEdit);
            _CalculatedIntervalGroupControl.Location = new Point(235, 118);
            _CalculatedIntervalGroupControl.Name = "_CalculatedIntervalGroupControl";
            _CalculatedIntervalGroupControl.Size = new Size(313, 87);
            _CalculatedIntervalGroupControl.TabIndex = 2;
            _CalculatedIntervalGroupControl.Text = "Calculated date interval";
            // 
            // _EndLabel
            // 
            _EndLabel.Location = new Point(20, 62);
            _EndLabel.Name = "_EndLabel";
            _EndLabel.Size = new Size(22, 13);
            _EndLabel.TabIndex = 2;
            _EndLabel.Text = "End:";
            // 
            // _StartLabel
            // 
            _StartLabel.Location = new Point(20, 40);
            _StartLabel.Name = "_StartLabel";
            _StartLabel.Size = new Size(28, 13);
            _StartLabel.TabIndex = 0;
            _StartLabel.Text = "Start:";
            // 
            // _EndDateEdit
            // 
            _EndDateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _EndDateEdit.EditValue = null;
            _EndDateEdit.Location = new Point(69, 59);
            _EndDateEdit.Name = "_EndDateEdit";
            _EndDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _EndDateEdit.Properties.DisplayFormat.FormatString = "D";
            _EndDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _EndDateEdit.Properties.EditFormat.FormatString = "D";
            _EndDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _EndDateEdit.Properties.Mask.EditMask = "D";
            _EndDateEdit.Properties.ReadOnly = true;
            _EndDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            _EndDateEdit.Size = new Size(237, 20);
            _EndDateEdit.TabIndex = 3;
            // 
            // _StartDateEdit
            // 
            _StartDateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _StartDateEdit.EditValue = null;
            _StartDateEdit.Location = new Point(69, 37);
            _StartDateEdit.Name = "_StartDateEdit";
            _StartDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            _StartDateEdit.Properties.DisplayFormat.FormatString = "D";
            _StartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _StartDateEdit.Properties.EditFormat.FormatString = "D";
            _StartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            _StartDateEdit.Properties.Mask.EditMask = "D";
            _StartDateEdit.Properties.ReadOnly = true;
            _StartDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            _StartDateEdit.Size = new Size(237, 20);
            _StartDateEdit.TabIndex = 1;
            // 
            // _CalendarGroupControl
            // 
            _CalendarGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _CalendarGroupControl.CaptionImage = Properties.Resources.glossy_blue_calendar;
            _CalendarGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            _CalendarGroupControl.Controls.Add(_DateNavigator);
            _CalendarGroupControl.Location = new Point(2, 118);
            _CalendarGroupControl.Name = "_CalendarGroupControl";
            _CalendarGroupControl.Size = new Size(231, 354);
            _CalendarGroupControl.TabIndex = 1;
            _CalendarGroupControl.Text = "Pick a date inside the report interval";
            // 
            // _DateNavigator
            // 
            _DateNavigator.BorderStyle = BorderStyles.NoBorder;
            _DateNavigator.DateTime = new DateTime(2010, 5, 17, 0, 0, 0, 0);
            _DateNavigator.Dock = DockStyle.Fill;
            _DateNavigator.HotDate = null;
            _DateNavigator.Location = new Point(2, 28);
            _DateNavigator.Name = "_DateNavigator";
            _DateNavigator.Size = new Size(227, 324);
            _DateNavigator.TabIndex = 0;
            _DateNavigator.Click += OnDateNavigatorEditDateModified;
            // 
            // TasksSummaryIntervalDefinitionForm
            // 
            AcceptButton = _ConfirmButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _CancelButton;
            ClientSize = new Size(571, 522);
            Controls.Add(panel1);
            Controls.Add(_ConfirmButton);
            Controls.Add(_CancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "TasksSummaryIntervalDefinitionForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Date Interval Definition";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)_OtherOptionsGroupControl).EndInit();
            _OtherOptionsGroupControl.ResumeLayout(false);
            ((ISupportInitialize)pictureBox3).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)_CalculatedIntervalGroupControl).EndInit();
            _CalculatedIntervalGroupControl.ResumeLayout(false);
            _CalculatedIntervalGroupControl.PerformLayout();
            ((ISupportInitialize)_EndDateEdit.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)_EndDateEdit.Properties).EndInit();
            ((ISupportInitialize)_StartDateEdit.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)_StartDateEdit.Properties).EndInit();
            ((ISupportInitialize)_CalendarGroupControl).EndInit();
            _CalendarGroupControl.ResumeLayout(false);
            ((ISupportInitialize)_DateNavigator).EndInit();
            ResumeLayout(false);
        }
    }
}
