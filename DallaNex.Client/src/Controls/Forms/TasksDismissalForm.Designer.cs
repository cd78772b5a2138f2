using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

namespace DallaNex.Client.Controls.Forms
{
    public partial class TasksDismissalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private SimpleButton _ConfirmButton;
        private SimpleButton _CancelButton;
        private Panel panel1;
        private PictureBox pictureBox3;
        private LabelControl _TitleLabel;
        private PictureBox pictureBox2;
        private LabelControl _InstructionsLabel;
        private PanelControl panelControl1;
        private LabelControl labelControl1;
        private GroupControl _WorkingTimeGroupControl;
        private LabelControl _WorkBeginsLabel;
        private LabelControl labelControl2;
        private LabelControl _TodayActivitiesLabel;
        private LabelControl labelControl4;
        private LabelControl _WorkEndsLabel;
        private LabelControl _StartLabel;
        private LabelControl _StatusLabel;
        private LabelControl _ToDayLabel;
        private LabelControl _WorkingDaysStatusLabel;
        private PictureBox _WillDoListStatusPicture;
        private DevExpress.XtraEditors.DateEdit _StartDateEdit;
        private NConstruct.Client.Controls.Dx.Core.Controls.NcXtraGrid _UncompletedTasksXtraGrid;
        private GroupControl _DateSelectionGroup;
        private LabelControl _ActionLabel;
        private RadioGroup _ActionRadioGroup;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksDismissalForm));
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._WorkingTimeGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._DateSelectionGroup = new DevExpress.XtraEditors.GroupControl();
            this._StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this._ToDayLabel = new DevExpress.XtraEditors.LabelControl();
            this._StatusLabel = new DevExpress.XtraEditors.LabelControl();
            this._WorkingDaysStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this._WillDoListStatusPicture = new System.Windows.Forms.PictureBox();
            this._ActionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ActionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._UncompletedTasksXtraGrid = new NConstruct.Client.Controls.Dx.Core.Controls.NcXtraGrid();
            this._StartLabel = new DevExpress.XtraEditors.LabelControl();
            this._WorkBeginsLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._TodayActivitiesLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this._WorkEndsLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._InstructionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this._TitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingTimeGroupControl)).BeginInit();
            this._WorkingTimeGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DateSelectionGroup)).BeginInit();
            this._DateSelectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._StartDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StartDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WillDoListStatusPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ActionRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._UncompletedTasksXtraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ConfirmButton.Image = global::DallaNex.Client.Properties.Resources.tick;
            this._ConfirmButton.Location = new System.Drawing.Point(570, 699);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 1;
            this._ConfirmButton.Text = "Confirm";
            this._ConfirmButton.Click += new System.EventHandler(this.OnConfirmClick);
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Location = new System.Drawing.Point(651, 699);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 2;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_top;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._WorkingTimeGroupControl);
            this.panel1.Controls.Add(this.panelControl1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this._TitleLabel);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Location = new System.Drawing.Point(8, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(718, 683);
            this.panel1.TabIndex = 0;
            // 
            // _WorkingTimeGroupControl
            // 
            this._WorkingTimeGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._WorkingTimeGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_briefcase;
            this._WorkingTimeGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._WorkingTimeGroupControl.Controls.Add(this._DateSelectionGroup);
            this._WorkingTimeGroupControl.Controls.Add(this._ActionLabel);
            this._WorkingTimeGroupControl.Controls.Add(this._ActionRadioGroup);
            this._WorkingTimeGroupControl.Controls.Add(this._UncompletedTasksXtraGrid);
            this._WorkingTimeGroupControl.Controls.Add(this._StartLabel);
            this._WorkingTimeGroupControl.Controls.Add(this._WorkBeginsLabel);
            this._WorkingTimeGroupControl.Controls.Add(this.labelControl2);
            this._WorkingTimeGroupControl.Controls.Add(this._TodayActivitiesLabel);
            this._WorkingTimeGroupControl.Controls.Add(this.labelControl4);
            this._WorkingTimeGroupControl.Controls.Add(this._WorkEndsLabel);
            this._WorkingTimeGroupControl.Location = new System.Drawing.Point(2, 157);
            this._WorkingTimeGroupControl.Name = "_WorkingTimeGroupControl";
            this._WorkingTimeGroupControl.Size = new System.Drawing.Size(715, 521);
            this._WorkingTimeGroupControl.TabIndex = 11;
            this._WorkingTimeGroupControl.Text = "Uncompleted Tasks";
            // 
            // _DateSelectionGroup
            // 
            this._DateSelectionGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DateSelectionGroup.Controls.Add(this._StartDateEdit);
            this._DateSelectionGroup.Controls.Add(this._ToDayLabel);
            this._DateSelectionGroup.Controls.Add(this._StatusLabel);
            this._DateSelectionGroup.Controls.Add(this._WorkingDaysStatusLabel);
            this._DateSelectionGroup.Controls.Add(this._WillDoListStatusPicture);
            this._DateSelectionGroup.Location = new System.Drawing.Point(330, 402);
            this._DateSelectionGroup.Name = "_DateSelectionGroup";
            this._DateSelectionGroup.Size = new System.Drawing.Size(380, 114);
            this._DateSelectionGroup.TabIndex = 21;
            this._DateSelectionGroup.Text = "Date selection";
            // 
            // _StartDateEdit
            // 
            this._StartDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._StartDateEdit.EditValue = new System.DateTime(2011, 6, 2, 0, 0, 0, 0);
            this._StartDateEdit.Location = new System.Drawing.Point(144, 30);
            this._StartDateEdit.Name = "_StartDateEdit";
            this._StartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._StartDateEdit.Properties.DisplayFormat.FormatString = "D";
            this._StartDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._StartDateEdit.Properties.EditFormat.FormatString = "D";
            this._StartDateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._StartDateEdit.Properties.ReadOnly = true;
            this._StartDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._StartDateEdit.Properties.EditValueChanged += new System.EventHandler(this.OnDayEditValueChanged);
            this._StartDateEdit.Size = new System.Drawing.Size(129, 20);
            this._StartDateEdit.TabIndex = 4;
            // 
            // _ToDayLabel
            // 
            this._ToDayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._ToDayLabel.Location = new System.Drawing.Point(18, 33);
            this._ToDayLabel.Name = "_ToDayLabel";
            this._ToDayLabel.Size = new System.Drawing.Size(56, 13);
            this._ToDayLabel.TabIndex = 3;
            this._ToDayLabel.Text = "To the day:";
            // 
            // _StatusLabel
            // 
            this._StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._StatusLabel.Location = new System.Drawing.Point(18, 59);
            this._StatusLabel.Name = "_StatusLabel";
            this._StatusLabel.Size = new System.Drawing.Size(35, 13);
            this._StatusLabel.TabIndex = 5;
            this._StatusLabel.Text = "Status:";
            // 
            // _WorkingDaysStatusLabel
            // 
            this._WorkingDaysStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._WorkingDaysStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._WorkingDaysStatusLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._WorkingDaysStatusLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.BottomLeft;
            this._WorkingDaysStatusLabel.Location = new System.Drawing.Point(145, 59);
            this._WorkingDaysStatusLabel.Name = "_WorkingDaysStatusLabel";
            this._WorkingDaysStatusLabel.Size = new System.Drawing.Size(32, 13);
            this._WorkingDaysStatusLabel.TabIndex = 6;
            this._WorkingDaysStatusLabel.Text = "Closed";
            // 
            // _WillDoListStatusPicture
            // 
            this._WillDoListStatusPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._WillDoListStatusPicture.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_unlocked;
            this._WillDoListStatusPicture.Location = new System.Drawing.Point(243, 47);
            this._WillDoListStatusPicture.Name = "_WillDoListStatusPicture";
            this._WillDoListStatusPicture.Size = new System.Drawing.Size(32, 32);
            this._WillDoListStatusPicture.TabIndex = 18;
            this._WillDoListStatusPicture.TabStop = false;
            // 
            // _ActionLabel
            // 
            this._ActionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._ActionLabel.Location = new System.Drawing.Point(22, 402);
            this._ActionLabel.Name = "_ActionLabel";
            this._ActionLabel.Size = new System.Drawing.Size(34, 13);
            this._ActionLabel.TabIndex = 20;
            this._ActionLabel.Text = "Action:";
            // 
            // _ActionRadioGroup
            // 
            this._ActionRadioGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._ActionRadioGroup.EditValue = "Copy";
            this._ActionRadioGroup.Location = new System.Drawing.Point(142, 402);
            this._ActionRadioGroup.Name = "_ActionRadioGroup";
            this._ActionRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._ActionRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this._ActionRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Copy", "Copy to another day"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Move", "Move to another day"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CopyBacklog", "Copy to backlog"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MoveBacklog", "Move to backlog"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Dismiss", "Dismiss")});
            this._ActionRadioGroup.Size = new System.Drawing.Size(182, 114);
            this._ActionRadioGroup.TabIndex = 19;
            // 
            // _UncompletedTasksXtraGrid
            // 
            this._UncompletedTasksXtraGrid.AllowMultiSelect = true;
            this._UncompletedTasksXtraGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._UncompletedTasksXtraGrid.IsEditable = false;
            this._UncompletedTasksXtraGrid.IsGroupableView = false;
            this._UncompletedTasksXtraGrid.Location = new System.Drawing.Point(142, 30);
            this._UncompletedTasksXtraGrid.Name = "_UncompletedTasksXtraGrid";
            this._UncompletedTasksXtraGrid.RecordsPerPage = 0;
            this._UncompletedTasksXtraGrid.ShowAutoFilterRow = true;
            this._UncompletedTasksXtraGrid.ShowGroupPanel = false;
            this._UncompletedTasksXtraGrid.ShowStatusStrip = false;
            this._UncompletedTasksXtraGrid.Size = new System.Drawing.Size(568, 366);
            this._UncompletedTasksXtraGrid.TabIndex = 1;
            this._UncompletedTasksXtraGrid.UseEmbeddedNavigator = true;
            // 
            // _StartLabel
            // 
            this._StartLabel.Location = new System.Drawing.Point(22, 36);
            this._StartLabel.Name = "_StartLabel";
            this._StartLabel.Size = new System.Drawing.Size(82, 13);
            this._StartLabel.TabIndex = 1;
            this._StartLabel.Text = "Unfinished tasks:";
            // 
            // _WorkBeginsLabel
            // 
            this._WorkBeginsLabel.Location = new System.Drawing.Point(0, 0);
            this._WorkBeginsLabel.Name = "_WorkBeginsLabel";
            this._WorkBeginsLabel.Size = new System.Drawing.Size(0, 13);
            this._WorkBeginsLabel.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(0, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0, 13);
            this.labelControl2.TabIndex = 3;
            // 
            // _TodayActivitiesLabel
            // 
            this._TodayActivitiesLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._TodayActivitiesLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._TodayActivitiesLabel.Location = new System.Drawing.Point(0, 0);
            this._TodayActivitiesLabel.Name = "_TodayActivitiesLabel";
            this._TodayActivitiesLabel.Size = new System.Drawing.Size(0, 0);
            this._TodayActivitiesLabel.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(0, 0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(0, 13);
            this.labelControl4.TabIndex = 7;
            // 
            // _WorkEndsLabel
            // 
            this._WorkEndsLabel.Location = new System.Drawing.Point(0, 0);
            this._WorkEndsLabel.Name = "_WorkEndsLabel";
            this._WorkEndsLabel.Size = new System.Drawing.Size(0, 13);
            this._WorkEndsLabel.TabIndex = 9;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this._InstructionsLabel);
            this.panelControl1.Location = new System.Drawing.Point(2, 66);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(714, 87);
            this.panelControl1.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0, 0);
            this.labelControl1.TabIndex = 0;
            // 
            // _InstructionsLabel
            // 
            this._InstructionsLabel.Appearance.BackColor = System.Drawing.Color.White;
            this._InstructionsLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._InstructionsLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._InstructionsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._InstructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._InstructionsLabel.Location = new System.Drawing.Point(2, 2);
            this._InstructionsLabel.Name = "_InstructionsLabel";
            this._InstructionsLabel.Size = new System.Drawing.Size(710, 83);
            this._InstructionsLabel.TabIndex = 7;
            this._InstructionsLabel.Text = resources.GetString("_InstructionsLabel.Text");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox2.Image = global::DallaNex.Client.Properties.Resources.bg_right;
            this.pictureBox2.Location = new System.Drawing.Point(494, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(387, 23);
            this._TitleLabel.TabIndex = 0;
            this._TitleLabel.Text = "Tasks Dismissal";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_briefcase_48;
            this.pictureBox3.Location = new System.Drawing.Point(4, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 64);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // TasksDismissalForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(738, 734);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TasksDismissalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TasksDismissalForm";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._WorkingTimeGroupControl)).EndInit();
            this._WorkingTimeGroupControl.ResumeLayout(false);
            this._WorkingTimeGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DateSelectionGroup)).EndInit();
            this._DateSelectionGroup.ResumeLayout(false);
            this._DateSelectionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._StartDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StartDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WillDoListStatusPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ActionRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._UncompletedTasksXtraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
