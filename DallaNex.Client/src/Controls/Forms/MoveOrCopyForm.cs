/*
 * Runs a dialog that copies or moves ticked tasks, shown as TaskBase items in a check-mark grid,
 * to a date picked on a calendar or to the backlog. The constructor turns the caller's action into
 * a default radio choice and disabled options. Each date change asks the server through DitRemote
 * whether the target lists are closed, and turns Move off when the first flag is set. On confirm,
 * the task IDs, the chosen action, the source date and the target date go to the server in one
 * MoveOrCopy call. RefreshAfterCopyOrMove is then raised and the form closes.
 */
namespace DallaNex.Client.Controls.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    using DallaNex.Client.Common;
    using DallaNex.Client.Common.Extensions;
    using DallaNex.Server.Data.DallaNex.DTO;
    using DallaNex.Server.Data.Enumerations;

    using NConstruct.Client.Common.Presentation.Exceptions;
    using NConstruct.Client.Controls.Dx.Core.Controls;
    using NConstruct.Server.Common.Core.Localization;
    using NConstruct.Server.Common.Core.ValueObjects;
    using NConstruct.Server.Data.Core.Entity;

    /// <summary>
    /// Copy or move
    /// </summary>
    public class MoveOrCopyForm : XtraForm
    {
        private IContainer components;

        private SimpleButton _ConfirmButton;

        private SimpleButton _CancelButton;

        private GroupControl _CalendarGroupControl;

        private DevExpress.XtraScheduler.DateNavigator _MoveOrCopyDateNavigator;

        private GroupControl _TaskToMoveFromGroupControl;

        private RadioGroup _MoveOrCopyRadioGroup;

        private NcXtraGrid _TasksGrid;

        private GroupControl _OptionsGroupControl;

        private LabelControl _InstructionsLabel;

        private Panel panel1;

        private PictureBox pictureBox2;

        private PanelControl panelControl1;

        private PictureBox pictureBox3;

        private LabelControl _TitleLabel;

        /// <summary>
        /// Action the caller opened the dialog with; together with the radio choice it picks which
        /// MoveOrCopy call OnMoverOrCopy makes.
        /// </summary>
        private DitEnums.MoveOrCopyAction _Action;

        /// <summary>
        /// Calling form, read only for its selected date when building the grid caption.
        /// </summary>
        private readonly WorkingDayForm _Parent;

        /// <summary>
        /// Source date passed to the server in the MoveToBacklog radio branch and in the Copy and
        /// Move_To_Backlog action branches; the other branches send DateTime.MinValue instead.
        /// </summary>
        private readonly DateTime _CopyOrMoveFromDate;

        /// <summary>
        /// A public delegate field rather than an event; OnMoverOrCopy calls Invoke on it directly,
        /// so the caller must assign it before the user confirms.
        /// </summary>
        public EventHandler RefreshAfterCopyOrMove;

        /// <summary>
        /// True only when the dialog was opened with Move_To_Backlog; it switches the grid caption
        /// to the single-date format.
        /// </summary>
        private readonly bool _MoveFromBacklog;

        /// <summary>
        /// Resources keyed by this class's name, used for form-specific strings and the localized
        /// radio items.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(MoveOrCopyForm).Name);

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveOrCopyForm"/> class.
        /// </summary>
        public MoveOrCopyForm(DitEnums.MoveOrCopyAction action, WorkingDayForm parent, List<DataRowView> dataRowsView, DateTime copyOrMoveFromDate)
        {
            this._Action = action;
            this._Parent = parent;
            this._CopyOrMoveFromDate = copyOrMoveFromDate;
            // Controls exist only after this call, so every line below that touches them must stay
            // after it.
            this.InitializeComponent();

            // Default selection
            this._MoveOrCopyRadioGroup.SelectedIndex = (int)MoveOrCopyRadioGroupOptions.Move;

            // Overrides the default: for Copy or CopyFromBacklog the Copy option (index 0) starts
            // selected, so Move stays the default only for the other actions.
            if (this._Action.Equals(DitEnums.MoveOrCopyAction.Copy)
                || this._Action.Equals(DitEnums.MoveOrCopyAction.CopyFromBacklog))
            {
                this._MoveOrCopyRadioGroup.SelectedIndex = (int)MoveOrCopyRadioGroupOptions.Copy;
            }

            // For Move_To_Backlog only Move and CopyToBacklog stay selectable, and Move is already
            // selected by the default above.
            if (this._Action.Equals(DitEnums.MoveOrCopyAction.MoveFromBacklog))
            {
                this._MoveFromBacklog = true;
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.Copy].Enabled = false;
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.MoveToBacklog].Enabled = false;
            }

            // Replaces the fixed date set in InitializeComponent.
            this._MoveOrCopyDateNavigator.DateTime = DateTime.Today;
            // Caption and the Move option are set by hand here because the date-change handler is
            // attached only further down, after the initial date is in place.
            this.SetCopyOrMoveGroupCaption(this._MoveOrCopyDateNavigator.DateTime);
            this.SetMoveRadioButtonItem();
            this._MoveOrCopyDateNavigator.TodayButton.Text = "Today";

            IList taskList = new ArrayList();

            foreach (DataRowView row in dataRowsView)
            {
                // Each row is wrapped in a TaskBase so the grid can bind to it by type in
                // InitGrid.
                taskList.Add(new TaskBase(row));
            }

            this._TasksGrid.InitGrid(typeof(TaskBase), taskList);
            this._TasksGrid.ShowCheckMarkMultiSelection(true);
            // Every passed row starts ticked, so confirming at once acts on all of them.
            this._TasksGrid.SelectAll();
            this._MoveOrCopyDateNavigator.EditDateModified += this.OnDateNavigatorEditDateModified;
            this._TasksGrid.GridView.OptionsView.ColumnAutoWidth = true;
            this._TasksGrid.GridView.BorderStyle = BorderStyles.NoBorder;
            this.Localize();
        }

        /// <summary>
        /// Loads localized text after the designer's defaults. The radio items are looked up by
        /// their enum position, each paired with its own resource key.
        /// </summary>
        private void Localize()
        {
            this.Text = this.LocalizeFromForm("Text");
            this._ConfirmButton.Text = this.Localize("Confirm");
            this._CancelButton.Text = this.Localize("Cancel");
            this._ResourceManager.ApplyLocalizationTo(this._TitleLabel);
            this._ResourceManager.ApplyLocalizationTo(this._InstructionsLabel);
            this._ResourceManager.ApplyLocalizationTo(this._OptionsGroupControl);
            this._ResourceManager.ApplyLocalizationTo(this._CalendarGroupControl);
            this._ResourceManager.ApplyLocalizationTo(
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.Copy], "_MoveOrCopyRadioGroup.Properties.Items1");
            this._ResourceManager.ApplyLocalizationTo(
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.Move], "_MoveOrCopyRadioGroup.Properties.Items3");
            this._ResourceManager.ApplyLocalizationTo(
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.CopyToBacklog], "_MoveOrCopyRadioGroup.Properties.Items5");
            this._ResourceManager.ApplyLocalizationTo(
                this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.MoveToBacklog], "_MoveOrCopyRadioGroup.Properties.Items7");
        }

        /// <summary>
        /// Text from this form's own resource set.
        /// </summary>
        protected string LocalizeFromForm(string key)
        {
            return this._ResourceManager.GetString(key);
        }

        /// <summary>
        /// Text from the shared, common resource set.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases the resources used by the form
        /// </summary>
        /// <param name="disposing">
        /// True or false for disposing
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the needed component
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MoveOrCopyForm));
            this._ConfirmButton = new SimpleButton();
            this._CancelButton = new SimpleButton();
            this.panel1 = new Panel();
            this._TitleLabel = new LabelControl();
            this.pictureBox3 = new PictureBox();
            this.panelControl1 = new PanelControl();
            this._InstructionsLabel = new LabelControl();
            this.pictureBox2 = new PictureBox();
            this._OptionsGroupControl = new GroupControl();
            this._MoveOrCopyRadioGroup = new RadioGroup();
            this._CalendarGroupControl = new GroupControl();
            this._MoveOrCopyDateNavigator = new DevExpress.XtraScheduler.DateNavigator();
            this._TaskToMoveFromGroupControl = new GroupControl();
            this._TasksGrid = new NcXtraGrid();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this._OptionsGroupControl).BeginInit();
            this._OptionsGroupControl.SuspendLayout();
            ((ISupportInitialize)this._MoveOrCopyRadioGroup.Properties).BeginInit();
            ((ISupportInitialize)this._CalendarGroupControl).BeginInit();
            this._CalendarGroupControl.SuspendLayout();
            ((ISupportInitialize)this._MoveOrCopyDateNavigator).BeginInit();
            ((ISupportInitialize)this._TaskToMoveFromGroupControl).BeginInit();
            this._TaskToMoveFromGroupControl.SuspendLayout();
            ((ISupportInitialize)this._TasksGrid).BeginInit();
            this.SuspendLayout();

            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this._ConfirmButton.Image = global::DallaNex.Client.Properties.Resources.tick;
            this._ConfirmButton.Location = new System.Drawing.Point(533, 613);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 3;
            this._ConfirmButton.Text = "OK";
            this._ConfirmButton.Click += this.OnConfirmClick;

            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this._CancelButton.DialogResult = DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Location = new System.Drawing.Point(614, 613);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 4;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += this.OnCancelClick;

            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_top;
            this.panel1.BackgroundImageLayout = ImageLayout.None;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._TitleLabel);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.panelControl1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this._OptionsGroupControl);
            this.panel1.Controls.Add(this._CalendarGroupControl);
            this.panel1.Controls.Add(this._TaskToMoveFromGroupControl);
            this.panel1.Location = new System.Drawing.Point(8, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 601);
            this.panel1.TabIndex = 6;

            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(166, 23);
            this._TitleLabel.TabIndex = 12;
            this._TitleLabel.Text = "Copy or Move Tasks";

            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_briefcase_48;
            this.pictureBox3.ImeMode = ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(4, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 64);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;

            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right));
            this.panelControl1.Controls.Add(this._InstructionsLabel);
            this.panelControl1.Location = new System.Drawing.Point(2, 66);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(677, 47);
            this.panelControl1.TabIndex = 6;

            // 
            // _InstructionsLabel
            // 
            this._InstructionsLabel.Appearance.BackColor = System.Drawing.Color.White;
            this._InstructionsLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this._InstructionsLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this._InstructionsLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this._InstructionsLabel.Dock = DockStyle.Fill;
            this._InstructionsLabel.Location = new System.Drawing.Point(2, 2);
            this._InstructionsLabel.Name = "_InstructionsLabel";
            this._InstructionsLabel.Padding = new Padding(2);
            this._InstructionsLabel.Size = new System.Drawing.Size(673, 43);
            this._InstructionsLabel.TabIndex = 5;
            this._InstructionsLabel.Text = resources.GetString("_InstructionsLabel.Text");

            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox2.BackgroundImage = Properties.Resources.bg_middle;
            this.pictureBox2.Image = Properties.Resources.bg_right;
            this.pictureBox2.ImeMode = ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(459, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;

            // 
            // _OptionsGroupControl
            // 
            this._OptionsGroupControl.CaptionImage = Properties.Resources.glossy_blue_gear;
            this._OptionsGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._OptionsGroupControl.Controls.Add(this._MoveOrCopyRadioGroup);
            this._OptionsGroupControl.Location = new System.Drawing.Point(2, 115);
            this._OptionsGroupControl.Name = "_OptionsGroupControl";
            this._OptionsGroupControl.Size = new System.Drawing.Size(197, 135);
            this._OptionsGroupControl.TabIndex = 0;
            this._OptionsGroupControl.Text = "Copy/move options";

            // 
            // _MoveOrCopyRadioGroup
            // 
            this._MoveOrCopyRadioGroup.Location = new System.Drawing.Point(13, 31);
            this._MoveOrCopyRadioGroup.Name = "_MoveOrCopyRadioGroup";
            this._MoveOrCopyRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._MoveOrCopyRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this._MoveOrCopyRadioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
            this._MoveOrCopyRadioGroup.Properties.Items.AddRange(
                new RadioGroupItem[]
                    {
                        new RadioGroupItem(0, "Copy"),
                        new RadioGroupItem(1, "Move"),
                        new RadioGroupItem(3, "Copy to backlog"),
                        new RadioGroupItem(2, "Move to backlog") 
                    });
            this._MoveOrCopyRadioGroup.Size = new System.Drawing.Size(179, 99);
            this._MoveOrCopyRadioGroup.TabIndex = 0;
            this._MoveOrCopyRadioGroup.SelectedIndexChanged += this.OnMoveOrCopySelectedIndexChanged;

            // 
            // _CalendarGroupControl
            // 
            this._CalendarGroupControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left));
            this._CalendarGroupControl.CaptionImage = Properties.Resources.glossy_blue_calendar;
            this._CalendarGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._CalendarGroupControl.Controls.Add(this._MoveOrCopyDateNavigator);
            this._CalendarGroupControl.Location = new System.Drawing.Point(2, 252);
            this._CalendarGroupControl.Name = "_CalendarGroupControl";
            this._CalendarGroupControl.Size = new System.Drawing.Size(197, 347);
            this._CalendarGroupControl.TabIndex = 1;
            this._CalendarGroupControl.Text = "Date to copy/move tasks to";

            // 
            // _MoveOrCopyDateNavigator
            // 
            this._MoveOrCopyDateNavigator.BorderStyle = BorderStyles.NoBorder;
            this._MoveOrCopyDateNavigator.DateTime = new DateTime(2010, 5, 17, 0, 0, 0, 0);
            this._MoveOrCopyDateNavigator.Dock = DockStyle.Fill;
            this._MoveOrCopyDateNavigator.HotDate = null;
            this._MoveOrCopyDateNavigator.Location = new System.Drawing.Point(2, 28);
            this._MoveOrCopyDateNavigator.Name = "_MoveOrCopyDateNavigator";
            this._MoveOrCopyDateNavigator.Size = new System.Drawing.Size(193, 317);
            this._MoveOrCopyDateNavigator.TabIndex = 0;

            // 
            // _TaskToMoveFromGroupControl
            // 
            this._TaskToMoveFromGroupControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this._TaskToMoveFromGroupControl.CaptionImage = Properties.Resources.glossy_blue_briefcase;
            this._TaskToMoveFromGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._TaskToMoveFromGroupControl.Controls.Add(this._TasksGrid);
            this._TaskToMoveFromGroupControl.Location = new System.Drawing.Point(202, 115);
            this._TaskToMoveFromGroupControl.Name = "_TaskToMoveFromGroupControl";
            this._TaskToMoveFromGroupControl.Size = new System.Drawing.Size(477, 484);
            this._TaskToMoveFromGroupControl.TabIndex = 2;
            this._TaskToMoveFromGroupControl.Text = "Tasks to copy/move from 21.5.2010";

            // 
            // _TasksGrid
            // 
            this._TasksGrid.AllowMultiSelect = false;
            this._TasksGrid.Dock = DockStyle.Fill;
            this._TasksGrid.IsEditable = false;
            this._TasksGrid.IsGroupableView = false;
            this._TasksGrid.Location = new System.Drawing.Point(2, 28);
            this._TasksGrid.Name = "_TasksGrid";
            this._TasksGrid.RecordsPerPage = 0;
            this._TasksGrid.ShowAutoFilterRow = true;
            this._TasksGrid.ShowGroupPanel = true;
            this._TasksGrid.ShowStatusStrip = true;
            this._TasksGrid.Size = new System.Drawing.Size(473, 454);
            this._TasksGrid.TabIndex = 0;
            this._TasksGrid.UseEmbeddedNavigator = true;

            // 
            // MoveOrCopyForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(698, 644);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MoveOrCopyForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Copy or Move Tasks";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this._OptionsGroupControl).EndInit();
            this._OptionsGroupControl.ResumeLayout(false);
            ((ISupportInitialize)this._MoveOrCopyRadioGroup.Properties).EndInit();
            ((ISupportInitialize)this._CalendarGroupControl).EndInit();
            this._CalendarGroupControl.ResumeLayout(false);
            ((ISupportInitialize)this._MoveOrCopyDateNavigator).EndInit();
            ((ISupportInitialize)this._TaskToMoveFromGroupControl).EndInit();
            this._TaskToMoveFromGroupControl.ResumeLayout(false);
            ((ISupportInitialize)this._TasksGrid).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the grid group caption. From the backlog the format gets only the target date.
        /// Otherwise it gets the parent's selected date first and then the target date.
        /// </summary>
        private void SetCopyOrMoveGroupCaption(DateTime toDate)
        {
            if (this._MoveFromBacklog)
            {
                this._TaskToMoveFromGroupControl.Text = string.Format(
                    LocalizationManager.GetLocalizedText("TasksToMove"), toDate.ToShortDateString());
            }
            else
            {
                this._TaskToMoveFromGroupControl.Text = string.Format(
                    LocalizationManager.GetLocalizedText("TasksToCopyMove"),
                    this._CopyOrMoveFromDate.ToShortDateString(),
                    toDate.ToShortDateString());
            }
        }

        /// <summary>
        /// Keeps the caption and the Move option in step with the newly picked start date.
        /// </summary>
        private void OnDateNavigatorEditDateModified(object sender, EventArgs e)
        {
            this.SetCopyOrMoveGroupCaption(this._MoveOrCopyDateNavigator.SelectionStart);
            this.SetMoveRadioButtonItem();
        }

        /// <summary>
        /// Makes a server call for the picked date each time it runs. Only the first flag of the
        /// returned pair is read: when it is true, Move is disabled.
        /// </summary>
        private void SetMoveRadioButtonItem()
        {
            Pair<bool, bool> closedLists = DitRemote.GetInstance().AreListsClosed(this.GetSelectedDate());
            this._MoveOrCopyRadioGroup.Properties.Items[(int)MoveOrCopyRadioGroupOptions.Move].Enabled =
                !closedLists.First;
        }

        /// <summary>
        /// Target date is the start of the navigator's selection, so with a range only the first
        /// day counts.
        /// </summary>
        public DateTime GetSelectedDate()
        {
            return this._MoveOrCopyDateNavigator.SelectionStart;
        }

        /// <summary>
        /// Closes without calling the server or raising RefreshAfterCopyOrMove.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The work runs inside ExceptionEventHandler.Run, and the refresh and close at the end of
        /// OnMoverOrCopy happen only if nothing before them throws.
        /// </summary>
        private void OnConfirmClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.Run(this.OnMoverOrCopy, sender, e);
        }

        /// <summary>
        /// Picks exactly one server call from the radio choice and the opening action, checked in
        /// this order: MoveToBacklog, CopyToBacklog, then the action/choice pairs. For
        /// example, opened with Move with Move left selected, it sends MoveOrCopy(Move,
        /// fromDate, pickedDate, false, false, ids, false). A pair that matches no branch
        /// makes no call, but the list is still refreshed and the form still closes.
        /// </summary>
        private void OnMoverOrCopy(object sender, EventArgs e)
        {
            IList list = this._TasksGrid.GetSelectedIds();
            List<int> taskIds = new List<int>();

            // Each selected ID is cast to int while being copied into a typed list for the server
            // call.
            foreach (int id in list)
            {
                taskIds.Add(id);
            }

            // With nothing ticked, a warning is shown and the dialog stays open.
            if (taskIds.Count == 0)
            {
                XtraMessageBox.Show(
                    LocalizationManager.GetLocalizedText("NoTaskSelected"),
                    LocalizationManager.GetLocalizedText("Warning"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            DateTime selectedDate = this._MoveOrCopyDateNavigator.SelectionStart;
            // The radio group is read by position, so these comparisons rely on item order rather
            // than on the item values.
            bool moveToBacklog = this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.MoveToBacklog;
            bool copyToBacklog = this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.CopyToBacklog;
            // This dialog never sends tasks as scheduled.
            bool isScheduled = false;

            if (moveToBacklog)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.Copy, this._CopyOrMoveFromDate, selectedDate, moveToBacklog, copyToBacklog,
                    taskIds, isScheduled);
            }
            else if (copyToBacklog)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.Copy, DateTime.MinValue, selectedDate, moveToBacklog, copyToBacklog,
                    taskIds, isScheduled);
            }
            else if ((this._Action.Equals(DitEnums.MoveOrCopyAction.Copy) || this._Action.Equals(DitEnums.MoveOrCopyAction.Move)) && this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.Copy)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.Copy, this._CopyOrMoveFromDate, selectedDate, moveToBacklog, copyToBacklog,
                    taskIds, isScheduled);
            }
            else if ((this._Action.Equals(DitEnums.MoveOrCopyAction.Copy) || this._Action.Equals(DitEnums.MoveOrCopyAction.Move)) && this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.Move)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.Move, this._CopyOrMoveFromDate, selectedDate, moveToBacklog, copyToBacklog,
                    taskIds, isScheduled);
            }
            else if (this._Action.Equals(DitEnums.MoveOrCopyAction.CopyFromBacklog) && this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.Copy)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.CopyFromBacklog, DateTime.MinValue, selectedDate, moveToBacklog,
                    copyToBacklog, taskIds, isScheduled);
            }
            else if (this._Action.Equals(DitEnums.MoveOrCopyAction.MoveFromBacklog) && this._MoveOrCopyRadioGroup.SelectedIndex == (int)MoveOrCopyRadioGroupOptions.Move)
            {
                DitRemote.GetInstance().MoveOrCopy(
                    DitEnums.MoveOrCopyAction.MoveFromBacklog, this._CopyOrMoveFromDate, selectedDate, moveToBacklog,
                    copyToBacklog, taskIds, isScheduled);
            }

            // Runs only after a branch has been tried, so the caller reloads its list before this
            // form closes.
            this.RefreshAfterCopyOrMove.Invoke(sender, e);
            this.Close();
        }

        /// <summary>
        /// The calendar is locked while MoveToBacklog is picked, yet its date is still read and
        /// sent on confirm.
        /// </summary>
        private void OnMoveOrCopySelectedIndexChanged(object sender, EventArgs e)
        {
            this._MoveOrCopyDateNavigator.Enabled = !(this._MoveOrCopyRadioGroup.SelectedIndex ==
                (int)MoveOrCopyRadioGroupOptions.MoveToBacklog);
        }

        /// <summary>
        /// Returns the selected rows of the given view in selection order, leaving out every row
        /// whose TaskTypeId is 2. The grid must be bound to a DataTable, because its DataSource is
        /// cast to one to map each row to a ClosedListTaskSummary.
        /// </summary>
        public static List<DataRowView> GetTodaysRowsToBeAbleToMoveOrCopy(GridView gridView, GridControl gridControl)
        {
            List<DataRowView> dataRowsWithOutScheduledTask = new List<DataRowView>();
            List<DataRowView> selectedDataRowsView = NcXtraGridManager.GetSelectedDataRowsView(gridView);

            foreach (DataRowView row in selectedDataRowsView)
            {
                ClosedListTaskSummary result =
                    new DataRowToPocoConverter((DataTable)gridControl.DataSource).ToPocoObject<ClosedListTaskSummary>(
                        row);

                if (result.TaskTypeId != (int)DitEnums.TaskTypes.Recurrence)
                {
                    dataRowsWithOutScheduledTask.Add(row);
                }
            }

            return dataRowsWithOutScheduledTask;
        }

        #endregion

        /// <summary>
        /// Positions of the radio items as added in InitializeComponent. The code compares
        /// SelectedIndex and item indexes against these values, so reordering either list changes
        /// which option each branch sees.
        /// </summary>
        private enum MoveOrCopyRadioGroupOptions
        {
            Copy,

            Move,

            CopyToBacklog,

            MoveToBacklog
        }
    }
}
