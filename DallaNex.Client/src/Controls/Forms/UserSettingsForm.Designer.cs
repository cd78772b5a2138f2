#pragma warning disable 1591

namespace DallaNex.Client.Controls.Forms
{
    partial class UserSettingsForm
    {
        /// <summary>
        /// Required designer variable.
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettingsForm));
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this._TitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._SettingsTabControl = new DevExpress.XtraTab.XtraTabControl();
            this._GeneralTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._GeneralSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._SpellCheckCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._ChangeDbLocationButton = new DevExpress.XtraEditors.SimpleButton();
            this._DatabaseLocationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._DatabaseLocationLabel = new DevExpress.XtraEditors.LabelControl();
            this._LanguageComboBox = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._LanguageLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultPaperSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._PrintLayoutLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._MinimizationBehaviourComboBox = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._MinimizedToSystemTrayLabel = new DevExpress.XtraEditors.LabelControl();
            this._TaskSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._ActionForUncompletedTasksLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._UncompletedTaskActionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._DeletingRepetitiveTaskLabel = new DevExpress.XtraEditors.LabelControl();
            this._TaskDefaultDurationTimeInMinutesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._DefaultTaskDurationLabel = new DevExpress.XtraEditors.LabelControl();
            this._WorkingDayGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._MinutesLabel = new DevExpress.XtraEditors.LabelControl();
            this._HoursLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this._WorkingDayDefaultAvailableHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._WorkingDayDefaultAvailableMinutesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._DefaultWorkingTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this._StrictClosedListComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._GridNewItemRowPositionComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._NewRowPositionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListBehaviourLabel = new DevExpress.XtraEditors.LabelControl();
            this._DisplayTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._MiscellaneousGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._WorkCompletionLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._WorkCompletionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DisplayGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._ChartThemeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this._ChartThemeLabel = new DevExpress.XtraEditors.LabelControl();
            this._TasksFontComboBoxEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._TaskFontLabel = new DevExpress.XtraEditors.LabelControl();
            this._GlobalAppearanceComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ThemeLabel = new DevExpress.XtraEditors.LabelControl();
            this._BackgroundColoursGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._DefaultBreakLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultBreakColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._ImportedTaskColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._ImportedTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._CommonTaskColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._RepetitiveTaskColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._CommonTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._RecurrenceTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._CurrentInitiativeTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._CurrentInitiativeColorLabel = new DevExpress.XtraEditors.LabelControl();
            this._SynchronisationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._AndroidSynchronisationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._AndroidEmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._AndroidPinTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._AndroidEmailLabel = new DevExpress.XtraEditors.LabelControl();
            this._AndroidPinLabel = new DevExpress.XtraEditors.LabelControl();
            this._OutlookSynchronisationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._OutlookImportTimeScaleComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportTimeScaleLabel = new DevExpress.XtraEditors.LabelControl();
            this._ImportOutlookTasksAtStartupLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportTasksAtStartupLabel = new DevExpress.XtraEditors.LabelControl();
            this._OutlookImportBehaviourComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportBehaviourLabel = new DevExpress.XtraEditors.LabelControl();
            this._MessageBoxesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._UncheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            this._CheckAllButton = new DevExpress.XtraEditors.SimpleButton();
            this._MessageBoxesGridControl = new DevExpress.XtraGrid.GridControl();
            this._MessageBoxesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._ArchivingTabPage = new DevExpress.XtraTab.XtraTabPage();
            this._ArchivingGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._ArchiveDatabasePathTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ArchiveDatabasePathButton = new DevExpress.XtraEditors.SimpleButton();
            this.ArchiveOlderThanTypeLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ArchivingOutputRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this._ArchiveOlderThanSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._ArchiveTasksOlderThanLabel = new DevExpress.XtraEditors.LabelControl();
            this._PromptBeforeExecutingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._PeriodicityAmountSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._EnableArchivingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this._DaysLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this._ConfirmButton = new DevExpress.XtraEditors.SimpleButton();
            this._CancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SettingsTabControl)).BeginInit();
            this._SettingsTabControl.SuspendLayout();
            this._GeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsGroupControl)).BeginInit();
            this._GeneralSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SpellCheckCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DatabaseLocationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._LanguageComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PrintLayoutLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MinimizationBehaviourComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsGroupControl)).BeginInit();
            this._TaskSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ActionForUncompletedTasksLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayGroupControl)).BeginInit();
            this._WorkingDayGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StrictClosedListComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridNewItemRowPositionComboBoxEdit.Properties)).BeginInit();
            this._DisplayTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MiscellaneousGroupControl)).BeginInit();
            this._MiscellaneousGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkCompletionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DisplayGroupControl)).BeginInit();
            this._DisplayGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ChartThemeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TasksFontComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GlobalAppearanceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BackgroundColoursGroupControl)).BeginInit();
            this._BackgroundColoursGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DefaultBreakColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportedTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CommonTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._RecurrenceTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            this._SynchronisationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AndroidSynchronisationGroupControl)).BeginInit();
            this._AndroidSynchronisationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AndroidEmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._AndroidPinTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationGroupControl)).BeginInit();
            this._OutlookSynchronisationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportTimeScaleComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportOutlookTasksAtStartupLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportBehaviourComboBoxEdit.Properties)).BeginInit();
            this._MessageBoxesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._MessageBoxesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MessageBoxesGridView)).BeginInit();
            this._ArchivingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ArchivingGroupControl)).BeginInit();
            this._ArchivingGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ArchiveDatabasePathTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveOlderThanTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ArchivingOutputRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ArchiveOlderThanSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PromptBeforeExecutingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PeriodicityAmountSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._EnableArchivingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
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
            this.panel1.Controls.Add(this._SettingsTabControl);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Location = new System.Drawing.Point(8, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 530);
            this.panel1.TabIndex = 0;
            // 
            // _TitleLabel
            // 
            this._TitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this._TitleLabel.Appearance.ForeColor = System.Drawing.Color.Navy;
            this._TitleLabel.Location = new System.Drawing.Point(58, 16);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(110, 23);
            this._TitleLabel.TabIndex = 14;
            this._TitleLabel.Text = "User Settings";
            // 
            // _SettingsTabControl
            // 
            this._SettingsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._SettingsTabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._SettingsTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this._SettingsTabControl.Location = new System.Drawing.Point(3, 68);
            this._SettingsTabControl.Name = "_SettingsTabControl";
            this._SettingsTabControl.SelectedTabPage = this._GeneralTabPage;
            this._SettingsTabControl.Size = new System.Drawing.Size(646, 462);
            this._SettingsTabControl.TabIndex = 0;
            this._SettingsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._GeneralTabPage,
            this._DisplayTabPage,
            this._SynchronisationTabPage,
            this._MessageBoxesTabPage,
            this._ArchivingTabPage});
            // 
            // _GeneralTabPage
            // 
            this._GeneralTabPage.Controls.Add(this._GeneralSettingsGroupControl);
            this._GeneralTabPage.Controls.Add(this._TaskSettingsGroupControl);
            this._GeneralTabPage.Controls.Add(this._WorkingDayGroupControl);
            this._GeneralTabPage.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_gear_32;
            this._GeneralTabPage.Name = "_GeneralTabPage";
            this._GeneralTabPage.Size = new System.Drawing.Size(640, 415);
            this._GeneralTabPage.Text = "General Settings";
            // 
            // _GeneralSettingsGroupControl
            // 
            this._GeneralSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GeneralSettingsGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_gear;
            this._GeneralSettingsGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._GeneralSettingsGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_gear_64_d;
            this._GeneralSettingsGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._GeneralSettingsGroupControl.Controls.Add(this._SpellCheckCheckEdit);
            this._GeneralSettingsGroupControl.Controls.Add(this._ChangeDbLocationButton);
            this._GeneralSettingsGroupControl.Controls.Add(this._DatabaseLocationTextEdit);
            this._GeneralSettingsGroupControl.Controls.Add(this._DatabaseLocationLabel);
            this._GeneralSettingsGroupControl.Controls.Add(this._LanguageComboBox);
            this._GeneralSettingsGroupControl.Controls.Add(this._LanguageLabel);
            this._GeneralSettingsGroupControl.Controls.Add(this._DefaultPaperSizeLabel);
            this._GeneralSettingsGroupControl.Controls.Add(this._PrintLayoutLookUpEdit);
            this._GeneralSettingsGroupControl.Controls.Add(this._MinimizationBehaviourComboBox);
            this._GeneralSettingsGroupControl.Controls.Add(this._MinimizedToSystemTrayLabel);
            this._GeneralSettingsGroupControl.Location = new System.Drawing.Point(3, 3);
            this._GeneralSettingsGroupControl.Name = "_GeneralSettingsGroupControl";
            this._GeneralSettingsGroupControl.Size = new System.Drawing.Size(632, 161);
            this._GeneralSettingsGroupControl.TabIndex = 0;
            this._GeneralSettingsGroupControl.Text = "General Settings";
            // 
            // _SpellCheckCheckEdit
            // 
            this._SpellCheckCheckEdit.EditValue = true;
            this._SpellCheckCheckEdit.Location = new System.Drawing.Point(180, 125);
            this._SpellCheckCheckEdit.Name = "_SpellCheckCheckEdit";
            this._SpellCheckCheckEdit.Properties.Caption = "Enable spell checking";
            this._SpellCheckCheckEdit.Size = new System.Drawing.Size(202, 19);
            this._SpellCheckCheckEdit.TabIndex = 9;
            // 
            // _ChangeDbLocationButton
            // 
            this._ChangeDbLocationButton.Location = new System.Drawing.Point(456, 96);
            this._ChangeDbLocationButton.Name = "_ChangeDbLocationButton";
            this._ChangeDbLocationButton.Size = new System.Drawing.Size(69, 23);
            this._ChangeDbLocationButton.TabIndex = 8;
            this._ChangeDbLocationButton.Text = "Change";
            this._ChangeDbLocationButton.Click += new System.EventHandler(this.OnChangeDatabaseLocationClick);
            // 
            // _DatabaseLocationTextEdit
            // 
            this._DatabaseLocationTextEdit.Location = new System.Drawing.Point(182, 99);
            this._DatabaseLocationTextEdit.Name = "_DatabaseLocationTextEdit";
            this._DatabaseLocationTextEdit.Size = new System.Drawing.Size(268, 20);
            this._DatabaseLocationTextEdit.TabIndex = 7;
            // 
            // _DatabaseLocationLabel
            // 
            this._DatabaseLocationLabel.Location = new System.Drawing.Point(21, 103);
            this._DatabaseLocationLabel.Name = "_DatabaseLocationLabel";
            this._DatabaseLocationLabel.Size = new System.Drawing.Size(90, 13);
            this._DatabaseLocationLabel.TabIndex = 6;
            this._DatabaseLocationLabel.Text = "Database location:";
            // 
            // _LanguageComboBox
            // 
            this._LanguageComboBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._LanguageComboBox.DefaultSelectedValue = null;
            this._LanguageComboBox.DisplayMember = "Name";
            this._LanguageComboBox.IsRequiredField = true;
            this._LanguageComboBox.Location = new System.Drawing.Point(182, 33);
            this._LanguageComboBox.Name = "_LanguageComboBox";
            this._LanguageComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._LanguageComboBox.Properties.DisplayMember = "Name";
            this._LanguageComboBox.Properties.DropDownRows = 2;
            this._LanguageComboBox.Properties.NullText = "";
            this._LanguageComboBox.Properties.NullValuePrompt = null;
            this._LanguageComboBox.Properties.ValueMember = "Id";
            this._LanguageComboBox.SelectedIndex = -1;
            this._LanguageComboBox.SelectedValue = null;
            this._LanguageComboBox.Size = new System.Drawing.Size(108, 20);
            toolTipTitleItem1.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem1.Appearance.Options.UseImage = true;
            toolTipTitleItem1.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipItem1.LeftIndent = 6;
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this._LanguageComboBox.SuperTip = superToolTip1;
            this._LanguageComboBox.TabIndex = 1;
            this._LanguageComboBox.ValueMember = "Id";
            // 
            // _LanguageLabel
            // 
            this._LanguageLabel.Location = new System.Drawing.Point(22, 36);
            this._LanguageLabel.Name = "_LanguageLabel";
            this._LanguageLabel.Size = new System.Drawing.Size(51, 13);
            this._LanguageLabel.TabIndex = 0;
            this._LanguageLabel.Text = "Language:";
            // 
            // _DefaultPaperSizeLabel
            // 
            this._DefaultPaperSizeLabel.Location = new System.Drawing.Point(22, 58);
            this._DefaultPaperSizeLabel.Name = "_DefaultPaperSizeLabel";
            this._DefaultPaperSizeLabel.Size = new System.Drawing.Size(146, 13);
            this._DefaultPaperSizeLabel.TabIndex = 2;
            this._DefaultPaperSizeLabel.Text = "Default paper size for reports:";
            // 
            // _PrintLayoutLookUpEdit
            // 
            this._PrintLayoutLookUpEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._PrintLayoutLookUpEdit.DefaultSelectedValue = null;
            this._PrintLayoutLookUpEdit.DisplayMember = "Name";
            this._PrintLayoutLookUpEdit.IsRequiredField = true;
            this._PrintLayoutLookUpEdit.Location = new System.Drawing.Point(182, 55);
            this._PrintLayoutLookUpEdit.Name = "_PrintLayoutLookUpEdit";
            this._PrintLayoutLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._PrintLayoutLookUpEdit.Properties.DisplayMember = "Name";
            this._PrintLayoutLookUpEdit.Properties.DropDownRows = 2;
            this._PrintLayoutLookUpEdit.Properties.NullText = "";
            this._PrintLayoutLookUpEdit.Properties.NullValuePrompt = null;
            this._PrintLayoutLookUpEdit.Properties.ValueMember = "Id";
            this._PrintLayoutLookUpEdit.SelectedIndex = -1;
            this._PrintLayoutLookUpEdit.SelectedValue = null;
            this._PrintLayoutLookUpEdit.Size = new System.Drawing.Size(108, 20);
            toolTipTitleItem2.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem2.Appearance.Options.UseImage = true;
            toolTipTitleItem2.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem2.Text = "Language";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Choose the language which will be used for the application's user interface.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this._PrintLayoutLookUpEdit.SuperTip = superToolTip2;
            this._PrintLayoutLookUpEdit.TabIndex = 3;
            this._PrintLayoutLookUpEdit.ValueMember = "Id";
            // 
            // _MinimizationBehaviourComboBox
            // 
            this._MinimizationBehaviourComboBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._MinimizationBehaviourComboBox.DefaultSelectedValue = null;
            this._MinimizationBehaviourComboBox.DisplayMember = "Name";
            this._MinimizationBehaviourComboBox.IsRequiredField = true;
            this._MinimizationBehaviourComboBox.Location = new System.Drawing.Point(182, 77);
            this._MinimizationBehaviourComboBox.Name = "_MinimizationBehaviourComboBox";
            this._MinimizationBehaviourComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._MinimizationBehaviourComboBox.Properties.DisplayMember = "Name";
            this._MinimizationBehaviourComboBox.Properties.DropDownRows = 2;
            this._MinimizationBehaviourComboBox.Properties.NullText = "";
            this._MinimizationBehaviourComboBox.Properties.NullValuePrompt = null;
            this._MinimizationBehaviourComboBox.Properties.ValueMember = "Id";
            this._MinimizationBehaviourComboBox.SelectedIndex = -1;
            this._MinimizationBehaviourComboBox.SelectedValue = null;
            this._MinimizationBehaviourComboBox.Size = new System.Drawing.Size(268, 20);
            toolTipTitleItem3.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem3.Appearance.Options.UseImage = true;
            toolTipTitleItem3.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem3.Text = "Default paper size for reports";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = resources.GetString("toolTipItem2.Text");
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this._MinimizationBehaviourComboBox.SuperTip = superToolTip3;
            this._MinimizationBehaviourComboBox.TabIndex = 5;
            this._MinimizationBehaviourComboBox.ValueMember = "Id";
            // 
            // _MinimizedToSystemTrayLabel
            // 
            this._MinimizedToSystemTrayLabel.Location = new System.Drawing.Point(22, 80);
            this._MinimizedToSystemTrayLabel.Name = "_MinimizedToSystemTrayLabel";
            this._MinimizedToSystemTrayLabel.Size = new System.Drawing.Size(141, 13);
            this._MinimizedToSystemTrayLabel.TabIndex = 4;
            this._MinimizedToSystemTrayLabel.Text = "Minimized to the system tray:";
            // 
            // _TaskSettingsGroupControl
            // 
            this._TaskSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TaskSettingsGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_clock;
            this._TaskSettingsGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._TaskSettingsGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_clock_64_d;
            this._TaskSettingsGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._TaskSettingsGroupControl.Controls.Add(this._ActionForUncompletedTasksLookUpEdit);
            this._TaskSettingsGroupControl.Controls.Add(this._UncompletedTaskActionLabel);
            this._TaskSettingsGroupControl.Controls.Add(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit);
            this._TaskSettingsGroupControl.Controls.Add(this._DeletingRepetitiveTaskLabel);
            this._TaskSettingsGroupControl.Controls.Add(this._TaskDefaultDurationTimeInMinutesSpinEdit);
            this._TaskSettingsGroupControl.Controls.Add(this._DefaultTaskDurationLabel);
            this._TaskSettingsGroupControl.Location = new System.Drawing.Point(3, 281);
            this._TaskSettingsGroupControl.Name = "_TaskSettingsGroupControl";
            this._TaskSettingsGroupControl.Size = new System.Drawing.Size(632, 133);
            this._TaskSettingsGroupControl.TabIndex = 2;
            this._TaskSettingsGroupControl.Text = "Task Settings";
            // 
            // _ActionForUncompletedTasksLookUpEdit
            // 
            this._ActionForUncompletedTasksLookUpEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._ActionForUncompletedTasksLookUpEdit.DefaultSelectedValue = null;
            this._ActionForUncompletedTasksLookUpEdit.DisplayMember = "Name";
            this._ActionForUncompletedTasksLookUpEdit.IsRequiredField = true;
            this._ActionForUncompletedTasksLookUpEdit.Location = new System.Drawing.Point(182, 77);
            this._ActionForUncompletedTasksLookUpEdit.Name = "_ActionForUncompletedTasksLookUpEdit";
            this._ActionForUncompletedTasksLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ActionForUncompletedTasksLookUpEdit.Properties.DisplayMember = "Name";
            this._ActionForUncompletedTasksLookUpEdit.Properties.DropDownRows = 3;
            this._ActionForUncompletedTasksLookUpEdit.Properties.NullText = "";
            this._ActionForUncompletedTasksLookUpEdit.Properties.NullValuePrompt = null;
            this._ActionForUncompletedTasksLookUpEdit.Properties.ValueMember = "Id";
            this._ActionForUncompletedTasksLookUpEdit.SelectedIndex = -1;
            this._ActionForUncompletedTasksLookUpEdit.SelectedValue = null;
            this._ActionForUncompletedTasksLookUpEdit.Size = new System.Drawing.Size(268, 20);
            toolTipTitleItem4.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem4.Appearance.Options.UseImage = true;
            toolTipTitleItem4.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem4.Text = "Minimized to the system tray";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = resources.GetString("toolTipItem3.Text");
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this._ActionForUncompletedTasksLookUpEdit.SuperTip = superToolTip4;
            this._ActionForUncompletedTasksLookUpEdit.TabIndex = 5;
            this._ActionForUncompletedTasksLookUpEdit.ValueMember = "Id";
            // 
            // _UncompletedTaskActionLabel
            // 
            this._UncompletedTaskActionLabel.Location = new System.Drawing.Point(22, 81);
            this._UncompletedTaskActionLabel.Name = "_UncompletedTaskActionLabel";
            this._UncompletedTaskActionLabel.Size = new System.Drawing.Size(143, 13);
            this._UncompletedTaskActionLabel.TabIndex = 4;
            this._UncompletedTaskActionLabel.Text = "Action for uncompleted tasks:";
            // 
            // _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit
            // 
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.DefaultSelectedValue = null;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.DisplayMember = "Name";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.IsRequiredField = true;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Location = new System.Drawing.Point(182, 55);
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Name = "_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.DisplayMember = "Name";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.DropDownRows = 2;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.NullText = "";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.NullValuePrompt = null;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.ValueMember = "Id";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SelectedIndex = -1;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SelectedValue = null;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Size = new System.Drawing.Size(268, 20);
            toolTipTitleItem5.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem5.Appearance.Options.UseImage = true;
            toolTipTitleItem5.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem5.Text = "Deleting a repetitive task";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = resources.GetString("toolTipItem4.Text");
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SuperTip = superToolTip5;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.TabIndex = 3;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.ValueMember = "Id";
            // 
            // _DeletingRepetitiveTaskLabel
            // 
            this._DeletingRepetitiveTaskLabel.Location = new System.Drawing.Point(22, 58);
            this._DeletingRepetitiveTaskLabel.Name = "_DeletingRepetitiveTaskLabel";
            this._DeletingRepetitiveTaskLabel.Size = new System.Drawing.Size(154, 13);
            this._DeletingRepetitiveTaskLabel.TabIndex = 2;
            this._DeletingRepetitiveTaskLabel.Text = "When deleting a repetitive task:";
            // 
            // _TaskDefaultDurationTimeInMinutesSpinEdit
            // 
            this._TaskDefaultDurationTimeInMinutesSpinEdit.EditValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Location = new System.Drawing.Point(182, 33);
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Name = "_TaskDefaultDurationTimeInMinutesSpinEdit";

            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.IsFloatValue = false;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.Mask.EditMask = null;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.NullValuePrompt = null;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Size = new System.Drawing.Size(47, 20);
            toolTipTitleItem6.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem6.Appearance.Options.UseImage = true;
            toolTipTitleItem6.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem6.Text = "Deleting a repetitive task";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = resources.GetString("toolTipItem5.Text");
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this._TaskDefaultDurationTimeInMinutesSpinEdit.SuperTip = superToolTip6;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.TabIndex = 1;
            // 
            // _DefaultTaskDurationLabel
            // 
            this._DefaultTaskDurationLabel.Location = new System.Drawing.Point(22, 36);
            this._DefaultTaskDurationLabel.Name = "_DefaultTaskDurationLabel";
            this._DefaultTaskDurationLabel.Size = new System.Drawing.Size(132, 13);
            this._DefaultTaskDurationLabel.TabIndex = 0;
            this._DefaultTaskDurationLabel.Text = "Default task duration (min):";
            // 
            // _WorkingDayGroupControl
            // 
            this._WorkingDayGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._WorkingDayGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_calendar;
            this._WorkingDayGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._WorkingDayGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_calendar_64_d;
            this._WorkingDayGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._WorkingDayGroupControl.Controls.Add(this._MinutesLabel);
            this._WorkingDayGroupControl.Controls.Add(this._HoursLabel);
            this._WorkingDayGroupControl.Controls.Add(this.labelControl7);
            this._WorkingDayGroupControl.Controls.Add(this._WorkingDayDefaultAvailableHoursSpinEdit);
            this._WorkingDayGroupControl.Controls.Add(this._WorkingDayDefaultAvailableMinutesSpinEdit);
            this._WorkingDayGroupControl.Controls.Add(this._DefaultWorkingTimeLabel);
            this._WorkingDayGroupControl.Controls.Add(this._StrictClosedListComboBoxEdit);
            this._WorkingDayGroupControl.Controls.Add(this._GridNewItemRowPositionComboBoxEdit);
            this._WorkingDayGroupControl.Controls.Add(this._NewRowPositionLabel);
            this._WorkingDayGroupControl.Controls.Add(this._ClosedListBehaviourLabel);
            this._WorkingDayGroupControl.Location = new System.Drawing.Point(3, 170);
            this._WorkingDayGroupControl.Name = "_WorkingDayGroupControl";
            this._WorkingDayGroupControl.Size = new System.Drawing.Size(632, 105);
            this._WorkingDayGroupControl.TabIndex = 1;
            this._WorkingDayGroupControl.Text = "Working Day Settings";
            // 
            // _MinutesLabel
            // 
            this._MinutesLabel.Location = new System.Drawing.Point(293, 36);
            this._MinutesLabel.Name = "_MinutesLabel";
            this._MinutesLabel.Size = new System.Drawing.Size(16, 13);
            this._MinutesLabel.TabIndex = 5;
            this._MinutesLabel.Text = "min";
            // 
            // _HoursLabel
            // 
            this._HoursLabel.Location = new System.Drawing.Point(232, 37);
            this._HoursLabel.Name = "_HoursLabel";
            this._HoursLabel.Size = new System.Drawing.Size(6, 13);
            this._HoursLabel.TabIndex = 4;
            this._HoursLabel.Text = "h";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(223, 37);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(0, 13);
            this.labelControl7.TabIndex = 3;
            // 
            // _WorkingDayDefaultAvailableHoursSpinEdit
            // 
            this._WorkingDayDefaultAvailableHoursSpinEdit.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Location = new System.Drawing.Point(182, 33);
            this._WorkingDayDefaultAvailableHoursSpinEdit.Name = "_WorkingDayDefaultAvailableHoursSpinEdit";

            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.DisplayFormat.FormatString = "#0";
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.EditFormat.FormatString = "#0";
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.IsFloatValue = false;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.Mask.EditMask = null;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.NullValuePrompt = null;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Size = new System.Drawing.Size(47, 20);
            toolTipTitleItem7.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem7.Appearance.Options.UseImage = true;
            toolTipTitleItem7.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem7.Text = "Default task duration - minutes";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "This value will be used for entering new tasks but it could be changed to the estimated duration of a particular task.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this._WorkingDayDefaultAvailableHoursSpinEdit.SuperTip = superToolTip7;
            this._WorkingDayDefaultAvailableHoursSpinEdit.TabIndex = 1;
            // 
            // _WorkingDayDefaultAvailableMinutesSpinEdit
            // 
            this._WorkingDayDefaultAvailableMinutesSpinEdit.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Location = new System.Drawing.Point(243, 33);
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Name = "_WorkingDayDefaultAvailableMinutesSpinEdit";

            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.DisplayFormat.FormatString = "00";
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.EditFormat.FormatString = "00";
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.IsFloatValue = false;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.Mask.EditMask = null;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.NullValuePrompt = null;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Size = new System.Drawing.Size(47, 20);
            toolTipTitleItem8.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem8.Appearance.Options.UseImage = true;
            toolTipTitleItem8.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem8.Text = "Default working time - hours";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Estimate your working day's available time and set the tasks duration to avoid over-scheduling.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this._WorkingDayDefaultAvailableMinutesSpinEdit.SuperTip = superToolTip8;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.TabIndex = 2;
            // 
            // _DefaultWorkingTimeLabel
            // 
            this._DefaultWorkingTimeLabel.Location = new System.Drawing.Point(22, 36);
            this._DefaultWorkingTimeLabel.Name = "_DefaultWorkingTimeLabel";
            this._DefaultWorkingTimeLabel.Size = new System.Drawing.Size(102, 13);
            this._DefaultWorkingTimeLabel.TabIndex = 0;
            this._DefaultWorkingTimeLabel.Text = "Default working time:";
            // 
            // _StrictClosedListComboBoxEdit
            // 
            this._StrictClosedListComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._StrictClosedListComboBoxEdit.DefaultSelectedValue = null;
            this._StrictClosedListComboBoxEdit.DisplayMember = "Name";
            this._StrictClosedListComboBoxEdit.IsRequiredField = true;
            this._StrictClosedListComboBoxEdit.Location = new System.Drawing.Point(182, 77);
            this._StrictClosedListComboBoxEdit.Name = "_StrictClosedListComboBoxEdit";
            this._StrictClosedListComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._StrictClosedListComboBoxEdit.Properties.DisplayMember = "Name";
            this._StrictClosedListComboBoxEdit.Properties.DropDownRows = 2;
            this._StrictClosedListComboBoxEdit.Properties.NullText = "";
            this._StrictClosedListComboBoxEdit.Properties.NullValuePrompt = null;
            this._StrictClosedListComboBoxEdit.Properties.ValueMember = "Id";
            this._StrictClosedListComboBoxEdit.SelectedIndex = -1;
            this._StrictClosedListComboBoxEdit.SelectedValue = null;
            this._StrictClosedListComboBoxEdit.Size = new System.Drawing.Size(268, 20);
            toolTipTitleItem9.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem9.Appearance.Options.UseImage = true;
            toolTipTitleItem9.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem9.Text = "Default working time - minutes";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Estimate your working day's available time and set the tasks duration to avoid over-scheduling.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this._StrictClosedListComboBoxEdit.SuperTip = superToolTip9;
            this._StrictClosedListComboBoxEdit.TabIndex = 9;
            this._StrictClosedListComboBoxEdit.ValueMember = "Id";
            // 
            // _GridNewItemRowPositionComboBoxEdit
            // 
            this._GridNewItemRowPositionComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._GridNewItemRowPositionComboBoxEdit.DefaultSelectedValue = null;
            this._GridNewItemRowPositionComboBoxEdit.DisplayMember = "Name";
            this._GridNewItemRowPositionComboBoxEdit.IsRequiredField = true;
            this._GridNewItemRowPositionComboBoxEdit.Location = new System.Drawing.Point(182, 55);
            this._GridNewItemRowPositionComboBoxEdit.Name = "_GridNewItemRowPositionComboBoxEdit";
            this._GridNewItemRowPositionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._GridNewItemRowPositionComboBoxEdit.Properties.DisplayMember = "Name";
            this._GridNewItemRowPositionComboBoxEdit.Properties.DropDownRows = 2;
            this._GridNewItemRowPositionComboBoxEdit.Properties.NullText = "";
            this._GridNewItemRowPositionComboBoxEdit.Properties.NullValuePrompt = null;
            this._GridNewItemRowPositionComboBoxEdit.Properties.ValueMember = "Id";
            this._GridNewItemRowPositionComboBoxEdit.SelectedIndex = -1;
            this._GridNewItemRowPositionComboBoxEdit.SelectedValue = null;
            this._GridNewItemRowPositionComboBoxEdit.Size = new System.Drawing.Size(108, 20);
            toolTipTitleItem10.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem10.Appearance.Options.UseImage = true;
            toolTipTitleItem10.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem10.Text = "Closed list behaviour";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = resources.GetString("toolTipItem9.Text");
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this._GridNewItemRowPositionComboBoxEdit.SuperTip = superToolTip10;
            this._GridNewItemRowPositionComboBoxEdit.TabIndex = 7;
            this._GridNewItemRowPositionComboBoxEdit.ValueMember = "Id";
            // 
            // _NewRowPositionLabel
            // 
            this._NewRowPositionLabel.Location = new System.Drawing.Point(22, 58);
            this._NewRowPositionLabel.Name = "_NewRowPositionLabel";
            this._NewRowPositionLabel.Size = new System.Drawing.Size(86, 13);
            this._NewRowPositionLabel.TabIndex = 6;
            this._NewRowPositionLabel.Text = "New row position:";
            // 
            // _ClosedListBehaviourLabel
            // 
            this._ClosedListBehaviourLabel.Location = new System.Drawing.Point(22, 80);
            this._ClosedListBehaviourLabel.Name = "_ClosedListBehaviourLabel";
            this._ClosedListBehaviourLabel.Size = new System.Drawing.Size(103, 13);
            this._ClosedListBehaviourLabel.TabIndex = 8;
            this._ClosedListBehaviourLabel.Text = "Closed list behaviour:";
            // 
            // _DisplayTabPage
            // 
            this._DisplayTabPage.Controls.Add(this._MiscellaneousGroupControl);
            this._DisplayTabPage.Controls.Add(this._DisplayGroupControl);
            this._DisplayTabPage.Controls.Add(this._BackgroundColoursGroupControl);
            this._DisplayTabPage.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_monitor_32;
            this._DisplayTabPage.Name = "_DisplayTabPage";
            this._DisplayTabPage.Size = new System.Drawing.Size(640, 415);
            this._DisplayTabPage.Text = "Display Settings";
            // 
            // _MiscellaneousGroupControl
            // 
            this._MiscellaneousGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MiscellaneousGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_puzzlle;
            this._MiscellaneousGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._MiscellaneousGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_puzzle_64_d;
            this._MiscellaneousGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._MiscellaneousGroupControl.Controls.Add(this._WorkCompletionLookUpEdit);
            this._MiscellaneousGroupControl.Controls.Add(this._WorkCompletionLabel);
            this._MiscellaneousGroupControl.Location = new System.Drawing.Point(3, 272);
            this._MiscellaneousGroupControl.Name = "_MiscellaneousGroupControl";
            this._MiscellaneousGroupControl.Size = new System.Drawing.Size(629, 105);
            this._MiscellaneousGroupControl.TabIndex = 2;
            this._MiscellaneousGroupControl.Text = "Miscellaneous";
            // 
            // _WorkCompletionLookUpEdit
            // 
            this._WorkCompletionLookUpEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._WorkCompletionLookUpEdit.DefaultSelectedValue = null;
            this._WorkCompletionLookUpEdit.DisplayMember = "Name";
            this._WorkCompletionLookUpEdit.IsRequiredField = true;
            this._WorkCompletionLookUpEdit.Location = new System.Drawing.Point(182, 33);
            this._WorkCompletionLookUpEdit.Name = "_WorkCompletionLookUpEdit";
            this._WorkCompletionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._WorkCompletionLookUpEdit.Properties.DisplayMember = "Name";
            this._WorkCompletionLookUpEdit.Properties.DropDownRows = 2;
            this._WorkCompletionLookUpEdit.Properties.NullText = "";
            this._WorkCompletionLookUpEdit.Properties.NullValuePrompt = null;
            this._WorkCompletionLookUpEdit.Properties.ValueMember = "Id";
            this._WorkCompletionLookUpEdit.SelectedIndex = -1;
            this._WorkCompletionLookUpEdit.SelectedValue = null;
            this._WorkCompletionLookUpEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem11.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem11.Appearance.Options.UseImage = true;
            toolTipTitleItem11.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem11.Text = "Font";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Define the type and size of the font you want to use for the task list.\r\n\r\nThis setting does not affect other elements of the user interface (buttons, labels etc.).";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this._WorkCompletionLookUpEdit.SuperTip = superToolTip11;
            this._WorkCompletionLookUpEdit.TabIndex = 1;
            this._WorkCompletionLookUpEdit.ValueMember = "Id";
            // 
            // _WorkCompletionLabel
            // 
            this._WorkCompletionLabel.Location = new System.Drawing.Point(22, 36);
            this._WorkCompletionLabel.Name = "_WorkCompletionLabel";
            this._WorkCompletionLabel.Size = new System.Drawing.Size(81, 13);
            this._WorkCompletionLabel.TabIndex = 0;
            this._WorkCompletionLabel.Text = "Pie chart widget:";
            // 
            // _DisplayGroupControl
            // 
            this._DisplayGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DisplayGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_tile;
            this._DisplayGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._DisplayGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_tile_64_d;
            this._DisplayGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._DisplayGroupControl.Controls.Add(this._ChartThemeComboBox);
            this._DisplayGroupControl.Controls.Add(this._ChartThemeLabel);
            this._DisplayGroupControl.Controls.Add(this._TasksFontComboBoxEdit);
            this._DisplayGroupControl.Controls.Add(this._TaskFontLabel);
            this._DisplayGroupControl.Controls.Add(this._GlobalAppearanceComboBoxEdit);
            this._DisplayGroupControl.Controls.Add(this._ThemeLabel);
            this._DisplayGroupControl.Location = new System.Drawing.Point(3, 161);
            this._DisplayGroupControl.Name = "_DisplayGroupControl";
            this._DisplayGroupControl.Size = new System.Drawing.Size(629, 105);
            this._DisplayGroupControl.TabIndex = 1;
            this._DisplayGroupControl.Text = "Appearance";
            // 
            // _ChartThemeComboBox
            // 
            this._ChartThemeComboBox.Location = new System.Drawing.Point(182, 77);
            this._ChartThemeComboBox.Name = "_ChartThemeComboBox";

            this._ChartThemeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ChartThemeComboBox.Size = new System.Drawing.Size(200, 20);
            this._ChartThemeComboBox.TabIndex = 5;
            // 
            // _ChartThemeLabel
            // 
            this._ChartThemeLabel.Location = new System.Drawing.Point(22, 80);
            this._ChartThemeLabel.Name = "_ChartThemeLabel";
            this._ChartThemeLabel.Size = new System.Drawing.Size(64, 13);
            this._ChartThemeLabel.TabIndex = 4;
            this._ChartThemeLabel.Text = "Chart theme:";
            // 
            // _TasksFontComboBoxEdit
            // 
            this._TasksFontComboBoxEdit.Location = new System.Drawing.Point(182, 55);
            this._TasksFontComboBoxEdit.Name = "_TasksFontComboBoxEdit";

            this._TasksFontComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._TasksFontComboBoxEdit.Properties.Mask.EditMask = null;
            this._TasksFontComboBoxEdit.Properties.NullValuePrompt = null;
            this._TasksFontComboBoxEdit.Properties.ReadOnly = true;
            this._TasksFontComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem12.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem12.Appearance.Options.UseImage = true;
            toolTipTitleItem12.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem12.Text = "New row position";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Define where you want to enter new tasks - in the first row of the tasks table, or in the last one.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            this._TasksFontComboBoxEdit.SuperTip = superToolTip12;
            this._TasksFontComboBoxEdit.TabIndex = 3;
            this._TasksFontComboBoxEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(_TasksFontComboBoxEdit_ButtonClick);
            // 
            // _TaskFontLabel
            // 
            this._TaskFontLabel.Location = new System.Drawing.Point(22, 58);
            this._TaskFontLabel.Name = "_TaskFontLabel";
            this._TaskFontLabel.Size = new System.Drawing.Size(85, 13);
            this._TaskFontLabel.TabIndex = 2;
            this._TaskFontLabel.Text = "Font (tasks only):";
            // 
            // _GlobalAppearanceComboBoxEdit
            // 
            this._GlobalAppearanceComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._GlobalAppearanceComboBoxEdit.DefaultSelectedValue = null;
            this._GlobalAppearanceComboBoxEdit.DisplayMember = "Name";
            this._GlobalAppearanceComboBoxEdit.IsRequiredField = true;
            this._GlobalAppearanceComboBoxEdit.Location = new System.Drawing.Point(182, 33);
            this._GlobalAppearanceComboBoxEdit.Name = "_GlobalAppearanceComboBoxEdit";
            this._GlobalAppearanceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._GlobalAppearanceComboBoxEdit.Properties.DisplayMember = "Name";
            this._GlobalAppearanceComboBoxEdit.Properties.DropDownRows = 4;
            this._GlobalAppearanceComboBoxEdit.Properties.NullText = "";
            this._GlobalAppearanceComboBoxEdit.Properties.NullValuePrompt = null;
            this._GlobalAppearanceComboBoxEdit.Properties.ValueMember = "Id";
            this._GlobalAppearanceComboBoxEdit.SelectedIndex = -1;
            this._GlobalAppearanceComboBoxEdit.SelectedValue = null;
            this._GlobalAppearanceComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem13.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem13.Appearance.Options.UseImage = true;
            toolTipTitleItem13.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem13.Text = "Font";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Define the type and size of the font you want to use for the task list.\r\n\r\nThis setting does not affect other elements of the user interface (buttons, labels etc.).";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            this._GlobalAppearanceComboBoxEdit.SuperTip = superToolTip13;
            this._GlobalAppearanceComboBoxEdit.TabIndex = 1;
            this._GlobalAppearanceComboBoxEdit.ValueMember = "Id";
            // 
            // _ThemeLabel
            // 
            this._ThemeLabel.Location = new System.Drawing.Point(22, 36);
            this._ThemeLabel.Name = "_ThemeLabel";
            this._ThemeLabel.Size = new System.Drawing.Size(36, 13);
            this._ThemeLabel.TabIndex = 0;
            this._ThemeLabel.Text = "Theme:";
            // 
            // _BackgroundColoursGroupControl
            // 
            this._BackgroundColoursGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._BackgroundColoursGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_paint;
            this._BackgroundColoursGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._BackgroundColoursGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_paint_64_d;
            this._BackgroundColoursGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._BackgroundColoursGroupControl.Controls.Add(this._DefaultBreakLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._DefaultBreakColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._ImportedTaskColorLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._ImportedTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._CommonTaskColorLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._RepetitiveTaskColorLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._CommonTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._RecurrenceTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._CurrentInitiativeTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._CurrentInitiativeColorLabel);
            this._BackgroundColoursGroupControl.Location = new System.Drawing.Point(3, 3);
            this._BackgroundColoursGroupControl.Name = "_BackgroundColoursGroupControl";
            this._BackgroundColoursGroupControl.Size = new System.Drawing.Size(629, 152);
            this._BackgroundColoursGroupControl.TabIndex = 0;
            this._BackgroundColoursGroupControl.Text = "Tasks Background Colours";
            // 
            // _DefaultBreakLabel
            // 
            this._DefaultBreakLabel.Location = new System.Drawing.Point(22, 124);
            this._DefaultBreakLabel.Name = "_DefaultBreakLabel";
            this._DefaultBreakLabel.Size = new System.Drawing.Size(69, 13);
            this._DefaultBreakLabel.TabIndex = 8;
            this._DefaultBreakLabel.Text = "Default break:";
            // 
            // _DefaultBreakColorEdit
            // 
            this._DefaultBreakColorEdit.EditValue = System.Drawing.Color.White;
            this._DefaultBreakColorEdit.Location = new System.Drawing.Point(182, 121);
            this._DefaultBreakColorEdit.Name = "_DefaultBreakColorEdit";

            this._DefaultBreakColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._DefaultBreakColorEdit.Properties.Mask.EditMask = null;
            this._DefaultBreakColorEdit.Properties.NullValuePrompt = null;
            this._DefaultBreakColorEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem14.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem14.Appearance.Options.UseImage = true;
            toolTipTitleItem14.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem14.Text = "Theme";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "You may chose one of the listed themes according to your colour and visual preferences. \r\nThemes include not only different colour schemes, but some other graphical elements as well.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            this._DefaultBreakColorEdit.SuperTip = superToolTip14;
            this._DefaultBreakColorEdit.TabIndex = 9;
            // 
            // _ImportedTaskColorLabel
            // 
            this._ImportedTaskColorLabel.Location = new System.Drawing.Point(22, 102);
            this._ImportedTaskColorLabel.Name = "_ImportedTaskColorLabel";
            this._ImportedTaskColorLabel.Size = new System.Drawing.Size(71, 13);
            this._ImportedTaskColorLabel.TabIndex = 6;
            this._ImportedTaskColorLabel.Text = "Imported task:";
            // 
            // _ImportedTaskTypeBackgroundColorEdit
            // 
            this._ImportedTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.White;
            this._ImportedTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(182, 99);
            this._ImportedTaskTypeBackgroundColorEdit.Name = "_ImportedTaskTypeBackgroundColorEdit";

            this._ImportedTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ImportedTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._ImportedTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._ImportedTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem15.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem15.Appearance.Options.UseImage = true;
            toolTipTitleItem15.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem15.Text = "Theme";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "You may chose one of the listed themes according to your colour and visual preferences. \r\nThemes include not only different colour schemes, but some other graphical elements as well.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            this._ImportedTaskTypeBackgroundColorEdit.SuperTip = superToolTip15;
            this._ImportedTaskTypeBackgroundColorEdit.TabIndex = 7;
            // 
            // _CommonTaskColorLabel
            // 
            this._CommonTaskColorLabel.Location = new System.Drawing.Point(22, 36);
            this._CommonTaskColorLabel.Name = "_CommonTaskColorLabel";
            this._CommonTaskColorLabel.Size = new System.Drawing.Size(68, 13);
            this._CommonTaskColorLabel.TabIndex = 0;
            this._CommonTaskColorLabel.Text = "Common task:";
            // 
            // _RepetitiveTaskColorLabel
            // 
            this._RepetitiveTaskColorLabel.Location = new System.Drawing.Point(22, 80);
            this._RepetitiveTaskColorLabel.Name = "_RepetitiveTaskColorLabel";
            this._RepetitiveTaskColorLabel.Size = new System.Drawing.Size(76, 13);
            this._RepetitiveTaskColorLabel.TabIndex = 4;
            this._RepetitiveTaskColorLabel.Text = "Repetitive task:";
            // 
            // _CommonTaskTypeBackgroundColorEdit
            // 
            this._CommonTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.White;
            this._CommonTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(182, 33);
            this._CommonTaskTypeBackgroundColorEdit.Name = "_CommonTaskTypeBackgroundColorEdit";

            this._CommonTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._CommonTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._CommonTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._CommonTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem16.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem16.Appearance.Options.UseImage = true;
            toolTipTitleItem16.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem16.Text = "Imported task";
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Define the background colour for the imported tasks.\r\n\r\nIf you want to distinguish imported tasks from the others, you can do it by defining a different background colour.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            this._CommonTaskTypeBackgroundColorEdit.SuperTip = superToolTip16;
            this._CommonTaskTypeBackgroundColorEdit.TabIndex = 1;
            // 
            // _RecurrenceTaskTypeBackgroundColorEdit
            // 
            this._RecurrenceTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.Lavender;
            this._RecurrenceTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(182, 77);
            this._RecurrenceTaskTypeBackgroundColorEdit.Name = "_RecurrenceTaskTypeBackgroundColorEdit";

            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._RecurrenceTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem17.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem17.Appearance.Options.UseImage = true;
            toolTipTitleItem17.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem17.Text = "Common Task";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Define the background colour for the common task type. ";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            this._RecurrenceTaskTypeBackgroundColorEdit.SuperTip = superToolTip17;
            this._RecurrenceTaskTypeBackgroundColorEdit.TabIndex = 5;
            // 
            // _CurrentInitiativeTaskTypeBackgroundColorEdit
            // 
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.Beige;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(182, 55);
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Name = "_CurrentInitiativeTaskTypeBackgroundColorEdit";

            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem18.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem18.Appearance.Options.UseImage = true;
            toolTipTitleItem18.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem18.Text = "Repetitive task";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = resources.GetString("toolTipItem17.Text");
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.SuperTip = superToolTip18;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.TabIndex = 3;
            // 
            // _CurrentInitiativeColorLabel
            // 
            this._CurrentInitiativeColorLabel.Location = new System.Drawing.Point(22, 58);
            this._CurrentInitiativeColorLabel.Name = "_CurrentInitiativeColorLabel";
            this._CurrentInitiativeColorLabel.Size = new System.Drawing.Size(84, 13);
            this._CurrentInitiativeColorLabel.TabIndex = 2;
            this._CurrentInitiativeColorLabel.Text = "Current initiative:";
            // 
            // _SynchronisationTabPage
            // 
            this._SynchronisationTabPage.Controls.Add(this._AndroidSynchronisationGroupControl);
            this._SynchronisationTabPage.Controls.Add(this._OutlookSynchronisationGroupControl);
            this._SynchronisationTabPage.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_sync_32;
            this._SynchronisationTabPage.Name = "_SynchronisationTabPage";
            this._SynchronisationTabPage.Size = new System.Drawing.Size(640, 415);
            this._SynchronisationTabPage.Text = "Synchronisation";
            // 
            // _AndroidSynchronisationGroupControl
            // 
            this._AndroidSynchronisationGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._AndroidSynchronisationGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_robot;
            this._AndroidSynchronisationGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._AndroidSynchronisationGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_robot_64_d;
            this._AndroidSynchronisationGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._AndroidSynchronisationGroupControl.Controls.Add(this._AndroidEmailTextEdit);
            this._AndroidSynchronisationGroupControl.Controls.Add(this._AndroidPinTextEdit);
            this._AndroidSynchronisationGroupControl.Controls.Add(this._AndroidEmailLabel);
            this._AndroidSynchronisationGroupControl.Controls.Add(this._AndroidPinLabel);
            this._AndroidSynchronisationGroupControl.Location = new System.Drawing.Point(3, 114);
            this._AndroidSynchronisationGroupControl.Name = "_AndroidSynchronisationGroupControl";
            this._AndroidSynchronisationGroupControl.Size = new System.Drawing.Size(629, 105);
            this._AndroidSynchronisationGroupControl.TabIndex = 6;
            this._AndroidSynchronisationGroupControl.Text = "Android Synchronisation Settings";
            // 
            // _AndroidEmailTextEdit
            // 
            this._AndroidEmailTextEdit.Location = new System.Drawing.Point(182, 55);
            this._AndroidEmailTextEdit.Name = "_AndroidEmailTextEdit";
            this._AndroidEmailTextEdit.Size = new System.Drawing.Size(200, 20);
            this._AndroidEmailTextEdit.TabIndex = 9;
            // 
            // _AndroidPinTextEdit
            // 
            this._AndroidPinTextEdit.Location = new System.Drawing.Point(182, 33);
            this._AndroidPinTextEdit.Name = "_AndroidPinTextEdit";
            this._AndroidPinTextEdit.Size = new System.Drawing.Size(200, 20);
            this._AndroidPinTextEdit.TabIndex = 8;
            // 
            // _AndroidEmailLabel
            // 
            this._AndroidEmailLabel.Location = new System.Drawing.Point(22, 58);
            this._AndroidEmailLabel.Name = "_AndroidEmailLabel";
            this._AndroidEmailLabel.Size = new System.Drawing.Size(32, 13);
            this._AndroidEmailLabel.TabIndex = 2;
            this._AndroidEmailLabel.Text = "E-mail:";
            // 
            // _AndroidPinLabel
            // 
            this._AndroidPinLabel.Location = new System.Drawing.Point(22, 36);
            this._AndroidPinLabel.Name = "_AndroidPinLabel";
            this._AndroidPinLabel.Size = new System.Drawing.Size(21, 13);
            this._AndroidPinLabel.TabIndex = 0;
            this._AndroidPinLabel.Text = "PIN:";
            // 
            // _OutlookSynchronisationGroupControl
            // 
            this._OutlookSynchronisationGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._OutlookSynchronisationGroupControl.CaptionImage = global::DallaNex.Client.Properties.Resources.glossy_blue_sync;
            this._OutlookSynchronisationGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._OutlookSynchronisationGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_sync_64_d;
            this._OutlookSynchronisationGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._OutlookSynchronisationGroupControl.Controls.Add(this._OutlookImportTimeScaleComboBoxEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportTimeScaleLabel);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportOutlookTasksAtStartupLookUpEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportTasksAtStartupLabel);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._OutlookImportBehaviourComboBoxEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportBehaviourLabel);
            this._OutlookSynchronisationGroupControl.Location = new System.Drawing.Point(3, 3);
            this._OutlookSynchronisationGroupControl.Name = "_OutlookSynchronisationGroupControl";
            this._OutlookSynchronisationGroupControl.Size = new System.Drawing.Size(629, 105);
            this._OutlookSynchronisationGroupControl.TabIndex = 0;
            this._OutlookSynchronisationGroupControl.Text = "Microsoft® Outlook® Synchronisation Settings";
            // 
            // _OutlookImportTimeScaleComboBoxEdit
            // 
            this._OutlookImportTimeScaleComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._OutlookImportTimeScaleComboBoxEdit.DefaultSelectedValue = null;
            this._OutlookImportTimeScaleComboBoxEdit.DisplayMember = "Name";
            this._OutlookImportTimeScaleComboBoxEdit.IsRequiredField = true;
            this._OutlookImportTimeScaleComboBoxEdit.Location = new System.Drawing.Point(182, 55);
            this._OutlookImportTimeScaleComboBoxEdit.Name = "_OutlookImportTimeScaleComboBoxEdit";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._OutlookImportTimeScaleComboBoxEdit.Properties.DisplayMember = "Name";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.DropDownRows = 3;
            this._OutlookImportTimeScaleComboBoxEdit.Properties.NullText = "";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.NullValuePrompt = null;
            this._OutlookImportTimeScaleComboBoxEdit.Properties.ValueMember = "Id";
            this._OutlookImportTimeScaleComboBoxEdit.SelectedIndex = -1;
            this._OutlookImportTimeScaleComboBoxEdit.SelectedValue = null;
            this._OutlookImportTimeScaleComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem19.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem19.Appearance.Options.UseImage = true;
            toolTipTitleItem19.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem19.Text = "Current initiative";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = resources.GetString("toolTipItem18.Text");
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            this._OutlookImportTimeScaleComboBoxEdit.SuperTip = superToolTip19;
            this._OutlookImportTimeScaleComboBoxEdit.TabIndex = 3;
            this._OutlookImportTimeScaleComboBoxEdit.ValueMember = "Id";
            // 
            // _ImportTimeScaleLabel
            // 
            this._ImportTimeScaleLabel.Location = new System.Drawing.Point(22, 58);
            this._ImportTimeScaleLabel.Name = "_ImportTimeScaleLabel";
            this._ImportTimeScaleLabel.Size = new System.Drawing.Size(86, 13);
            this._ImportTimeScaleLabel.TabIndex = 2;
            this._ImportTimeScaleLabel.Text = "Import time scale:";
            // 
            // _ImportOutlookTasksAtStartupLookUpEdit
            // 
            this._ImportOutlookTasksAtStartupLookUpEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._ImportOutlookTasksAtStartupLookUpEdit.DefaultSelectedValue = null;
            this._ImportOutlookTasksAtStartupLookUpEdit.DisplayMember = "Name";
            this._ImportOutlookTasksAtStartupLookUpEdit.IsRequiredField = true;
            this._ImportOutlookTasksAtStartupLookUpEdit.Location = new System.Drawing.Point(182, 33);
            this._ImportOutlookTasksAtStartupLookUpEdit.Name = "_ImportOutlookTasksAtStartupLookUpEdit";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.DisplayMember = "Name";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.DropDownRows = 2;
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.NullText = "";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.NullValuePrompt = null;
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.ValueMember = "Id";
            this._ImportOutlookTasksAtStartupLookUpEdit.SelectedIndex = -1;
            this._ImportOutlookTasksAtStartupLookUpEdit.SelectedValue = null;
            this._ImportOutlookTasksAtStartupLookUpEdit.Size = new System.Drawing.Size(200, 20);
            toolTipTitleItem20.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem20.Appearance.Options.UseImage = true;
            toolTipTitleItem20.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem20.Text = "Import time scale";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "To avoid importing too many tasks in one procedure, limit the time scale to an appropriate value from the drop down list.";
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            this._ImportOutlookTasksAtStartupLookUpEdit.SuperTip = superToolTip20;
            this._ImportOutlookTasksAtStartupLookUpEdit.TabIndex = 1;
            this._ImportOutlookTasksAtStartupLookUpEdit.ValueMember = "Id";
            // 
            // _ImportTasksAtStartupLabel
            // 
            this._ImportTasksAtStartupLabel.Location = new System.Drawing.Point(22, 36);
            this._ImportTasksAtStartupLabel.Name = "_ImportTasksAtStartupLabel";
            this._ImportTasksAtStartupLabel.Size = new System.Drawing.Size(115, 13);
            this._ImportTasksAtStartupLabel.TabIndex = 0;
            this._ImportTasksAtStartupLabel.Text = "Import tasks at startup:";
            // 
            // _OutlookImportBehaviourComboBoxEdit
            // 
            this._OutlookImportBehaviourComboBoxEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._OutlookImportBehaviourComboBoxEdit.DefaultSelectedValue = null;
            this._OutlookImportBehaviourComboBoxEdit.DisplayMember = "Name";
            this._OutlookImportBehaviourComboBoxEdit.IsRequiredField = true;
            this._OutlookImportBehaviourComboBoxEdit.Location = new System.Drawing.Point(182, 77);
            this._OutlookImportBehaviourComboBoxEdit.Name = "_OutlookImportBehaviourComboBoxEdit";
            this._OutlookImportBehaviourComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._OutlookImportBehaviourComboBoxEdit.Properties.DisplayMember = "Name";
            this._OutlookImportBehaviourComboBoxEdit.Properties.DropDownRows = 3;
            this._OutlookImportBehaviourComboBoxEdit.Properties.NullText = "";
            this._OutlookImportBehaviourComboBoxEdit.Properties.NullValuePrompt = null;
            this._OutlookImportBehaviourComboBoxEdit.Properties.ValueMember = "Id";
            this._OutlookImportBehaviourComboBoxEdit.SelectedIndex = -1;
            this._OutlookImportBehaviourComboBoxEdit.SelectedValue = null;
            this._OutlookImportBehaviourComboBoxEdit.Size = new System.Drawing.Size(268, 20);
            toolTipTitleItem21.Appearance.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem21.Appearance.Options.UseImage = true;
            toolTipTitleItem21.Image = global::DallaNex.Client.Properties.Resources.grey_question;
            toolTipTitleItem21.Text = "Import tasks at startup";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = resources.GetString("toolTipItem20.Text");
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            this._OutlookImportBehaviourComboBoxEdit.SuperTip = superToolTip21;
            this._OutlookImportBehaviourComboBoxEdit.TabIndex = 5;
            this._OutlookImportBehaviourComboBoxEdit.ValueMember = "Id";
            // 
            // _ImportBehaviourLabel
            // 
            this._ImportBehaviourLabel.Location = new System.Drawing.Point(22, 80);
            this._ImportBehaviourLabel.Name = "_ImportBehaviourLabel";
            this._ImportBehaviourLabel.Size = new System.Drawing.Size(87, 13);
            this._ImportBehaviourLabel.TabIndex = 4;
            this._ImportBehaviourLabel.Text = "Import behaviour:";
            // 
            // _MessageBoxesTabPage
            // 
            this._MessageBoxesTabPage.Controls.Add(this._UncheckAllButton);
            this._MessageBoxesTabPage.Controls.Add(this._CheckAllButton);
            this._MessageBoxesTabPage.Controls.Add(this._MessageBoxesGridControl);
            this._MessageBoxesTabPage.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_comment_32;
            this._MessageBoxesTabPage.Name = "_MessageBoxesTabPage";
            this._MessageBoxesTabPage.Size = new System.Drawing.Size(640, 415);
            this._MessageBoxesTabPage.Text = "Message Boxes";
            // 
            // _UncheckAllButton
            // 
            this._UncheckAllButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this._UncheckAllButton.Location = new System.Drawing.Point(563, 32);
            this._UncheckAllButton.Name = "_UncheckAllButton";
            this._UncheckAllButton.Size = new System.Drawing.Size(75, 23);
            this._UncheckAllButton.TabIndex = 2;
            this._UncheckAllButton.Text = "Uncheck all";
            this._UncheckAllButton.Click += new System.EventHandler(this.OnUncheckAllButtonClick);
            // 
            // _CheckAllButton
            // 
            this._CheckAllButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this._CheckAllButton.Location = new System.Drawing.Point(563, 3);
            this._CheckAllButton.Name = "_CheckAllButton";
            this._CheckAllButton.Size = new System.Drawing.Size(75, 23);
            this._CheckAllButton.TabIndex = 1;
            this._CheckAllButton.Text = "Check all";
            this._CheckAllButton.Click += new System.EventHandler(this.OnCheckAllButtonClick);
            // 
            // _MessageBoxesGridControl
            // 
            this._MessageBoxesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MessageBoxesGridControl.Location = new System.Drawing.Point(3, 3);
            this._MessageBoxesGridControl.MainView = this._MessageBoxesGridView;
            this._MessageBoxesGridControl.Name = "_MessageBoxesGridControl";
            this._MessageBoxesGridControl.Size = new System.Drawing.Size(554, 412);
            this._MessageBoxesGridControl.TabIndex = 0;
            this._MessageBoxesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._MessageBoxesGridView});
            // 
            // _MessageBoxesGridView
            // 
            this._MessageBoxesGridView.GridControl = this._MessageBoxesGridControl;
            this._MessageBoxesGridView.Name = "_MessageBoxesGridView";
            // 
            // _ArchivingTabPage
            // 
            this._ArchivingTabPage.Controls.Add(this._ArchivingGroupControl);
            this._ArchivingTabPage.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_computer_32;
            this._ArchivingTabPage.Name = "_ArchivingTabPage";
            this._ArchivingTabPage.Size = new System.Drawing.Size(640, 415);
            this._ArchivingTabPage.Text = "Archiving";
            // 
            // _ArchivingGroupControl
            // 
            this._ArchivingGroupControl.CaptionImage = ((System.Drawing.Image)(resources.GetObject("_ArchivingGroupControl.CaptionImage")));
            this._ArchivingGroupControl.CaptionImagePadding = new System.Windows.Forms.Padding(-5, -7, 5, -5);
            this._ArchivingGroupControl.ContentImage = global::DallaNex.Client.Properties.Resources.glossy_blue_computer_64_d;
            this._ArchivingGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.TopRight;
            this._ArchivingGroupControl.Controls.Add(this._ArchiveDatabasePathTextEdit);
            this._ArchivingGroupControl.Controls.Add(this._ArchiveDatabasePathButton);
            this._ArchivingGroupControl.Controls.Add(this.ArchiveOlderThanTypeLookUpEdit);
            this._ArchivingGroupControl.Controls.Add(this._ArchivingOutputRadioGroup);
            this._ArchivingGroupControl.Controls.Add(this._ArchiveOlderThanSpinEdit);
            this._ArchivingGroupControl.Controls.Add(this._ArchiveTasksOlderThanLabel);
            this._ArchivingGroupControl.Controls.Add(this._PromptBeforeExecutingCheckEdit);
            this._ArchivingGroupControl.Controls.Add(this._PeriodicityAmountSpinEdit);
            this._ArchivingGroupControl.Controls.Add(this._EnableArchivingCheckEdit);
            this._ArchivingGroupControl.Controls.Add(this._DaysLabel);
            this._ArchivingGroupControl.Location = new System.Drawing.Point(3, 3);
            this._ArchivingGroupControl.Name = "_ArchivingGroupControl";
            this._ArchivingGroupControl.Size = new System.Drawing.Size(629, 209);
            this._ArchivingGroupControl.TabIndex = 0;
            this._ArchivingGroupControl.Text = "Archiving Settings";
            // 
            // _ArchiveDatabasePathTextEdit
            // 
            this._ArchiveDatabasePathTextEdit.Location = new System.Drawing.Point(174, 132);
            this._ArchiveDatabasePathTextEdit.Name = "_ArchiveDatabasePathTextEdit";
            this._ArchiveDatabasePathTextEdit.Size = new System.Drawing.Size(306, 20);
            this._ArchiveDatabasePathTextEdit.TabIndex = 8;
            // 
            // _ArchiveDatabasePathButton
            // 
            this._ArchiveDatabasePathButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this._ArchiveDatabasePathButton.Location = new System.Drawing.Point(486, 130);
            this._ArchiveDatabasePathButton.Name = "_ArchiveDatabasePathButton";
            this._ArchiveDatabasePathButton.Size = new System.Drawing.Size(69, 23);
            this._ArchiveDatabasePathButton.TabIndex = 9;
            this._ArchiveDatabasePathButton.Text = "Change";
            this._ArchiveDatabasePathButton.Click += new System.EventHandler(this._ArchiveDatabasePathButton_Click);
            // 
            // ArchiveOlderThanTypeLookUpEdit
            // 
            this.ArchiveOlderThanTypeLookUpEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ArchiveOlderThanTypeLookUpEdit.DefaultSelectedValue = null;
            this.ArchiveOlderThanTypeLookUpEdit.DisplayMember = "Name";
            this.ArchiveOlderThanTypeLookUpEdit.IsRequiredField = false;
            this.ArchiveOlderThanTypeLookUpEdit.Location = new System.Drawing.Point(222, 96);
            this.ArchiveOlderThanTypeLookUpEdit.Name = "ArchiveOlderThanTypeLookUpEdit";
            this.ArchiveOlderThanTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ArchiveOlderThanTypeLookUpEdit.Properties.DisplayMember = "Name";
            this.ArchiveOlderThanTypeLookUpEdit.Properties.NullText = "";
            this.ArchiveOlderThanTypeLookUpEdit.Properties.ValueMember = "Id";
            this.ArchiveOlderThanTypeLookUpEdit.SelectedIndex = -1;
            this.ArchiveOlderThanTypeLookUpEdit.SelectedValue = null;
            this.ArchiveOlderThanTypeLookUpEdit.Size = new System.Drawing.Size(104, 20);
            this.ArchiveOlderThanTypeLookUpEdit.TabIndex = 6;
            this.ArchiveOlderThanTypeLookUpEdit.ValueMember = "Id";
            // 
            // _ArchivingOutputRadioGroup
            // 
            this._ArchivingOutputRadioGroup.EditValue = "Move";
            this._ArchivingOutputRadioGroup.Location = new System.Drawing.Point(22, 122);
            this._ArchivingOutputRadioGroup.Name = "_ArchivingOutputRadioGroup";
            this._ArchivingOutputRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._ArchivingOutputRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this._ArchivingOutputRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Move", "Move old tasks to"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Delete", "Permanently delete old tasks")});
            this._ArchivingOutputRadioGroup.Size = new System.Drawing.Size(539, 72);
            this._ArchivingOutputRadioGroup.TabIndex = 7;
            // 
            // _ArchiveOlderThanSpinEdit
            // 
            this._ArchiveOlderThanSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ArchiveOlderThanSpinEdit.Location = new System.Drawing.Point(174, 96);
            this._ArchiveOlderThanSpinEdit.Name = "_ArchiveOlderThanSpinEdit";

            this._ArchiveOlderThanSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._ArchiveOlderThanSpinEdit.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._ArchiveOlderThanSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ArchiveOlderThanSpinEdit.Size = new System.Drawing.Size(42, 20);
            this._ArchiveOlderThanSpinEdit.TabIndex = 5;
            // 
            // _ArchiveTasksOlderThanLabel
            // 
            this._ArchiveTasksOlderThanLabel.Location = new System.Drawing.Point(22, 99);
            this._ArchiveTasksOlderThanLabel.Name = "_ArchiveTasksOlderThanLabel";
            this._ArchiveTasksOlderThanLabel.Size = new System.Drawing.Size(116, 13);
            this._ArchiveTasksOlderThanLabel.TabIndex = 4;
            this._ArchiveTasksOlderThanLabel.Text = "Archive tasks older than";
            // 
            // _PromptBeforeExecutingCheckEdit
            // 
            this._PromptBeforeExecutingCheckEdit.Location = new System.Drawing.Point(19, 68);
            this._PromptBeforeExecutingCheckEdit.Name = "_PromptBeforeExecutingCheckEdit";
            this._PromptBeforeExecutingCheckEdit.Properties.Caption = "Prompt before executing archiving";
            this._PromptBeforeExecutingCheckEdit.Size = new System.Drawing.Size(195, 19);
            this._PromptBeforeExecutingCheckEdit.TabIndex = 3;
            // 
            // _PeriodicityAmountSpinEdit
            // 
            this._PeriodicityAmountSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._PeriodicityAmountSpinEdit.Location = new System.Drawing.Point(174, 42);
            this._PeriodicityAmountSpinEdit.Name = "_PeriodicityAmountSpinEdit";

            this._PeriodicityAmountSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._PeriodicityAmountSpinEdit.Size = new System.Drawing.Size(42, 20);
            this._PeriodicityAmountSpinEdit.TabIndex = 1;
            // 
            // _EnableArchivingCheckEdit
            // 
            this._EnableArchivingCheckEdit.Location = new System.Drawing.Point(19, 42);
            this._EnableArchivingCheckEdit.Name = "_EnableArchivingCheckEdit";
            this._EnableArchivingCheckEdit.Properties.Caption = "Execute archiving every ";
            this._EnableArchivingCheckEdit.Size = new System.Drawing.Size(145, 19);
            this._EnableArchivingCheckEdit.TabIndex = 0;
            // 
            // _DaysLabel
            // 
            this._DaysLabel.Location = new System.Drawing.Point(222, 45);
            this._DaysLabel.Name = "_DaysLabel";
            this._DaysLabel.Size = new System.Drawing.Size(27, 13);
            this._DaysLabel.TabIndex = 2;
            this._DaysLabel.Text = "days.";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::DallaNex.Client.Properties.Resources.bg_middle;
            this.pictureBox3.Image = global::DallaNex.Client.Properties.Resources.glossy_blue_tool_48;
            this.pictureBox3.Location = new System.Drawing.Point(4, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 64);
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pictureBox2.Image = global::DallaNex.Client.Properties.Resources.bg_right;
            this.pictureBox2.Location = new System.Drawing.Point(428, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 65);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // _ConfirmButton
            // 
            this._ConfirmButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this._ConfirmButton.Image = global::DallaNex.Client.Properties.Resources.tick;
            this._ConfirmButton.Location = new System.Drawing.Point(502, 543);
            this._ConfirmButton.Name = "_ConfirmButton";
            this._ConfirmButton.Size = new System.Drawing.Size(75, 23);
            this._ConfirmButton.TabIndex = 1;
            this._ConfirmButton.Text = "Confirm";
            this._ConfirmButton.Click += new System.EventHandler(this.OnConfirmClick);
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Image = global::DallaNex.Client.Properties.Resources.cross;
            this._CancelButton.Location = new System.Drawing.Point(583, 543);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 2;
            this._CancelButton.Text = "Cancel";
            this._CancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // UserSettingsForm
            // 
            this.AcceptButton = this._ConfirmButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(665, 576);
            this.Controls.Add(this._ConfirmButton);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Settings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SettingsTabControl)).EndInit();
            this._SettingsTabControl.ResumeLayout(false);
            this._GeneralTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsGroupControl)).EndInit();
            this._GeneralSettingsGroupControl.ResumeLayout(false);
            this._GeneralSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._SpellCheckCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DatabaseLocationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._LanguageComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PrintLayoutLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MinimizationBehaviourComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsGroupControl)).EndInit();
            this._TaskSettingsGroupControl.ResumeLayout(false);
            this._TaskSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ActionForUncompletedTasksLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayGroupControl)).EndInit();
            this._WorkingDayGroupControl.ResumeLayout(false);
            this._WorkingDayGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StrictClosedListComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridNewItemRowPositionComboBoxEdit.Properties)).EndInit();
            this._DisplayTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._MiscellaneousGroupControl)).EndInit();
            this._MiscellaneousGroupControl.ResumeLayout(false);
            this._MiscellaneousGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkCompletionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DisplayGroupControl)).EndInit();
            this._DisplayGroupControl.ResumeLayout(false);
            this._DisplayGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ChartThemeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TasksFontComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GlobalAppearanceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BackgroundColoursGroupControl)).EndInit();
            this._BackgroundColoursGroupControl.ResumeLayout(false);
            this._BackgroundColoursGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DefaultBreakColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportedTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CommonTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._RecurrenceTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties)).EndInit();
            this._SynchronisationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._AndroidSynchronisationGroupControl)).EndInit();
            this._AndroidSynchronisationGroupControl.ResumeLayout(false);
            this._AndroidSynchronisationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AndroidEmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._AndroidPinTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationGroupControl)).EndInit();
            this._OutlookSynchronisationGroupControl.ResumeLayout(false);
            this._OutlookSynchronisationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportTimeScaleComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportOutlookTasksAtStartupLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportBehaviourComboBoxEdit.Properties)).EndInit();
            this._MessageBoxesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._MessageBoxesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MessageBoxesGridView)).EndInit();
            this._ArchivingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ArchivingGroupControl)).EndInit();
            this._ArchivingGroupControl.ResumeLayout(false);
            this._ArchivingGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ArchiveDatabasePathTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveOlderThanTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ArchivingOutputRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ArchiveOlderThanSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PromptBeforeExecutingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PeriodicityAmountSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._EnableArchivingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
