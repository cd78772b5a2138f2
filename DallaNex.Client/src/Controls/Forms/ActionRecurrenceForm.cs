/*
 * Edits the recurrence of a task or of a recurrence pattern: the description and duration of the
 * tasks it makes, how often it recurs (daily, weekly on chosen days, monthly or yearly on a day
 * number or on the first..last chosen weekday) and its range (start, and no end, an occurrence
 * count or an end date). The constructor fills the editors from the pattern appointment's
 * RecurrenceInfo. Confirm writes the editors back into that RecurrenceInfo and raises
 * OnRaiseConfirm with it, the description and the duration in minutes. Remove is offered only
 * when a listener is attached to RaiseRemoveRecurrence; it asks whether the tasks the pattern has
 * made from the given date on are deleted too (only when the user setting allows deleting them and
 * such tasks exist) and raises RaiseRemoveRecurrence. Both close the dialog; Cancel leaves the
 * pattern untouched.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Server.Common;
using NConstruct.Client.Common;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
    /// <summary>
    /// Each editor is bound to the RecurrenceInfo only through Init, which reads it, and
    /// WriteRecurrenceInfo, which writes it; UpdateEditorsState keeps the enabled state in step
    /// with the chosen type and range.
    /// </summary>
    public class ActionRecurrenceForm : XtraForm
    {
        #region Delegates and events

        /// <summary>
        /// The duration is the duration editor's value in whole minutes, from 0 to 1440.
        /// </summary>
        public delegate void RaiseConfirm(RecurrenceInfo recurrenceInfo, string description, int duration);

        /// <summary>
        /// deleteTasksInTheFuture is true only when the user answered Yes to the question asked in
        /// OnRemoveRecurrenceButtonClick.
        /// </summary>
        public delegate void RaiseRemoveRecurrenceDelegate(RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture);

        /// <summary>
        /// Raised by Confirm with the pattern's RecurrenceInfo after the editors are written into
        /// it.
        /// </summary>
        public event RaiseConfirm OnRaiseConfirm;

        /// <summary>
        /// Raised by Remove; the Remove button shows only when this has a listener.
        /// </summary>
        public event RaiseRemoveRecurrenceDelegate RaiseRemoveRecurrence;

        #endregion

        #region Fields

        /// <summary>
        /// The appointment whose RecurrenceInfo, Description and custom fields the dialog reads;
        /// Confirm writes the editors into its RecurrenceInfo.
        /// </summary>
        private readonly Appointment _RecurrencePattern;
        /// <summary>
        /// Fixes the order of _WeekDayCheckEdits and so the left-to-right order of the weekday row.
        /// </summary>
        private readonly DayOfWeek _FirstDayOfWeek;
        /// <summary>
        /// The day the removal starts from; only tasks from this day on count as tasks in the
        /// future.
        /// </summary>
        private readonly DateTime _Date;
        /// <summary>
        /// Keyed by the class name; Localize uses it for the texts of the labels, groups, radio
        /// items and the Remove button.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(ActionRecurrenceForm).Name);

        /// <summary>
        /// One check box per weekday, in the order of the week starting with _FirstDayOfWeek.
        /// </summary>
        private readonly CheckEdit[] _WeekDayCheckEdits = new CheckEdit[7];

        private IContainer components;
        private GroupControl _TaskGroupControl;
        private LabelControl _DescriptionLabel;
        private TextEdit _DescriptionTextEdit;
        private LabelControl _DurationLabel;
        private SpinEdit _DurationSpinEdit;
        private GroupControl _RecurrencePatternGroupControl;
        private RadioGroup _RecurrenceTypeRadioGroup;
        private LabelControl _EveryLabel;
        private SpinEdit _PeriodicitySpinEdit;
        private LabelControl _PeriodicityUnitLabel;
        private CheckEdit _EveryWeekdayCheckEdit;
        private LabelControl _WeekOfMonthLabel;
        private ComboBoxEdit _WeekOfMonthComboBoxEdit;
        private LabelControl _DayNumberLabel;
        private SpinEdit _DayNumberSpinEdit;
        private LabelControl _MonthLabel;
        private SpinEdit _MonthSpinEdit;
        private GroupControl _RangeGroupControl;
        private LabelControl _StartLabel;
        private DateEdit _StartDateEdit;
        private RadioGroup _RangeRadioGroup;
        private SpinEdit _OccurrenceCountSpinEdit;
        private DateEdit _EndDateEdit;
        private SimpleButton _ConfirmButton;
        private SimpleButton _CancelButton;
        private SimpleButton _RemoveRecurrenceButton;

        #endregion

        #region Constructors

        /// <summary>
        /// The controller is the scheduler's form controller of the pattern; this dialog edits the
        /// pattern's RecurrenceInfo itself.
        /// </summary>
        public ActionRecurrenceForm(Appointment recurrencePattern, FirstDayOfWeek firstDayOfWeek, AppointmentFormControllerBase controller, DateTime date)
        {
            _RecurrencePattern = recurrencePattern;
            // System takes the current culture's first day; any other value is shifted down by one
            // and cast to DayOfWeek, whose Sunday is 0.
            _FirstDayOfWeek = firstDayOfWeek == FirstDayOfWeek.System
                                  ? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek
                                  : (DayOfWeek)((int)firstDayOfWeek - 1);
            _Date = date;

            // The order matters: the weekday boxes go into the group control that
            // InitializeComponent creates, and Init reads their Tags, so Init before
            // CreateWeekDayCheckEdits would meet null entries in the array.
            InitializeComponent();
            CreateWeekDayCheckEdits();
            Localize();
            Init();
        }

        #endregion

        #region Private methods

        private void Localize()
        {
            Text = LocalizationManager.GetLocalizedText("ActionRecurrenceForm");
            _ConfirmButton.Text = LocalizationManager.GetCommonLocalizedText("Confirm");
            _CancelButton.Text = LocalizationManager.GetCommonLocalizedText("Cancel");
            _ResourceManager.ApplyLocalizationTo(_RemoveRecurrenceButton);
            _ResourceManager.ApplyLocalizationTo(_TaskGroupControl);
            _ResourceManager.ApplyLocalizationTo(_DescriptionLabel);
            _ResourceManager.ApplyLocalizationTo(_DurationLabel);
            _ResourceManager.ApplyLocalizationTo(_RecurrencePatternGroupControl);
            _ResourceManager.ApplyLocalizationTo(_EveryLabel);
            _ResourceManager.ApplyLocalizationTo(_EveryWeekdayCheckEdit);
            _ResourceManager.ApplyLocalizationTo(_WeekOfMonthLabel);
            _ResourceManager.ApplyLocalizationTo(_DayNumberLabel);
            _ResourceManager.ApplyLocalizationTo(_MonthLabel);
            _ResourceManager.ApplyLocalizationTo(_RangeGroupControl);
            _ResourceManager.ApplyLocalizationTo(_StartLabel);
            _ResourceManager.ApplyLocalizationTo(_RecurrenceTypeRadioGroup.Properties.Items[0], "_RecurrenceTypeRadioGroup.Items1");
            _ResourceManager.ApplyLocalizationTo(_RecurrenceTypeRadioGroup.Properties.Items[1], "_RecurrenceTypeRadioGroup.Items2");
            _ResourceManager.ApplyLocalizationTo(_RecurrenceTypeRadioGroup.Properties.Items[2], "_RecurrenceTypeRadioGroup.Items3");
            _ResourceManager.ApplyLocalizationTo(_RecurrenceTypeRadioGroup.Properties.Items[3], "_RecurrenceTypeRadioGroup.Items4");
            _ResourceManager.ApplyLocalizationTo(_RangeRadioGroup.Properties.Items[0], "_RangeRadioGroup.Items1");
            _ResourceManager.ApplyLocalizationTo(_RangeRadioGroup.Properties.Items[1], "_RangeRadioGroup.Items2");
            _ResourceManager.ApplyLocalizationTo(_RangeRadioGroup.Properties.Items[2], "_RangeRadioGroup.Items3");
        }

        /// <summary>
        /// The weekday check boxes sit in one row under the periodicity, named by the culture's
        /// abbreviated day names.
        /// </summary>
        private void CreateWeekDayCheckEdits()
        {
            for (int i = 0; i < 7; i++)
            {
                // The modulo wraps the week; with Monday (1) first, i = 6 gives (1 + 6) % 7 = 0,
                // Sunday, so the row runs Monday to Sunday.
                var dayOfWeek = (DayOfWeek)(((int)_FirstDayOfWeek + i) % 7);
                var checkEdit = new CheckEdit();
                checkEdit.Name = "_" + dayOfWeek + "CheckEdit";
                checkEdit.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(dayOfWeek);
                // The Tag holds the day's WeekDays bit, which Init, GetCheckedWeekDays and the
                // state logic read back.
                checkEdit.Tag = ToWeekDays(dayOfWeek);
                // Columns are 62 pixels apart: x = 12, 74, … up to 12 + 6 × 62 = 384, whose
                // 60-pixel box ends at 444 inside the 460-wide group.
                checkEdit.Location = new System.Drawing.Point(12 + i * 62, 86);
                checkEdit.Size = new System.Drawing.Size(60, 19);
                _WeekDayCheckEdits[i] = checkEdit;
                _RecurrencePatternGroupControl.Controls.Add(checkEdit);
            }
        }

        /// <summary>
        /// Fills the editors from the pattern.
        /// </summary>
        private void Init()
        {
            RecurrenceInfo recurrenceInfo = _RecurrencePattern.RecurrenceInfo;
            _DescriptionTextEdit.Text = _RecurrencePattern.Description;
            // The pattern's duration is shown in minutes; one hour and a half gives 90.
            _DurationSpinEdit.EditValue = (decimal)_RecurrencePattern.Duration.TotalMinutes;

            // The radio items carry the RecurrenceType values as ints, so the matching item is
            // selected.
            _RecurrenceTypeRadioGroup.EditValue = (int)recurrenceInfo.Type;
            // Raised to at least 1 to fit the editor's minimum; a stored 0 shows as 1.
            _PeriodicitySpinEdit.EditValue = (decimal)Math.Max(1, recurrenceInfo.Periodicity);
            // Only a daily rule stored as WorkDays shows as every weekday; a daily EveryDay rule
            // leaves it unchecked.
            _EveryWeekdayCheckEdit.Checked = recurrenceInfo.Type == RecurrenceType.Daily && recurrenceInfo.WeekDays == WeekDays.WorkDays;
            foreach (CheckEdit checkEdit in _WeekDayCheckEdits)
            {
                // A box is checked when its bit is in WeekDays, so a daily EveryDay rule checks
                // all seven, though they stay disabled.
                checkEdit.Checked = (recurrenceInfo.WeekDays & (WeekDays)checkEdit.Tag) != 0;
            }
            // The combo items follow WeekOfMonth's values: index 0, Day number, stands for None
            // and indexes 1 to 5 for first to last.
            _WeekOfMonthComboBoxEdit.SelectedIndex = (int)recurrenceInfo.WeekOfMonth;
            // Clamped to the editor's range 1..31; a stored 0 shows as 1.
            _DayNumberSpinEdit.EditValue = (decimal)Math.Min(31, Math.Max(1, recurrenceInfo.DayNumber));
            _MonthSpinEdit.EditValue = (decimal)Math.Min(12, Math.Max(1, recurrenceInfo.Month));

            // Only the date is shown, and WriteRecurrenceInfo writes back only the date, so the
            // start becomes midnight of that day.
            _StartDateEdit.DateTime = recurrenceInfo.Start.Date;
            _RangeRadioGroup.EditValue = (int)recurrenceInfo.Range;
            _OccurrenceCountSpinEdit.EditValue = (decimal)Math.Max(1, recurrenceInfo.OccurrenceCount);
            // The end date is loaded whatever the range, so switching to End by shows the stored
            // end.
            _EndDateEdit.DateTime = recurrenceInfo.End.Date;

            // Called once here as well, since a change handler does not run when a loaded value
            // equals the designer's value.
            UpdateEditorsState();
            // Subscribed in Init because the listener check must wait until the caller has
            // attached its handlers.
            Shown += OnFormShown;
        }

        /// <summary>
        /// Listeners attach after construction, so the Remove button is shown or hidden here.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            _RemoveRecurrenceButton.Visible = RaiseRemoveRecurrence != null;
        }

        /// <summary>
        /// Enables the editors that the chosen type and range use.
        /// </summary>
        private void UpdateEditorsState()
        {
            var type = (RecurrenceType)Convert.ToInt32(_RecurrenceTypeRadioGroup.EditValue);
            bool dayOfMonthType = type == RecurrenceType.Monthly || type == RecurrenceType.Yearly;
            // True when a monthly or yearly rule is placed on the first..last chosen weekday
            // (combo index 1 to 5) and not on a day number.
            bool onWeekOfMonth = dayOfMonthType && _WeekOfMonthComboBoxEdit.SelectedIndex > 0;

            // The unit text comes from a key built from the type's name, such as
            // ActionRecurrenceForm_WeeklyUnit.
            _PeriodicityUnitLabel.Text = LocalizationManager.GetLocalizedText("ActionRecurrenceForm_" + type + "Unit");
            _EveryWeekdayCheckEdit.Enabled = type == RecurrenceType.Daily;
            // An every-weekday daily rule is always written with periodicity 1, so the count is
            // locked.
            _PeriodicitySpinEdit.Enabled = !(type == RecurrenceType.Daily && _EveryWeekdayCheckEdit.Checked);
            foreach (CheckEdit checkEdit in _WeekDayCheckEdits)
            {
                // The weekday boxes count for a weekly rule and for a monthly or yearly rule on a
                // chosen weekday; for a daily rule they stay disabled.
                checkEdit.Enabled = type == RecurrenceType.Weekly || onWeekOfMonth;
            }
            _WeekOfMonthComboBoxEdit.Enabled = dayOfMonthType;
            // The day number counts only while the combo shows Day number (index 0).
            _DayNumberSpinEdit.Enabled = dayOfMonthType && !onWeekOfMonth;
            _MonthSpinEdit.Enabled = type == RecurrenceType.Yearly;

            var range = (RecurrenceRange)Convert.ToInt32(_RangeRadioGroup.EditValue);
            _OccurrenceCountSpinEdit.Enabled = range == RecurrenceRange.OccurrenceCount;
            // Each range editor is enabled only for its own range; No end date disables both.
            _EndDateEdit.Enabled = range == RecurrenceRange.EndByDate;
        }

        private void OnEditorsStateChanged(object sender, EventArgs e)
        {
            UpdateEditorsState();
        }

        /// <summary>
        /// Null when the entries make a rule, otherwise the key of the text that says what is
        /// wrong.
        /// </summary>
        private string ValidateDataInput()
        {
            var type = (RecurrenceType)Convert.ToInt32(_RecurrenceTypeRadioGroup.EditValue);
            // Trim makes a description of only spaces count as empty.
            if (string.IsNullOrEmpty(_DescriptionTextEdit.Text.Trim()))
            {
                return "ActionRecurrenceForm_DescriptionRequired";
            }
            // The same cases in which WriteRecurrenceInfo writes the checked weekdays into
            // WeekDays, so a rule with no days is refused before it is written.
            bool onWeekDays = type == RecurrenceType.Weekly
                              || ((type == RecurrenceType.Monthly || type == RecurrenceType.Yearly) && _WeekOfMonthComboBoxEdit.SelectedIndex > 0);
            if (onWeekDays && GetCheckedWeekDays() == 0)
            {
                return "ActionRecurrenceForm_WeekDaysRequired";
            }
            var range = (RecurrenceRange)Convert.ToInt32(_RangeRadioGroup.EditValue);
            // Only dates are compared; an end equal to the start passes.
            if (range == RecurrenceRange.EndByDate && _EndDateEdit.DateTime.Date < _StartDateEdit.DateTime.Date)
            {
                return "ActionRecurrenceForm_EndBeforeStart";
            }
            return null;
        }

        private WeekDays GetCheckedWeekDays()
        {
            // Zero is the empty set; each checked box ORs in its bit, so Monday and Friday give 2
            // | 32 = 34.
            WeekDays weekDays = 0;
            foreach (CheckEdit checkEdit in _WeekDayCheckEdits)
            {
                if (checkEdit.Checked)
                {
                    weekDays |= (WeekDays)checkEdit.Tag;
                }
            }
            return weekDays;
        }

        /// <summary>
        /// Writes the editors into the pattern's RecurrenceInfo. A daily rule on every weekday is
        /// kept as WorkDays with a periodicity of 1, as the scheduler reads it; a monthly or yearly
        /// rule on a day number has WeekOfMonth None.
        /// </summary>
        private RecurrenceInfo WriteRecurrenceInfo()
        {
            RecurrenceInfo recurrenceInfo = _RecurrencePattern.RecurrenceInfo;
            var type = (RecurrenceType)Convert.ToInt32(_RecurrenceTypeRadioGroup.EditValue);
            recurrenceInfo.Type = type;
            // Read for every type; the every-weekday case overrides it below.
            recurrenceInfo.Periodicity = Convert.ToInt32(_PeriodicitySpinEdit.EditValue);
            // Reset first so a rule on a day number does not keep an earlier first..last position.
            recurrenceInfo.WeekOfMonth = WeekOfMonth.None;
            switch (type)
            {
                case RecurrenceType.Daily:
                    if (_EveryWeekdayCheckEdit.Checked)
                    {
                        recurrenceInfo.WeekDays = WeekDays.WorkDays;
                        // The periodicity is forced to 1 whatever the disabled editor holds.
                        recurrenceInfo.Periodicity = 1;
                    }
                    else
                    {
                        // A plain daily rule runs on every day with the periodicity chosen, for
                        // example every 3 days.
                        recurrenceInfo.WeekDays = WeekDays.EveryDay;
                    }
                    break;
                case RecurrenceType.Weekly:
                    recurrenceInfo.WeekDays = GetCheckedWeekDays();
                    break;
                default:
                    recurrenceInfo.DayNumber = Convert.ToInt32(_DayNumberSpinEdit.EditValue);
                    // The month is written for a monthly rule too, though its editor is disabled
                    // there.
                    recurrenceInfo.Month = Convert.ToInt32(_MonthSpinEdit.EditValue);
                    if (_WeekOfMonthComboBoxEdit.SelectedIndex > 0)
                    {
                        // Indexes 1 to 5 become WeekOfMonth First to Last, the order Init relies
                        // on.
                        recurrenceInfo.WeekOfMonth = (WeekOfMonth)_WeekOfMonthComboBoxEdit.SelectedIndex;
                        recurrenceInfo.WeekDays = GetCheckedWeekDays();
                    }
                    break;
            }

            recurrenceInfo.Start = _StartDateEdit.DateTime.Date;
            recurrenceInfo.Range = (RecurrenceRange)Convert.ToInt32(_RangeRadioGroup.EditValue);
            // The count is written whatever the range; it only takes effect for OccurrenceCount.
            recurrenceInfo.OccurrenceCount = Convert.ToInt32(_OccurrenceCountSpinEdit.EditValue);
            // Other ranges leave the stored End as it was.
            if (recurrenceInfo.Range == RecurrenceRange.EndByDate)
            {
                recurrenceInfo.End = _EndDateEdit.DateTime.Date;
            }
            return recurrenceInfo;
        }

        private void OnConfirmButtonClick(object sender, EventArgs e)
        {
            // On an error the message is shown, the dialog stays open and the pattern is not
            // touched.
            string errorKey = ValidateDataInput();
            if (errorKey != null)
            {
                ANcFactory.Instance().CreateInfoMessageBox(LocalizationManager.GetLocalizedText(errorKey));
                return;
            }
            // The values are read before Close, and the event is raised after it, so the listener
            // runs with the dialog already closed.
            RecurrenceInfo recurrenceInfo = WriteRecurrenceInfo();
            string description = _DescriptionTextEdit.Text.Trim();
            int duration = Convert.ToInt32(_DurationSpinEdit.EditValue);
            // Tells the ShowDialog caller that the pattern was confirmed; Cancel has Cancel from
            // the designer.
            DialogResult = DialogResult.OK;
            Close();
            if (OnRaiseConfirm != null)
            {
                OnRaiseConfirm(recurrenceInfo, description, duration);
            }
        }

        /// <summary>
        /// Tasks in the future are deleted only when the user setting says so, the pattern has
        /// tasks from _Date on, and the user agrees.
        /// </summary>
        private void OnRemoveRecurrenceButtonClick(object sender, EventArgs e)
        {
            bool deleteTasksInTheFuture = false;
            // Without a recurrence id no server query is made and tasks in the future are kept.
            object recurrenceId = _RecurrencePattern.CustomFields[RecurrenceManager.RecurrenceIdFieldName];
            // The && chain short-circuits, so the server is asked only when the id exists and the
            // user setting allows deleting; the cast needs the field to hold an int.
            if (recurrenceId != null && new ClientUserSettings().DeleteRelatedTasksInTheFuture()
                && DitRemote.GetInstance().TasksInTheFutureWithRecurrenceExist((int)recurrenceId, _Date))
            {
                DialogResult result = XtraMessageBox.Show(LocalizationManager.GetLocalizedText("DeleteTasksInFuture"),
                                                          LocalizationManager.GetLocalizedText("Question"),
                                                          MessageBoxButtons.YesNo);
                // No or closing the question box keeps the tasks.
                deleteTasksInTheFuture = result == DialogResult.Yes;
            }
            DialogResult = DialogResult.OK;
            Close();
            if (RaiseRemoveRecurrence != null)
            {
                // The pattern's stored RecurrenceInfo and Description are passed; edits made in
                // the dialog are not written before removal.
                RaiseRemoveRecurrence(_RecurrencePattern.RecurrenceInfo, _RecurrencePattern.Description, deleteTasksInTheFuture);
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            // Nothing is written, and the DialogResult stays Cancel as set on the button.
            Close();
        }

        private static WeekDays ToWeekDays(DayOfWeek dayOfWeek)
        {
            // One bit per day in DayOfWeek order: Sunday (0) gives 1, Wednesday (3) gives 8.
            return (WeekDays)(1 << (int)dayOfWeek);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// The radio items carry the RecurrenceType and RecurrenceRange values as ints, which is
        /// what Convert.ToInt32 reads back from EditValue elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            this._TaskGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._DurationLabel = new DevExpress.XtraEditors.LabelControl();
            this._DurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._RecurrencePatternGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._RecurrenceTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._EveryLabel = new DevExpress.XtraEditors.LabelControl();
            this._PeriodicitySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._PeriodicityUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this._EveryWeekdayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._WeekOfMonthLabel = new DevExpress.XtraEditors.LabelControl();
            this._WeekOfMonthComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this._DayNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this._DayNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._MonthLabel = new DevExpress.XtraEditors.LabelControl();
            this._MonthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._RangeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._StartLabel = new DevExpress.XtraEditors.LabelControl();
            this._StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._RangeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._OccurrenceCountSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._EndDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._RemoveRecurrenceButton = new DevExpress.XtraEditors.SimpleButton();
            this._TaskGroupControl.SuspendLayout();
            this._RecurrencePatternGroupControl.SuspendLayout();
            this._RangeGroupControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TaskGroupControl
            // 
            this._TaskGroupControl.Controls.Add(this._DescriptionLabel);
            this._TaskGroupControl.Controls.Add(this._DescriptionTextEdit);
            this._TaskGroupControl.Controls.Add(this._DurationLabel);
            this._TaskGroupControl.Controls.Add(this._DurationSpinEdit);
            this._TaskGroupControl.Location = new System.Drawing.Point(12, 12);
            this._TaskGroupControl.Name = "_TaskGroupControl";
            this._TaskGroupControl.Size = new System.Drawing.Size(460, 84);
            this._TaskGroupControl.Text = "Task";
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.Location = new System.Drawing.Point(12, 30);
            this._DescriptionLabel.Name = "_DescriptionLabel";
            this._DescriptionLabel.Text = "Description:";
            // 
            // _DescriptionTextEdit
            // 
            this._DescriptionTextEdit.Location = new System.Drawing.Point(110, 27);
            this._DescriptionTextEdit.Name = "_DescriptionTextEdit";
            this._DescriptionTextEdit.Size = new System.Drawing.Size(338, 20);
            this._DescriptionTextEdit.TabIndex = 0;
            // 
            // _DurationLabel
            // 
            this._DurationLabel.Location = new System.Drawing.Point(12, 56);
            this._DurationLabel.Name = "_DurationLabel";
            this._DurationLabel.Text = "Duration (minutes):";
            // 
            // _DurationSpinEdit
            // 
            this._DurationSpinEdit.EditValue = new decimal(0);
            this._DurationSpinEdit.Location = new System.Drawing.Point(110, 53);
            this._DurationSpinEdit.Name = "_DurationSpinEdit";
            this._DurationSpinEdit.Properties.IsFloatValue = false;
            this._DurationSpinEdit.Properties.MaxValue = new decimal(1440);
            this._DurationSpinEdit.Size = new System.Drawing.Size(80, 20);
            this._DurationSpinEdit.TabIndex = 1;
            // 
            // _RecurrencePatternGroupControl
            // 
            this._RecurrencePatternGroupControl.Controls.Add(this._RecurrenceTypeRadioGroup);
            this._RecurrencePatternGroupControl.Controls.Add(this._EveryLabel);
            this._RecurrencePatternGroupControl.Controls.Add(this._PeriodicitySpinEdit);
            this._RecurrencePatternGroupControl.Controls.Add(this._PeriodicityUnitLabel);
            this._RecurrencePatternGroupControl.Controls.Add(this._EveryWeekdayCheckEdit);
            this._RecurrencePatternGroupControl.Controls.Add(this._WeekOfMonthLabel);
            this._RecurrencePatternGroupControl.Controls.Add(this._WeekOfMonthComboBoxEdit);
            this._RecurrencePatternGroupControl.Controls.Add(this._DayNumberLabel);
            this._RecurrencePatternGroupControl.Controls.Add(this._DayNumberSpinEdit);
            this._RecurrencePatternGroupControl.Controls.Add(this._MonthLabel);
            this._RecurrencePatternGroupControl.Controls.Add(this._MonthSpinEdit);
            this._RecurrencePatternGroupControl.Location = new System.Drawing.Point(12, 104);
            this._RecurrencePatternGroupControl.Name = "_RecurrencePatternGroupControl";
            this._RecurrencePatternGroupControl.Size = new System.Drawing.Size(460, 150);
            this._RecurrencePatternGroupControl.Text = "Recurrence pattern";
            // 
            // _RecurrenceTypeRadioGroup
            // 
            this._RecurrenceTypeRadioGroup.Location = new System.Drawing.Point(12, 26);
            this._RecurrenceTypeRadioGroup.Name = "_RecurrenceTypeRadioGroup";
            this._RecurrenceTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceType.Daily, "Daily"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceType.Weekly, "Weekly"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceType.Monthly, "Monthly"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceType.Yearly, "Yearly")});
            this._RecurrenceTypeRadioGroup.Size = new System.Drawing.Size(436, 26);
            this._RecurrenceTypeRadioGroup.TabIndex = 2;
            this._RecurrenceTypeRadioGroup.EditValueChanged += new System.EventHandler(this.OnEditorsStateChanged);
            // 
            // _EveryLabel
            // 
            this._EveryLabel.Location = new System.Drawing.Point(12, 63);
            this._EveryLabel.Name = "_EveryLabel";
            this._EveryLabel.Text = "Every";
            // 
            // _PeriodicitySpinEdit
            // 
            this._PeriodicitySpinEdit.EditValue = new decimal(1);
            this._PeriodicitySpinEdit.Location = new System.Drawing.Point(60, 60);
            this._PeriodicitySpinEdit.Name = "_PeriodicitySpinEdit";
            this._PeriodicitySpinEdit.Properties.IsFloatValue = false;
            this._PeriodicitySpinEdit.Properties.MinValue = new decimal(1);
            this._PeriodicitySpinEdit.Properties.MaxValue = new decimal(99);
            this._PeriodicitySpinEdit.Size = new System.Drawing.Size(50, 20);
            this._PeriodicitySpinEdit.TabIndex = 3;
            // 
            // _PeriodicityUnitLabel
            // 
            this._PeriodicityUnitLabel.Location = new System.Drawing.Point(116, 63);
            this._PeriodicityUnitLabel.Name = "_PeriodicityUnitLabel";
            this._PeriodicityUnitLabel.Text = "day(s)";
            // 
            // _EveryWeekdayCheckEdit
            // 
            this._EveryWeekdayCheckEdit.Location = new System.Drawing.Point(230, 61);
            this._EveryWeekdayCheckEdit.Name = "_EveryWeekdayCheckEdit";
            this._EveryWeekdayCheckEdit.Size = new System.Drawing.Size(200, 19);
            this._EveryWeekdayCheckEdit.TabIndex = 4;
            this._EveryWeekdayCheckEdit.Text = "Every weekday";
            this._EveryWeekdayCheckEdit.CheckedChanged += new System.EventHandler(this.OnEditorsStateChanged);
            // 
            // _WeekOfMonthLabel
            // 
            this._WeekOfMonthLabel.Location = new System.Drawing.Point(12, 118);
            this._WeekOfMonthLabel.Name = "_WeekOfMonthLabel";
            this._WeekOfMonthLabel.Text = "On:";
            // 
            // _WeekOfMonthComboBoxEdit
            // 
            this._WeekOfMonthComboBoxEdit.Location = new System.Drawing.Point(40, 115);
            this._WeekOfMonthComboBoxEdit.Name = "_WeekOfMonthComboBoxEdit";
            this._WeekOfMonthComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Day number",
            "First weekday chosen",
            "Second weekday chosen",
            "Third weekday chosen",
            "Fourth weekday chosen",
            "Last weekday chosen"});
            this._WeekOfMonthComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._WeekOfMonthComboBoxEdit.Size = new System.Drawing.Size(160, 20);
            this._WeekOfMonthComboBoxEdit.TabIndex = 5;
            this._WeekOfMonthComboBoxEdit.EditValueChanged += new System.EventHandler(this.OnEditorsStateChanged);
            // 
            // _DayNumberLabel
            // 
            this._DayNumberLabel.Location = new System.Drawing.Point(212, 118);
            this._DayNumberLabel.Name = "_DayNumberLabel";
            this._DayNumberLabel.Text = "Day:";
            // 
            // _DayNumberSpinEdit
            // 
            this._DayNumberSpinEdit.EditValue = new decimal(1);
            this._DayNumberSpinEdit.Location = new System.Drawing.Point(244, 115);
            this._DayNumberSpinEdit.Name = "_DayNumberSpinEdit";
            this._DayNumberSpinEdit.Properties.IsFloatValue = false;
            this._DayNumberSpinEdit.Properties.MinValue = new decimal(1);
            this._DayNumberSpinEdit.Properties.MaxValue = new decimal(31);
            this._DayNumberSpinEdit.Size = new System.Drawing.Size(50, 20);
            this._DayNumberSpinEdit.TabIndex = 6;
            // 
            // _MonthLabel
            // 
            this._MonthLabel.Location = new System.Drawing.Point(312, 118);
            this._MonthLabel.Name = "_MonthLabel";
            this._MonthLabel.Text = "Month:";
            // 
            // _MonthSpinEdit
            // 
            this._MonthSpinEdit.EditValue = new decimal(1);
            this._MonthSpinEdit.Location = new System.Drawing.Point(360, 115);
            this._MonthSpinEdit.Name = "_MonthSpinEdit";
            this._MonthSpinEdit.Properties.IsFloatValue = false;
            this._MonthSpinEdit.Properties.MinValue = new decimal(1);
            this._MonthSpinEdit.Properties.MaxValue = new decimal(12);
            this._MonthSpinEdit.Size = new System.Drawing.Size(50, 20);
            this._MonthSpinEdit.TabIndex = 7;
            // 
            // _RangeGroupControl
            // 
            this._RangeGroupControl.Controls.Add(this._StartLabel);
            this._RangeGroupControl.Controls.Add(this._StartDateEdit);
            this._RangeGroupControl.Controls.Add(this._RangeRadioGroup);
            this._RangeGroupControl.Controls.Add(this._OccurrenceCountSpinEdit);
            this._RangeGroupControl.Controls.Add(this._EndDateEdit);
            this._RangeGroupControl.Location = new System.Drawing.Point(12, 262);
            this._RangeGroupControl.Name = "_RangeGroupControl";
            this._RangeGroupControl.Size = new System.Drawing.Size(460, 126);
            this._RangeGroupControl.Text = "Range of recurrence";
            // 
            // _StartLabel
            // 
            this._StartLabel.Location = new System.Drawing.Point(12, 30);
            this._StartLabel.Name = "_StartLabel";
            this._StartLabel.Text = "Start:";
            // 
            // _StartDateEdit
            // 
            this._StartDateEdit.EditValue = null;
            this._StartDateEdit.Location = new System.Drawing.Point(60, 27);
            this._StartDateEdit.Name = "_StartDateEdit";
            this._StartDateEdit.Size = new System.Drawing.Size(110, 20);
            this._StartDateEdit.TabIndex = 8;
            // 
            // _RangeRadioGroup
            // 
            this._RangeRadioGroup.Location = new System.Drawing.Point(200, 26);
            this._RangeRadioGroup.Name = "_RangeRadioGroup";
            this._RangeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceRange.NoEndDate, "No end date"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceRange.OccurrenceCount, "End after (occurrences)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((int)RecurrenceRange.EndByDate, "End by")});
            this._RangeRadioGroup.Size = new System.Drawing.Size(140, 88);
            this._RangeRadioGroup.TabIndex = 9;
            this._RangeRadioGroup.EditValueChanged += new System.EventHandler(this.OnEditorsStateChanged);
            // 
            // _OccurrenceCountSpinEdit
            // 
            this._OccurrenceCountSpinEdit.EditValue = new decimal(1);
            this._OccurrenceCountSpinEdit.Location = new System.Drawing.Point(346, 60);
            this._OccurrenceCountSpinEdit.Name = "_OccurrenceCountSpinEdit";
            this._OccurrenceCountSpinEdit.Properties.IsFloatValue = false;
            this._OccurrenceCountSpinEdit.Properties.MinValue = new decimal(1);
            this._OccurrenceCountSpinEdit.Properties.MaxValue = new decimal(999);
            this._OccurrenceCountSpinEdit.Size = new System.Drawing.Size(60, 20);
            this._OccurrenceCountSpinEdit.TabIndex = 10;
            // 
            // _EndDateEdit
            // 
            this._EndDateEdit.EditValue = null;
            this._EndDateEdit.Location = new System.Drawing.Point(346, 90);
            this._EndDateEdit.Name = "_EndDateEdit";
            this._EndDateEdit.Size = new System.Drawing.Size(102, 20);
            this._EndDateEdit.TabIndex = 11;
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Location = new System.Drawing.Point(316, 398);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 12;
            this._ConfirmButton.Text = "Confirm";
            this._ConfirmButton.Click += new System.EventHandler(this.OnConfirmButtonClick);
            // 
            // _CancelButton
            // 
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(397, 398);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 13;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // _RemoveRecurrenceButton
            // 
            this._RemoveRecurrenceButton.Location = new System.Drawing.Point(12, 398);
            this._RemoveRecurrenceButton.Name = "_RemoveRecurrenceButton";
            this._RemoveRecurrenceButton.Size = new System.Drawing.Size(130, 23);
            this._RemoveRecurrenceButton.TabIndex = 14;
            this._RemoveRecurrenceButton.Text = "Remove recurrence";
            this._RemoveRecurrenceButton.Visible = false;
            this._RemoveRecurrenceButton.Click += new System.EventHandler(this.OnRemoveRecurrenceButtonClick);
            // 
            // ActionRecurrenceForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(484, 433);
            this.Controls.Add(this._TaskGroupControl);
            this.Controls.Add(this._RecurrencePatternGroupControl);
            this.Controls.Add(this._RangeGroupControl);
            this.Controls.Add(this._RemoveRecurrenceButton);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionRecurrenceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recurrence";
            this._TaskGroupControl.ResumeLayout(false);
            this._RecurrencePatternGroupControl.ResumeLayout(false);
            this._RangeGroupControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
