/*
 * Works out a person's available working minutes for one day. It takes the time from the workday
 * start to its end, subtracts the minutes of the activities in the grid, and writes the total back
 * to the owning WorkingDayForm and to the server. The constructor fills the result editors from
 * the parent, falls back to an 8:00 to 20:00 workday when the parent holds zero, and binds an
 * empty ActivitiesSummary table to the grid. Calculate is the only place the result is computed;
 * it runs when a time editor changes, when Calculate is pressed, and after a grid row passes
 * validation. The result editors can also be typed into, and OnConfirmClick saves whatever they
 * hold.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Server.Data.DallaNex;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Server.Data.Core.Entity;
using DevExpress.XtraEditors;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Server.Common.Core.Localization;
using DevExpress.XtraGrid;

namespace DallaNex.Client.Controls.Forms
{
    public class AvailableTimeCalculatorForm : XtraForm
    {
        /// <summary>
        /// Start-minute editor; its value is read as a decimal and combined as hours*60 + minutes.
        /// </summary>
        private SpinEdit _BeginsMinSpinEdit;
        private LabelControl _WorkBeginsLabel;
        private SpinEdit _BeginsHoursSpinEdit;
        private LabelControl labelControl2;
        private GroupControl _WorkingTimeGroupControl;
        private GridControl _ActivitiesGridControl;
        private GridView _ActivitiesGridView;
        /// <summary>
        /// The same instance is the grid's DataSource, and Calculate and OnValidateRow read it back
        /// through that property rather than through this field.
        /// </summary>
        private DataTable _ActivitiesDataTable;
        private SpinEdit _EndsMinSpinEdit;
        private LabelControl _WorkEndsLabel;
        private SpinEdit _EndsHoursSpinEdit;
        private LabelControl labelControl4;
        /// <summary>
        /// Result-minute editor. It has no change handler, so typing here does not trigger a
        /// recalculation.
        /// </summary>
        private SpinEdit _AvailableResultMinSpinEdit;
        private LabelControl _FinalResultTimeLabel;
        private LabelControl labelControl6;
        /// <summary>
        /// Raised after the total has been stored in the parent and saved, just before the dialog
        /// closes.
        /// </summary>
        public event EventHandler Confirm;

        /// <summary>
        /// The owning day form supplies the starting minutes and the selected date, and receives
        /// the confirmed total.
        /// </summary>
        private readonly WorkingDayForm _Parent;
        private SimpleButton _CancelButton;
        private SimpleButton _ConfirmButton;
        private SpinEdit _AvailableResultHoursSpinEdit;
        private LabelControl _TodayActivitiesLabel;
        private GroupControl _FinalResultGroupControl;
        /// <summary>
        /// Resource set named after this class, used for this form's own texts; shared texts such
        /// as button captions come from the common localization instead.
        /// </summary>
        private readonly System.Resources.ResourceManager _ResourceManager = NConstruct.Server.Common.Core.Localization.LocalizationManager.InitResourceManager(typeof(AvailableTimeCalculatorForm).Name);
        private SimpleButton _CalculateButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parent is read at once, so it must not be null. The two grid handlers are attached
        /// after InitializeComponent because the view does not exist before that call. The editor
        /// handlers attached inside InitializeComponent are already live when the defaults below
        /// are set.
        /// </summary>
        public AvailableTimeCalculatorForm(WorkingDayForm parent)
        {
            _Parent = parent;
            InitializeComponent();
            Localize();
            _ActivitiesGridView.InitNewRow += OnInitNewRow;
            _ActivitiesGridView.ValidateRow += OnValidateRow;

            // The setter splits the parent's minutes into the result hour and minute editors, and
            // the getter reads them back to check whether the parent had any time stored.
            AvailableMinutes = _Parent.AvailableMinutes;
            // Zero means nothing is stored yet, so a default 8:00 to 20:00 workday replaces the
            // designer's 17:00 end time.
            if (AvailableMinutes == 0)
            {
                // When one of these assignments changes an editor's value, its change handler runs
                // Calculate(0) before InitGrid, so only the bare span is used. Moving the end hour
                // from 17 to 20 gives 20*60 − 8*60 = 720, which shows as 12:00 and replaces the
                // parent's zero.
                _BeginsHoursSpinEdit.EditValue = (8);
                _BeginsMinSpinEdit.EditValue = (0);

                _EndsHoursSpinEdit.EditValue = (20);
                _EndsMinSpinEdit.EditValue = (0);
            }

            // An empty list leaves the grid with no activities; the table's columns come only from
            // the ActivitiesSummary type.
            IList columns = new ArrayList();
            // InitGrid replaces _ActivitiesDataTable and the grid's DataSource, so any rows held
            // before are dropped.
            InitGrid(columns);
        }

        /// <summary>
        /// Each control is localized from the form's resource set; the two buttons use common texts
        /// shared across forms.
        /// </summary>
        private void Localize()
        {
            // The window title uses the key "Text" from this form's own resource set, not from the
            // common texts.
            Text = LocalizeFromForm("Text");
            _ConfirmButton.Text = Localize("Confirm");
            _CancelButton.Text = Localize("Cancel");
            _ResourceManager.ApplyLocalizationTo(_WorkBeginsLabel);
            _ResourceManager.ApplyLocalizationTo(_WorkingTimeGroupControl);
            _ResourceManager.ApplyLocalizationTo(_CalculateButton);
            _ResourceManager.ApplyLocalizationTo(_TodayActivitiesLabel);
            _ResourceManager.ApplyLocalizationTo(_WorkEndsLabel);
            _ResourceManager.ApplyLocalizationTo(_FinalResultTimeLabel);
            _ResourceManager.ApplyLocalizationTo(_FinalResultGroupControl);
            _ResourceManager.ApplyLocalizationTo(_TitleLabel);
            _ResourceManager.ApplyLocalizationTo(_InstructionsLabel);
        }

        /// <summary>
        /// Looks up a key in this form's resource set only.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        /// <summary>
        /// Looks up a key in the shared, application-wide texts, such as button captions.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        /// <summary>
        /// Total minutes held in the two result editors. The setter truncates, so 450 becomes 7
        /// hours and 30 minutes, and 90.5 becomes 1 hour and 30 minutes.
        /// </summary>
        public decimal AvailableMinutes
        {
            get
            {
                // Both editors are cast to decimal. With 7 hours and 30 minutes the result is 7*60
                // + 30 = 450.
                decimal hours = (decimal)_AvailableResultHoursSpinEdit.EditValue;
                decimal minutes = (decimal)_AvailableResultMinSpinEdit.EditValue;

                return hours * 60 + minutes;
            }
            set
            {
                // Decimal division and remainder keep the sign before truncation. A value of −30
                // gives 0 hours and −30 minutes, and −90 gives −1 hour and −30 minutes.
                _AvailableResultHoursSpinEdit.EditValue = (int)(value / 60);
                _AvailableResultMinSpinEdit.EditValue = (int)(value % 60);
            }
        }
        
        /// <summary>
        /// Builds a DataTable whose columns come from ActivitiesSummary, fills it from the given
        /// items and binds it to the grid. Calculate and OnValidateRow later read rows back through
        /// this same table. The column lookups below need the type to expose Description and
        /// DurationMinutes.
        /// </summary>
        public void InitGrid(IList activities)
        {
            // The schema is built from the ActivitiesSummary properties first; the rows are filled
            // in after.
            _ActivitiesDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(ActivitiesSummary));
            // The table is passed by ref, so the helper may replace the instance held in the
            // field.
            DataTableUtils.GetInstance().FillDataTableWithRows(ref _ActivitiesDataTable, activities);
            GridColumnsBuilder gridColumnsBuilder = new GridColumnsBuilder(typeof(ActivitiesSummary), _ActivitiesGridView, _ActivitiesGridControl);
            // The columns are generated on the view from the same type, so the lookups by property
            // name below depend on them existing.
            gridColumnsBuilder.DesignColumns();
            _ActivitiesGridView.Columns["DurationMinutes"].OptionsColumn.ShowCaption = true;
            _ActivitiesGridView.Columns["Description"].Caption = LocalizationManager.GetLocalizedText("Description");
            _ActivitiesGridView.Columns["DurationMinutes"].Caption = LocalizationManager.GetLocalizedText("Minutes");
            // Binding comes last, after the columns and captions are set up.
            _ActivitiesGridControl.DataSource = _ActivitiesDataTable;
        }

        /// <summary>
        /// Rejects a row with no description or no duration and shows the localized required-field
        /// message naming the field. A row that passes triggers a recalculation.
        /// </summary>
        private void OnValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Only rows bound through a DataRowView are checked. Any other row object passes with
            // no validation and no recalculation.
            DataRowView dataRowView = e.Row as DataRowView;

            if (dataRowView != null)
            {
                // The converter maps columns to properties using the table that is currently
                // bound, not the field.
                DataRowToPocoConverter dataRowToPocoConverter =
                    new DataRowToPocoConverter((DataTable)_ActivitiesGridControl.DataSource);
                ActivitiesSummary activity = dataRowToPocoConverter.ToPocoObject<ActivitiesSummary>(dataRowView);

                string description = activity.Description;
                if (string.IsNullOrEmpty(description))
                {
                    // Setting Valid to false stops the grid from accepting the row and shows
                    // ErrorText. Because of the return, the duration check and the recalculation
                    // are skipped.
                    e.Valid = false;
                    e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"),
                                                "Description");
                    return;
                }
                // Description is checked first, so a row missing both fields reports only
                // Description.
                int? durationMinutes = activity.DurationMinutes;
                if (durationMinutes == null)
                {
                    e.Valid = false;
                    e.ErrorText = string.Format(LocalizationManager.GetLocalizedText("RequiredFieldErrorText"),
                                                "Duration");
                    return;
                }
                // A new row is not yet in the table, so its duration becomes the starting sum; an
                // edited row is already among the table rows that Calculate adds.
                Calculate(dataRowView.IsNew ? durationMinutes : 0);
            }
        }

        /// <summary>
        /// Returns the workday span in minutes minus the given duration and the duration of every
        /// table row; a null argument leaves the result editors unchanged. For example, 8:00 to
        /// 17:00 is 540 minutes; with an argument of 0 and rows of 30 and 45, 540 − 75 = 465, shown
        /// as 7 hours and 45 minutes.
        /// </summary>
        private void Calculate(int? durationMinutes)
        {
            // All four time editors are read on every call; nothing is cached between calls.
            decimal hoursBegin = (decimal)_BeginsHoursSpinEdit.EditValue;
            decimal minutesBegin = (decimal)_BeginsMinSpinEdit.EditValue;

            decimal hoursEnd = (decimal)_EndsHoursSpinEdit.EditValue;
            decimal minutesEnd = (decimal)_EndsMinSpinEdit.EditValue;

            // The span is end minus start in minutes, for example 17:15 − 8:30 = 1035 − 510 = 525.
            // An end time earlier than the start gives a negative span, such as 8:00 to 7:00 =
            // −60.
            decimal result = hoursEnd * 60 + minutesEnd - (hoursBegin * 60 + minutesBegin);
            
            // This is null until InitGrid binds the table; in that case only the argument is
            // subtracted.
            DataTable ds = (DataTable) _ActivitiesGridControl.DataSource;

            // With a null argument nothing is written, so the result editors keep their current
            // values.
            if (durationMinutes != null)
            {
                // The argument is the starting sum, before any table row is added to it.
                int sum = (int)durationMinutes;
                if (ds != null)
                {
                    DataRowCollection rows = ds.Rows;
                    // Each row is converted to an ActivitiesSummary to read its DurationMinutes.
                    foreach (DataRow dataRow in rows)
                    {
                        // A new converter is built for each row, always over the currently bound
                        // table.
                        DataRowToPocoConverter dataRowToPocoConverter =
                            new DataRowToPocoConverter((DataTable) _ActivitiesGridControl.DataSource);
                        ActivitiesSummary activity = dataRowToPocoConverter.ToPocoObject<ActivitiesSummary>(dataRow);
                        int? durMin = activity.DurationMinutes;

                        sum += (int) durMin;
                    }
                }
                // Integer division and remainder split the total into the two editors, so 465
                // gives 7 and 45.
                int intResult = (int) (result - sum);
                _AvailableResultHoursSpinEdit.EditValue = intResult / 60;
                _AvailableResultMinSpinEdit.EditValue = intResult % 60;
            }
        }

        /// <summary>
        /// Gives each new grid row an Id from UniqueIdAssigner before the user fills in the row.
        /// </summary>
        private void OnInitNewRow(object sender, InitNewRowEventArgs e)
        {
            ((GridView)sender).SetRowCellValue(e.RowHandle, "Id", UniqueIdAssigner.GetId());
        }

        /// <summary>
        /// Closing here leaves the parent and the server untouched. The button's DialogResult of
        /// Cancel also ends a modal dialog.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Stores the total in the parent first, saves it for the parent's selected date, raises
        /// Confirm and closes. The value comes straight from the result editors, so a manually
        /// typed total is saved as it is.
        /// </summary>
        private void OnConfirmClick(object sender, EventArgs e)
        {
            // This is the same formula as the AvailableMinutes getter, so the saved value is
            // whatever the editors show at the moment of clicking.
            decimal hours = (decimal) _AvailableResultHoursSpinEdit.EditValue;
            decimal minutes = (decimal)_AvailableResultMinSpinEdit.EditValue;

            decimal result = hours*60 + minutes;
            // The parent is updated before the server call. If SaveAvailableMinutes throws, the
            // parent keeps the new value while Confirm and Close do not run.
            _Parent.AvailableMinutes = result;
            // The save is keyed by the date currently selected in the parent form.
            DitRemote.GetInstance().SaveAvailableMinutes(result, _Parent.GetSelectedDate());
            // Subscribers receive the Confirm button's own sender and event args.
            Confirm(sender, e);
            Close();
        }

        /// <summary>
        /// Handles only the navigator's Remove button; every other navigator button passes through
        /// untouched.
        /// </summary>
        private void Delete(GridView gridView, GridControl gridControl, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                // The question is asked only when the bound table has rows. Answering No marks the
                // click handled, so the grid keeps the row and no recalculation happens.
                if (((DataTable)gridControl.DataSource).Rows.Count > 0 &&
                    MessageBox.Show(LocalizationManager.GetLocalizedText("DeleteRecordQuestion"),
                                    LocalizationManager.GetLocalizedText("Warning"),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Handled = true;
                    return;
                }

                // The view allows multiselect, but only the first selected handle is used.
                int[] ret = gridView.GetSelectedRows();
                if (ret.Length > 0)
                {
                    int index = ret[0];
                    DataRowView currentRow = (DataRowView)gridView.GetRow(index);
                    // The cell is cast straight to int, and that value is passed to Calculate as
                    // its starting sum.
                    int minutesDisable = (int)currentRow["DurationMinutes"];
                    Calculate(minutesDisable);
                }
            }
        }

        /// <summary>
        /// A change to any start-time editor recalculates with 0 extra minutes, so only the rows in
        /// the table are subtracted.
        /// </summary>
        private void OnWorkBeginsChanged(object sender, EventArgs e)
        {
            // Fires for both the hour and the minute start editors, including the assignments made
            // in the constructor.
            Calculate(0);
        }

        /// <summary>
        /// A change to any end-time editor recalculates with 0 extra minutes, the same as a
        /// start-time change.
        /// </summary>
        private void OnWorkEndChanged(object sender, EventArgs e)
        {
            // Wired to both end editors; a change to the end hour alone is enough to refresh the
            // result.
            Calculate(0);
        }

        /// <summary>
        /// The Calculate button recalculates from the current times and table rows, which
        /// overwrites any value typed into the result editors.
        /// </summary>
        private void OnCalculate(object sender, EventArgs e)
        {
            Calculate(0);
        }
        private LabelControl _InstructionsLabel;
        private Panel panel1;
        private PictureBox pictureBox3;
        private PanelControl panelControl1;
        private PictureBox pictureBox2;
        private LabelControl _TitleLabel;

        /// <summary>
        /// The components container is disposed before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. The designer defaults are 8:00 to 17:00, minute
        /// editors step by 10 up to 59, and hour editors go up to 24. Only the start and end
        /// editors have change handlers, so the result editors change only through Calculate or
        /// typing. Enter triggers Confirm and Escape triggers Cancel through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AvailableTimeCalculatorForm));
            this._BeginsMinSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._WorkBeginsLabel = new DevExpress.XtraEditors.LabelControl();
            this._BeginsHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._WorkingTimeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._CalculateButton = new DevExpress.XtraEditors.SimpleButton();
            this._ActivitiesGridControl = new DevExpress.XtraGrid.GridControl();
            this._ActivitiesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._TodayActivitiesLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this._EndsHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._WorkEndsLabel = new DevExpress.XtraEditors.LabelControl();
            this._EndsMinSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._AvailableResultMinSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._FinalResultTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this._AvailableResultHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._FinalResultGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this._TitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._InstructionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._BeginsMinSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BeginsHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingTimeGroupControl)).BeginInit();
            this._WorkingTimeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ActivitiesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ActivitiesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._EndsHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._EndsMinSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._AvailableResultMinSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._AvailableResultHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._FinalResultGroupControl)).BeginInit();
            this._FinalResultGroupControl.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // _BeginsMinSpinEdit
            // 
            this._BeginsMinSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._BeginsMinSpinEdit.Location = new System.Drawing.Point(185, 33);
            this._BeginsMinSpinEdit.Name = "_BeginsMinSpinEdit";
            this._BeginsMinSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._BeginsMinSpinEdit.Properties.DisplayFormat.FormatString = "00";
            this._BeginsMinSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._BeginsMinSpinEdit.Properties.EditFormat.FormatString = "00";
            this._BeginsMinSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._BeginsMinSpinEdit.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._BeginsMinSpinEdit.Properties.IsFloatValue = false;
            this._BeginsMinSpinEdit.Properties.Mask.EditMask = "N00";
            this._BeginsMinSpinEdit.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this._BeginsMinSpinEdit.Size = new System.Drawing.Size(37, 20);
            this._BeginsMinSpinEdit.TabIndex = 3;
            this._BeginsMinSpinEdit.EditValueChanged += new System.EventHandler(this.OnWorkBeginsChanged);
            // 
            // _WorkBeginsLabel
            // 
            this._WorkBeginsLabel.Location = new System.Drawing.Point(22, 36);
            this._WorkBeginsLabel.Name = "_WorkBeginsLabel";
            this._WorkBeginsLabel.Size = new System.Drawing.Size(76, 13);
            this._WorkBeginsLabel.TabIndex = 0;
            this._WorkBeginsLabel.Text = "Work begins at:";
            // 
            // _BeginsHoursSpinEdit
            // 
            this._BeginsHoursSpinEdit.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this._BeginsHoursSpinEdit.Location = new System.Drawing.Point(132, 33);
            this._BeginsHoursSpinEdit.Name = "_BeginsHoursSpinEdit";
            this._BeginsHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._BeginsHoursSpinEdit.Properties.DisplayFormat.FormatString = "#0";
            this._BeginsHoursSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._BeginsHoursSpinEdit.Properties.EditFormat.FormatString = "#0";
            this._BeginsHoursSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._BeginsHoursSpinEdit.Properties.IsFloatValue = false;
            this._BeginsHoursSpinEdit.Properties.Mask.EditMask = "N00";
            this._BeginsHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this._BeginsHoursSpinEdit.Size = new System.Drawing.Size(38, 20);
            this._BeginsHoursSpinEdit.TabIndex = 1;
            this._BeginsHoursSpinEdit.EditValueChanged += new System.EventHandler(this.OnWorkBeginsChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(175, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(4, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = ":";
            // 
            // _WorkingTimeGroupControl
            // 
            this._WorkingTimeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._WorkingTimeGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_calculator;
            this._WorkingTimeGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._WorkingTimeGroupControl.Controls.Add(this._CalculateButton);
            this._WorkingTimeGroupControl.Controls.Add(this._WorkBeginsLabel);
            this._WorkingTimeGroupControl.Controls.Add(this._ActivitiesGridControl);
            this._WorkingTimeGroupControl.Controls.Add(this.labelControl2);
            this._WorkingTimeGroupControl.Controls.Add(this._TodayActivitiesLabel);
            this._WorkingTimeGroupControl.Controls.Add(this._BeginsHoursSpinEdit);
            this._WorkingTimeGroupControl.Controls.Add(this._BeginsMinSpinEdit);
            this._WorkingTimeGroupControl.Controls.Add(this.labelControl4);
            this._WorkingTimeGroupControl.Controls.Add(this._EndsHoursSpinEdit);
            this._WorkingTimeGroupControl.Controls.Add(this._WorkEndsLabel);
            this._WorkingTimeGroupControl.Controls.Add(this._EndsMinSpinEdit);
            this._WorkingTimeGroupControl.Location = new System.Drawing.Point(2, 155);
            this._WorkingTimeGroupControl.Name = "_WorkingTimeGroupControl";
            this._WorkingTimeGroupControl.Size = new System.Drawing.Size(497, 255);
            this._WorkingTimeGroupControl.TabIndex = 1;
            this._WorkingTimeGroupControl.Text = "Working Time Calculation";
            // 
            // _CalculateButton
            // 
            this._CalculateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._CalculateButton.Image = global::DallaNex.Client.Properties.Resources.Calculator;
            this._CalculateButton.Location = new System.Drawing.Point(132, 227);
            this._CalculateButton.Name = "_CalculateButton";
            this._CalculateButton.Size = new System.Drawing.Size(75, 23);
            this._CalculateButton.TabIndex = 10;
            this._CalculateButton.Text = "Calculate";
            this._CalculateButton.Click += new System.EventHandler(this.OnCalculate);
            // 
            // _ActivitiesGridControl
            // 
            this._ActivitiesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ActivitiesGridControl.Location = new System.Drawing.Point(132, 77);
            this._ActivitiesGridControl.MainView = this._ActivitiesGridView;
            this._ActivitiesGridControl.Name = "_ActivitiesGridControl";
            this._ActivitiesGridControl.Size = new System.Drawing.Size(360, 144);
            this._ActivitiesGridControl.TabIndex = 9;
            this._ActivitiesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._ActivitiesGridView});
            // 
            // _ActivitiesGridView
            // 
            this._ActivitiesGridView.GridControl = this._ActivitiesGridControl;
            this._ActivitiesGridView.Name = "_ActivitiesGridView";
            this._ActivitiesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this._ActivitiesGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this._ActivitiesGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this._ActivitiesGridView.OptionsCustomization.AllowGroup = false;
            this._ActivitiesGridView.OptionsSelection.MultiSelect = true;
            this._ActivitiesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this._ActivitiesGridView.OptionsView.RowAutoHeight = true;
            this._ActivitiesGridView.OptionsView.ShowGroupPanel = false;
            this._ActivitiesGridView.OptionsView.ShowVertLines = false;
            // 
            // _TodayActivitiesLabel
            // 
            this._TodayActivitiesLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._TodayActivitiesLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._TodayActivitiesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._TodayActivitiesLabel.Location = new System.Drawing.Point(22, 78);
            this._TodayActivitiesLabel.Name = "_TodayActivitiesLabel";
            this._TodayActivitiesLabel.Size = new System.Drawing.Size(93, 50);
            this._TodayActivitiesLabel.TabIndex = 8;
            this._TodayActivitiesLabel.Text = "Today\'s planned activities (not related to work):";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(176, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(4, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = ":";
            // 
            // _EndsHoursSpinEdit
            // 
            this._EndsHoursSpinEdit.EditValue = new decimal(new int[] {
            17,
            0,
            0,
            0});
            this._EndsHoursSpinEdit.Location = new System.Drawing.Point(132, 55);
            this._EndsHoursSpinEdit.Name = "_EndsHoursSpinEdit";
            this._EndsHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._EndsHoursSpinEdit.Properties.DisplayFormat.FormatString = "#0";
            this._EndsHoursSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._EndsHoursSpinEdit.Properties.EditFormat.FormatString = "#0";
            this._EndsHoursSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._EndsHoursSpinEdit.Properties.IsFloatValue = false;
            this._EndsHoursSpinEdit.Properties.Mask.EditMask = "N00";
            this._EndsHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this._EndsHoursSpinEdit.Size = new System.Drawing.Size(38, 20);
            this._EndsHoursSpinEdit.TabIndex = 5;
            this._EndsHoursSpinEdit.EditValueChanged += new System.EventHandler(this.OnWorkEndChanged);
            // 
            // _WorkEndsLabel
            // 
            this._WorkEndsLabel.Location = new System.Drawing.Point(22, 58);
            this._WorkEndsLabel.Name = "_WorkEndsLabel";
            this._WorkEndsLabel.Size = new System.Drawing.Size(68, 13);
            this._WorkEndsLabel.TabIndex = 4;
            this._WorkEndsLabel.Text = "Work ends at:";
            // 
            // _EndsMinSpinEdit
            // 
            this._EndsMinSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._EndsMinSpinEdit.Location = new System.Drawing.Point(185, 55);
            this._EndsMinSpinEdit.Name = "_EndsMinSpinEdit";
            this._EndsMinSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._EndsMinSpinEdit.Properties.DisplayFormat.FormatString = "00";
            this._EndsMinSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._EndsMinSpinEdit.Properties.EditFormat.FormatString = "00";
            this._EndsMinSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._EndsMinSpinEdit.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._EndsMinSpinEdit.Properties.IsFloatValue = false;
            this._EndsMinSpinEdit.Properties.Mask.EditMask = "N00";
            this._EndsMinSpinEdit.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this._EndsMinSpinEdit.Size = new System.Drawing.Size(37, 20);
            this._EndsMinSpinEdit.TabIndex = 7;
            this._EndsMinSpinEdit.EditValueChanged += new System.EventHandler(this.OnWorkEndChanged);
            // 
            // _AvailableResultMinSpinEdit
            // 
            this._AvailableResultMinSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._AvailableResultMinSpinEdit.Location = new System.Drawing.Point(185, 33);
            this._AvailableResultMinSpinEdit.Name = "_AvailableResultMinSpinEdit";
            this._AvailableResultMinSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._AvailableResultMinSpinEdit.Properties.DisplayFormat.FormatString = "00";
            this._AvailableResultMinSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._AvailableResultMinSpinEdit.Properties.EditFormat.FormatString = "00";
            this._AvailableResultMinSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._AvailableResultMinSpinEdit.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._AvailableResultMinSpinEdit.Properties.IsFloatValue = false;
            this._AvailableResultMinSpinEdit.Properties.Mask.EditMask = "N00";
            this._AvailableResultMinSpinEdit.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this._AvailableResultMinSpinEdit.Size = new System.Drawing.Size(36, 20);
            this._AvailableResultMinSpinEdit.TabIndex = 3;
            // 
            // _FinalResultTimeLabel
            // 
            this._FinalResultTimeLabel.Location = new System.Drawing.Point(22, 36);
            this._FinalResultTimeLabel.Name = "_FinalResultTimeLabel";
            this._FinalResultTimeLabel.Size = new System.Drawing.Size(93, 13);
            this._FinalResultTimeLabel.TabIndex = 0;
            this._FinalResultTimeLabel.Text = "Hours and minutes:";
            // 
            // _AvailableResultHoursSpinEdit
            // 
            this._AvailableResultHoursSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._AvailableResultHoursSpinEdit.Location = new System.Drawing.Point(132, 33);
            this._AvailableResultHoursSpinEdit.Name = "_AvailableResultHoursSpinEdit";
            this._AvailableResultHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._AvailableResultHoursSpinEdit.Properties.DisplayFormat.FormatString = "#0";
            this._AvailableResultHoursSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._AvailableResultHoursSpinEdit.Properties.EditFormat.FormatString = "#0";
            this._AvailableResultHoursSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._AvailableResultHoursSpinEdit.Properties.IsFloatValue = false;
            this._AvailableResultHoursSpinEdit.Properties.Mask.EditMask = "N00";
            this._AvailableResultHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this._AvailableResultHoursSpinEdit.Size = new System.Drawing.Size(38, 20);
            this._AvailableResultHoursSpinEdit.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(176, 36);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(4, 13);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = ":";
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Location = new System.Drawing.Point(433, 493);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 1;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ConfirmButton.Image = global::DallaNex.Client.Properties.Resources.tick;
            this._ConfirmButton.Location = new System.Drawing.Point(352, 493);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 2;
            this._ConfirmButton.Text = "Confirm";
            this._ConfirmButton.Click += new System.EventHandler(this.OnConfirmClick);
            // 
            // _FinalResultGroupControl
            // 
            this._FinalResultGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._FinalResultGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_clock;
            this._FinalResultGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._FinalResultGroupControl.Controls.Add(this._AvailableResultHoursSpinEdit);
            this._FinalResultGroupControl.Controls.Add(this.labelControl6);
            this._FinalResultGroupControl.Controls.Add(this._FinalResultTimeLabel);
            this._FinalResultGroupControl.Controls.Add(this._AvailableResultMinSpinEdit);
            this._FinalResultGroupControl.Location = new System.Drawing.Point(2, 412);
            this._FinalResultGroupControl.Name = "_FinalResultGroupControl";
            this._FinalResultGroupControl.Size = new System.Drawing.Size(497, 62);
            this._FinalResultGroupControl.TabIndex = 2;
            this._FinalResultGroupControl.Text = "Final Result - Working Time (based on a calculation or entered manually)";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_top;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._TitleLabel);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this._FinalResultGroupControl);
            this.panel1.Controls.Add(this.panelControl1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this._WorkingTimeGroupControl);
            this.panel1.Location = new System.Drawing.Point(8, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 477);
            this.panel1.TabIndex = 0;
            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(116, 23);
            this._TitleLabel.TabIndex = 11;
            this._TitleLabel.Text = "Working Time";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_calculator_48;
            this.pictureBox3.Location = new System.Drawing.Point(4, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 64);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this._InstructionsLabel);
            this.panelControl1.Location = new System.Drawing.Point(2, 66);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(497, 87);
            this.panelControl1.TabIndex = 0;
            // 
            // _InstructionsLabel
            // 
            this._InstructionsLabel.Appearance.BackColor = System.Drawing.Color.White;
            this._InstructionsLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._InstructionsLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._InstructionsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._InstructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._InstructionsLabel.Location = new System.Drawing.Point(2, 2);
            this._InstructionsLabel.Name = "_InstructionsLabel";
            this._InstructionsLabel.Padding = new System.Windows.Forms.Padding(2);
            this._InstructionsLabel.Size = new System.Drawing.Size(493, 83);
            this._InstructionsLabel.TabIndex = 0;
            this._InstructionsLabel.Text = resources.GetString("_InstructionsLabel.Text");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox2.Image = global::DallaNex.Client.Properties.Resources.bg_right;
            this.pictureBox2.Location = new System.Drawing.Point(279, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // AvailableTimeCalculatorForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(521, 528);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AvailableTimeCalculatorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Working Time Calculator";
            ((System.ComponentModel.ISupportInitialize)(this._BeginsMinSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BeginsHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingTimeGroupControl)).EndInit();
            this._WorkingTimeGroupControl.ResumeLayout(false);
            this._WorkingTimeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ActivitiesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ActivitiesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._EndsHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._EndsMinSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._AvailableResultMinSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._AvailableResultHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._FinalResultGroupControl)).EndInit();
            this._FinalResultGroupControl.ResumeLayout(false);
            this._FinalResultGroupControl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
