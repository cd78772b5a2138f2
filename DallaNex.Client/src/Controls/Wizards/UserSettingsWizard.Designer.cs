using System.Windows.Forms;
namespace DallaNex.Client.Controls.Wizards
{
    public partial class UserSettingsWizard
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettingsWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this._InitialMarkQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this._BackgroundColoursGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._CommonTaskLabel = new DevExpress.XtraEditors.LabelControl();
            this._RepetitiveTaskLabel = new DevExpress.XtraEditors.LabelControl();
            this._CommonTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._RecurrenceTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._CurrentInitiativeTaskTypeBackgroundColorEdit = new DevExpress.XtraEditors.ColorEdit();
            this._CurrentInitiativeLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._CommonTaskRowLabel = new System.Windows.Forms.Label();
            this._RepetitiveTaskRowLabel = new System.Windows.Forms.Label();
            this._RepetitiveTaskIconLabel = new System.Windows.Forms.Label();
            this._CurrentInitiativeRowLabel = new System.Windows.Forms.Label();
            this._CurrentInitiativeIconLabel = new System.Windows.Forms.Label();
            this._TaskTypesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this._RepetitiveTaskDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._RepetitiveTaskTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._RepetitiveTaskQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this._CurrentInitiativeDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._CurrentInitiativeTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._CurrentInitiativeQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this._NewRowAtTheBottomLabel = new System.Windows.Forms.Label();
            this._UnplannedTasksLabel = new System.Windows.Forms.Label();
            this._ClosedListLabel = new System.Windows.Forms.Label();
            this._NewRowOnTheTopLabel = new System.Windows.Forms.Label();
            this._WorkingTimePanelLabel = new System.Windows.Forms.Label();
            this._TaskDiarySettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this._CompletingDaysWorkDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._CompletingDaysWorkTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._CompletingDaysWorkQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this._ClosedListDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this._WorkingDayGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._StrictClosedListComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._GridNewItemRowPositionComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this._WorkingDayDefaultAvailableHoursSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._WorkingDayDefaultAvailableMinutesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._DefaultWorkingTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this._NewRowPositionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ClosedListBehaviourLabel = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this._TaskSettingsInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this._DeletingRepetitiveTasksDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DeletingRepetitiveTasksTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this._DefaultTaskDurationDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultTaskDurationTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultTaskDurationQuoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this._EditingRepetitiveTaskLabel = new System.Windows.Forms.Label();
            this._DefaultTaskDurationInNewRowLabel = new System.Windows.Forms.Label();
            this._TaskSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._DeletingRepetitiveTasksLabel = new DevExpress.XtraEditors.LabelControl();
            this._TaskDefaultDurationTimeInMinutesSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._DefaultTaskDurationLabel = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage4 = new DevExpress.XtraWizard.WizardPage();
            this._GeneralSettingsInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this._MininizedToSystemTrayDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._MininizedToSystemTrayTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this._ThemesDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ThemesTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this._DefaultPaperSizeDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._DefaultPaperSizeTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this._GeneralSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._DefaultPaperSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._PrintLayoutLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._MinimizationBehaviourComboBox = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._MininizedToSystemTrayLabel = new DevExpress.XtraEditors.LabelControl();
            this._GlobalAppearanceComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ThemesLabel = new DevExpress.XtraEditors.LabelControl();
            this.wizardPage5 = new DevExpress.XtraWizard.WizardPage();
            this._OutlookSynchronisationInfoGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this._ImportTimeScaleDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ImportTimeScaleTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this._ImportOutlookTasksAtStartupDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._ImportOutlookTasksAtStartupTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this._OutlookImportBehaviourDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this._OutlookImportBehaviourTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl17 = new DevExpress.XtraEditors.PanelControl();
            this._ImportFromOutlookLabel = new System.Windows.Forms.Label();
            this._OutlookSynchronisationGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._OutlookImportTimeScaleComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportTimeScaleLabel = new DevExpress.XtraEditors.LabelControl();
            this._OutlookImportBehaviourComboBoxEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportOutlookTasksAtStartupLookUpEdit = new NConstruct.Client.Widgets.Dx.NcLookUpEdit(this.components);
            this._ImportOutlookTasksAtStartupLabel = new DevExpress.XtraEditors.LabelControl();
            this._OutlookImportBehaviourLabel = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._DefaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this._SkipWizardCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._BackgroundColoursGroupControl)).BeginInit();
            this._BackgroundColoursGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CommonTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._RecurrenceTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskTypesGroupControl)).BeginInit();
            this._TaskTypesGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDiarySettingsGroupControl)).BeginInit();
            this._TaskDiarySettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayGroupControl)).BeginInit();
            this._WorkingDayGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._StrictClosedListComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridNewItemRowPositionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableHoursSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties)).BeginInit();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsInfoGroupControl)).BeginInit();
            this._TaskSettingsInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsGroupControl)).BeginInit();
            this._TaskSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties)).BeginInit();
            this.wizardPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsInfoGroupControl)).BeginInit();
            this._GeneralSettingsInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            this.panelControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            this.panelControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsGroupControl)).BeginInit();
            this._GeneralSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PrintLayoutLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MinimizationBehaviourComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GlobalAppearanceComboBoxEdit.Properties)).BeginInit();
            this.wizardPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationInfoGroupControl)).BeginInit();
            this._OutlookSynchronisationInfoGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
            this.panelControl13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            this.panelControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            this.panelControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).BeginInit();
            this.panelControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationGroupControl)).BeginInit();
            this._OutlookSynchronisationGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportTimeScaleComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportBehaviourComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportOutlookTasksAtStartupLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._SkipWizardCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            this.wizardControl1.Controls.Add(this.wizardPage4);
            this.wizardControl1.Controls.Add(this.wizardPage5);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Image = Properties.Resources.db_conn_wizard;
            this.wizardControl1.ImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5,
            this.completionWizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(814, 528);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.OnSelectedPageChanging);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.OnCancelClick);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnFinishClick);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.OnNextClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this._SkipWizardCheckEdit);
            this.welcomeWizardPage1.Controls.Add(this.hyperLinkEdit1);
            this.welcomeWizardPage1.Controls.Add(this.labelControl2);
            this.welcomeWizardPage1.Controls.Add(this.pictureBox2);
            this.welcomeWizardPage1.Controls.Add(this._InitialMarkQuoteLabel);
            this.welcomeWizardPage1.Controls.Add(this.pictureBox1);
            this.welcomeWizardPage1.IntroductionText = resources.GetString("welcomeWizardPage1.IntroductionText");
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(597, 395);
            this.welcomeWizardPage1.Text = "Welcome to the \"DallaNex\" user settings wizard";
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "http://www.amazon.co.uk/Tomorrow-Other-Secrets-Time-Management/dp/0340909129";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(311, 300);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.hyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.hyperLinkEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = "DallaNex";
            this.hyperLinkEdit1.Size = new System.Drawing.Size(102, 21);
            this.hyperLinkEdit1.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Cursor = Cursors.Default;
            this.labelControl2.Location = new System.Drawing.Point(324, 284);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(73, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Mark Forster";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = Properties.Resources.GalraRen_small;
            this.pictureBox2.Location = new System.Drawing.Point(299, 116);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(133, 168);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // _InitialMarkQuoteLabel
            // 
            this._InitialMarkQuoteLabel.Appearance.Font = new System.Drawing.Font("Verdana", 10.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._InitialMarkQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._InitialMarkQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._InitialMarkQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._InitialMarkQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._InitialMarkQuoteLabel.Location = new System.Drawing.Point(18, 86);
            this._InitialMarkQuoteLabel.Name = "_InitialMarkQuoteLabel";
            this._InitialMarkQuoteLabel.Size = new System.Drawing.Size(239, 83);
            this._InitialMarkQuoteLabel.TabIndex = 1;
            this._InitialMarkQuoteLabel.Text = "To complain about a shortage of time is like a fish in the sea complaining that i" +
    "t has a shortage of water.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = Properties.Resources.quote;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 67);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(282, 192);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this._BackgroundColoursGroupControl);
            this.wizardPage1.Controls.Add(this.panelControl1);
            this.wizardPage1.Controls.Add(this._TaskTypesGroupControl);
            this.wizardPage1.DescriptionText = "You can set your desired colours for different task types on this page. Review th" +
    "e picture and additional imformation for useful hints and better understanding " +
    "of the issue.";
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(782, 383);
            this.wizardPage1.Text = "Task Types";
            // 
            // _BackgroundColoursGroupControl
            // 
            this._BackgroundColoursGroupControl.CaptionImage = Properties.Resources.glossy_blue_paint;
            this._BackgroundColoursGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._BackgroundColoursGroupControl.ContentImage = Properties.Resources.glossy_blue_paint_64_d;
            this._BackgroundColoursGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._BackgroundColoursGroupControl.Controls.Add(this._CommonTaskLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._RepetitiveTaskLabel);
            this._BackgroundColoursGroupControl.Controls.Add(this._CommonTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._RecurrenceTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._CurrentInitiativeTaskTypeBackgroundColorEdit);
            this._BackgroundColoursGroupControl.Controls.Add(this._CurrentInitiativeLabel);
            this._BackgroundColoursGroupControl.Location = new System.Drawing.Point(3, 3);
            this._BackgroundColoursGroupControl.Name = "_BackgroundColoursGroupControl";
            this._BackgroundColoursGroupControl.Size = new System.Drawing.Size(491, 107);
            this._BackgroundColoursGroupControl.TabIndex = 11;
            this._BackgroundColoursGroupControl.Text = "Background Colours";
            // 
            // _CommonTaskLabel
            // 
            this._CommonTaskLabel.Location = new System.Drawing.Point(22, 36);
            this._CommonTaskLabel.Name = "_CommonTaskLabel";
            this._CommonTaskLabel.Size = new System.Drawing.Size(68, 13);
            this._CommonTaskLabel.TabIndex = 0;
            this._CommonTaskLabel.Text = "Common task:";
            // 
            // _RepetitiveTaskLabel
            // 
            this._RepetitiveTaskLabel.Location = new System.Drawing.Point(22, 80);
            this._RepetitiveTaskLabel.Name = "_RepetitiveTaskLabel";
            this._RepetitiveTaskLabel.Size = new System.Drawing.Size(76, 13);
            this._RepetitiveTaskLabel.TabIndex = 4;
            this._RepetitiveTaskLabel.Text = "Repetitive task:";
            // 
            // _CommonTaskTypeBackgroundColorEdit
            // 
            this._CommonTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.White;
            this._CommonTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(162, 33);
            this._CommonTaskTypeBackgroundColorEdit.Name = "_CommonTaskTypeBackgroundColorEdit";
            this._CommonTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._CommonTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._CommonTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._CommonTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(183, 20);
            this._CommonTaskTypeBackgroundColorEdit.TabIndex = 1;
            // 
            // _RecurrenceTaskTypeBackgroundColorEdit
            // 
            this._RecurrenceTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.Lavender;
            this._RecurrenceTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(162, 77);
            this._RecurrenceTaskTypeBackgroundColorEdit.Name = "_RecurrenceTaskTypeBackgroundColorEdit";
            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._RecurrenceTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._RecurrenceTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(183, 20);
            this._RecurrenceTaskTypeBackgroundColorEdit.TabIndex = 5;
            // 
            // _CurrentInitiativeTaskTypeBackgroundColorEdit
            // 
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue = System.Drawing.Color.Beige;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Location = new System.Drawing.Point(162, 55);
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Name = "_CurrentInitiativeTaskTypeBackgroundColorEdit";
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.Mask.EditMask = null;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties.NullValuePrompt = null;
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.Size = new System.Drawing.Size(183, 20);
            this._CurrentInitiativeTaskTypeBackgroundColorEdit.TabIndex = 3;
            // 
            // _CurrentInitiativeLabel
            // 
            this._CurrentInitiativeLabel.Location = new System.Drawing.Point(22, 58);
            this._CurrentInitiativeLabel.Name = "_CurrentInitiativeLabel";
            this._CurrentInitiativeLabel.Size = new System.Drawing.Size(84, 13);
            this._CurrentInitiativeLabel.TabIndex = 2;
            this._CurrentInitiativeLabel.Text = "Current initiative:";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.ContentImage = Properties.Resources.today_tasks_with_comments;
            this.panelControl1.Controls.Add(this._CommonTaskRowLabel);
            this.panelControl1.Controls.Add(this._RepetitiveTaskRowLabel);
            this.panelControl1.Controls.Add(this._RepetitiveTaskIconLabel);
            this.panelControl1.Controls.Add(this._CurrentInitiativeRowLabel);
            this.panelControl1.Controls.Add(this._CurrentInitiativeIconLabel);
            this.panelControl1.Location = new System.Drawing.Point(3, 114);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(491, 266);
            this.panelControl1.TabIndex = 10;
            // 
            // _CommonTaskRowLabel
            // 
            this._CommonTaskRowLabel.AutoSize = true;
            this._CommonTaskRowLabel.BackColor = System.Drawing.Color.Transparent;
            this._CommonTaskRowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._CommonTaskRowLabel.ImeMode = ImeMode.NoControl;
            this._CommonTaskRowLabel.Location = new System.Drawing.Point(19, 228);
            this._CommonTaskRowLabel.Name = "_CommonTaskRowLabel";
            this._CommonTaskRowLabel.Size = new System.Drawing.Size(92, 13);
            this._CommonTaskRowLabel.TabIndex = 2;
            this._CommonTaskRowLabel.Text = "Common task row";
            // 
            // _RepetitiveTaskRowLabel
            // 
            this._RepetitiveTaskRowLabel.AutoSize = true;
            this._RepetitiveTaskRowLabel.BackColor = System.Drawing.Color.Transparent;
            this._RepetitiveTaskRowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._RepetitiveTaskRowLabel.ImeMode = ImeMode.NoControl;
            this._RepetitiveTaskRowLabel.Location = new System.Drawing.Point(19, 175);
            this._RepetitiveTaskRowLabel.Name = "_RepetitiveTaskRowLabel";
            this._RepetitiveTaskRowLabel.Size = new System.Drawing.Size(100, 13);
            this._RepetitiveTaskRowLabel.TabIndex = 2;
            this._RepetitiveTaskRowLabel.Text = "Repetitive task row";
            // 
            // _RepetitiveTaskIconLabel
            // 
            this._RepetitiveTaskIconLabel.AutoSize = true;
            this._RepetitiveTaskIconLabel.BackColor = System.Drawing.Color.Transparent;
            this._RepetitiveTaskIconLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._RepetitiveTaskIconLabel.ImeMode = ImeMode.NoControl;
            this._RepetitiveTaskIconLabel.Location = new System.Drawing.Point(184, 46);
            this._RepetitiveTaskIconLabel.Name = "_RepetitiveTaskIconLabel";
            this._RepetitiveTaskIconLabel.Size = new System.Drawing.Size(101, 13);
            this._RepetitiveTaskIconLabel.TabIndex = 1;
            this._RepetitiveTaskIconLabel.Text = "Repetitive task icon";
            // 
            // _CurrentInitiativeRowLabel
            // 
            this._CurrentInitiativeRowLabel.AutoSize = true;
            this._CurrentInitiativeRowLabel.BackColor = System.Drawing.Color.Transparent;
            this._CurrentInitiativeRowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._CurrentInitiativeRowLabel.ImeMode = ImeMode.NoControl;
            this._CurrentInitiativeRowLabel.Location = new System.Drawing.Point(19, 129);
            this._CurrentInitiativeRowLabel.Name = "_CurrentInitiativeRowLabel";
            this._CurrentInitiativeRowLabel.Size = new System.Drawing.Size(108, 13);
            this._CurrentInitiativeRowLabel.TabIndex = 0;
            this._CurrentInitiativeRowLabel.Text = "Current initiative row";
            // 
            // _CurrentInitiativeIconLabel
            // 
            this._CurrentInitiativeIconLabel.AutoSize = true;
            this._CurrentInitiativeIconLabel.BackColor = System.Drawing.Color.Transparent;
            this._CurrentInitiativeIconLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._CurrentInitiativeIconLabel.Location = new System.Drawing.Point(228, 20);
            this._CurrentInitiativeIconLabel.Name = "_CurrentInitiativeIconLabel";
            this._CurrentInitiativeIconLabel.Size = new System.Drawing.Size(109, 13);
            this._CurrentInitiativeIconLabel.TabIndex = 0;
            this._CurrentInitiativeIconLabel.Text = "Current initiative icon";
            // 
            // _TaskTypesGroupControl
            // 
            this._TaskTypesGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TaskTypesGroupControl.CaptionImage = Properties.Resources.glossy_blue_information;
            this._TaskTypesGroupControl.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            this._TaskTypesGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._TaskTypesGroupControl.Controls.Add(this.panelControl3);
            this._TaskTypesGroupControl.Controls.Add(this.panelControl2);
            this._TaskTypesGroupControl.Location = new System.Drawing.Point(500, 3);
            this._TaskTypesGroupControl.Name = "_TaskTypesGroupControl";
            this._TaskTypesGroupControl.Size = new System.Drawing.Size(279, 377);
            this._TaskTypesGroupControl.TabIndex = 7;
            this._TaskTypesGroupControl.Text = "Additional Information";
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl3.ContentImage = Properties.Resources.quotes_red;
            this.panelControl3.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl3.Controls.Add(this._RepetitiveTaskDescriptionLabel);
            this.panelControl3.Controls.Add(this._RepetitiveTaskTitleLabel);
            this.panelControl3.Controls.Add(this._RepetitiveTaskQuoteLabel);
            this.panelControl3.Location = new System.Drawing.Point(5, 193);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(269, 180);
            this.panelControl3.TabIndex = 10;
            // 
            // _RepetitiveTaskDescriptionLabel
            // 
            this._RepetitiveTaskDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._RepetitiveTaskDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._RepetitiveTaskDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._RepetitiveTaskDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._RepetitiveTaskDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._RepetitiveTaskDescriptionLabel.Name = "_RepetitiveTaskDescriptionLabel";
            this._RepetitiveTaskDescriptionLabel.Size = new System.Drawing.Size(251, 82);
            this._RepetitiveTaskDescriptionLabel.TabIndex = 10;
            this._RepetitiveTaskDescriptionLabel.Text = resources.GetString("_RepetitiveTaskDescriptionLabel.Text");
            // 
            // _RepetitiveTaskTitleLabel
            // 
            this._RepetitiveTaskTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._RepetitiveTaskTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._RepetitiveTaskTitleLabel.Name = "_RepetitiveTaskTitleLabel";
            this._RepetitiveTaskTitleLabel.Size = new System.Drawing.Size(89, 13);
            this._RepetitiveTaskTitleLabel.TabIndex = 9;
            this._RepetitiveTaskTitleLabel.Text = "Repetitive Task";
            // 
            // _RepetitiveTaskQuoteLabel
            // 
            this._RepetitiveTaskQuoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._RepetitiveTaskQuoteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this._RepetitiveTaskQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._RepetitiveTaskQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._RepetitiveTaskQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._RepetitiveTaskQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._RepetitiveTaskQuoteLabel.Location = new System.Drawing.Point(11, 108);
            this._RepetitiveTaskQuoteLabel.Name = "_RepetitiveTaskQuoteLabel";
            this._RepetitiveTaskQuoteLabel.Padding = new Padding(3);
            this._RepetitiveTaskQuoteLabel.Size = new System.Drawing.Size(200, 71);
            this._RepetitiveTaskQuoteLabel.TabIndex = 8;
            this._RepetitiveTaskQuoteLabel.Text = "Continuous projects take up a regular slice of your day on a long-term basis, so " +
    "beware of taking more than a few carefully chosen ones.";
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.ContentImage = Properties.Resources.quotes_red;
            this.panelControl2.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl2.Controls.Add(this._CurrentInitiativeDescriptionLabel);
            this.panelControl2.Controls.Add(this._CurrentInitiativeTitleLabel);
            this.panelControl2.Controls.Add(this._CurrentInitiativeQuoteLabel);
            this.panelControl2.Location = new System.Drawing.Point(5, 31);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(269, 159);
            this.panelControl2.TabIndex = 9;
            // 
            // _CurrentInitiativeDescriptionLabel
            // 
            this._CurrentInitiativeDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._CurrentInitiativeDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._CurrentInitiativeDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CurrentInitiativeDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._CurrentInitiativeDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._CurrentInitiativeDescriptionLabel.Name = "_CurrentInitiativeDescriptionLabel";
            this._CurrentInitiativeDescriptionLabel.Size = new System.Drawing.Size(251, 87);
            this._CurrentInitiativeDescriptionLabel.TabIndex = 10;
            this._CurrentInitiativeDescriptionLabel.Text = resources.GetString("_CurrentInitiativeDescriptionLabel.Text");
            // 
            // _CurrentInitiativeTitleLabel
            // 
            this._CurrentInitiativeTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._CurrentInitiativeTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._CurrentInitiativeTitleLabel.Name = "_CurrentInitiativeTitleLabel";
            this._CurrentInitiativeTitleLabel.Size = new System.Drawing.Size(98, 13);
            this._CurrentInitiativeTitleLabel.TabIndex = 9;
            this._CurrentInitiativeTitleLabel.Text = "Current Initiative";
            // 
            // _CurrentInitiativeQuoteLabel
            // 
            this._CurrentInitiativeQuoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._CurrentInitiativeQuoteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this._CurrentInitiativeQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._CurrentInitiativeQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._CurrentInitiativeQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CurrentInitiativeQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._CurrentInitiativeQuoteLabel.Location = new System.Drawing.Point(11, 130);
            this._CurrentInitiativeQuoteLabel.Name = "_CurrentInitiativeQuoteLabel";
            this._CurrentInitiativeQuoteLabel.Padding = new Padding(3);
            this._CurrentInitiativeQuoteLabel.Size = new System.Drawing.Size(200, 29);
            this._CurrentInitiativeQuoteLabel.TabIndex = 8;
            this._CurrentInitiativeQuoteLabel.Text = "It is what you do first every day.";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.FinishText = "You have successfully completed the wizard.";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(597, 395);
            this.completionWizardPage1.Text = "Congratulations!";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.panelControl4);
            this.wizardPage2.Controls.Add(this._TaskDiarySettingsGroupControl);
            this.wizardPage2.Controls.Add(this._WorkingDayGroupControl);
            this.wizardPage2.DescriptionText = "Change default settings for your working day diary. Review the picture and addit" +
    "ional imformation for useful hints and better understanding of the issue.";
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(782, 383);
            this.wizardPage2.Text = "Task Diary Settings";
            // 
            // panelControl4
            // 
            this.panelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.ContentImage = Properties.Resources.closed_urgent_list_with_comments;
            this.panelControl4.Controls.Add(this._NewRowAtTheBottomLabel);
            this.panelControl4.Controls.Add(this._UnplannedTasksLabel);
            this.panelControl4.Controls.Add(this._ClosedListLabel);
            this.panelControl4.Controls.Add(this._NewRowOnTheTopLabel);
            this.panelControl4.Controls.Add(this._WorkingTimePanelLabel);
            this.panelControl4.Location = new System.Drawing.Point(3, 114);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(491, 266);
            this.panelControl4.TabIndex = 12;
            // 
            // _NewRowAtTheBottomLabel
            // 
            this._NewRowAtTheBottomLabel.AutoSize = true;
            this._NewRowAtTheBottomLabel.BackColor = System.Drawing.Color.Transparent;
            this._NewRowAtTheBottomLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._NewRowAtTheBottomLabel.ImeMode = ImeMode.NoControl;
            this._NewRowAtTheBottomLabel.Location = new System.Drawing.Point(14, 224);
            this._NewRowAtTheBottomLabel.Name = "_NewRowAtTheBottomLabel";
            this._NewRowAtTheBottomLabel.Size = new System.Drawing.Size(118, 13);
            this._NewRowAtTheBottomLabel.TabIndex = 2;
            this._NewRowAtTheBottomLabel.Text = "New row at the bottom";
            // 
            // _UnplannedTasksLabel
            // 
            this._UnplannedTasksLabel.AutoSize = true;
            this._UnplannedTasksLabel.BackColor = System.Drawing.Color.Transparent;
            this._UnplannedTasksLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._UnplannedTasksLabel.ImeMode = ImeMode.NoControl;
            this._UnplannedTasksLabel.Location = new System.Drawing.Point(14, 198);
            this._UnplannedTasksLabel.Name = "_UnplannedTasksLabel";
            this._UnplannedTasksLabel.Size = new System.Drawing.Size(129, 13);
            this._UnplannedTasksLabel.TabIndex = 2;
            this._UnplannedTasksLabel.Text = "Unplanned (urgent) tasks";
            // 
            // _ClosedListLabel
            // 
            this._ClosedListLabel.AutoSize = true;
            this._ClosedListLabel.BackColor = System.Drawing.Color.Transparent;
            this._ClosedListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ClosedListLabel.ImeMode = ImeMode.NoControl;
            this._ClosedListLabel.Location = new System.Drawing.Point(14, 111);
            this._ClosedListLabel.Name = "_ClosedListLabel";
            this._ClosedListLabel.Size = new System.Drawing.Size(132, 13);
            this._ClosedListLabel.TabIndex = 2;
            this._ClosedListLabel.Text = "Closed list (planned tasks)";
            // 
            // _NewRowOnTheTopLabel
            // 
            this._NewRowOnTheTopLabel.AutoSize = true;
            this._NewRowOnTheTopLabel.BackColor = System.Drawing.Color.Transparent;
            this._NewRowOnTheTopLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._NewRowOnTheTopLabel.ImeMode = ImeMode.NoControl;
            this._NewRowOnTheTopLabel.Location = new System.Drawing.Point(14, 84);
            this._NewRowOnTheTopLabel.Name = "_NewRowOnTheTopLabel";
            this._NewRowOnTheTopLabel.Size = new System.Drawing.Size(100, 13);
            this._NewRowOnTheTopLabel.TabIndex = 2;
            this._NewRowOnTheTopLabel.Text = "New row at the top";
            // 
            // _WorkingTimePanelLabel
            // 
            this._WorkingTimePanelLabel.AutoSize = true;
            this._WorkingTimePanelLabel.BackColor = System.Drawing.Color.Transparent;
            this._WorkingTimePanelLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._WorkingTimePanelLabel.ImeMode = ImeMode.NoControl;
            this._WorkingTimePanelLabel.Location = new System.Drawing.Point(14, 23);
            this._WorkingTimePanelLabel.Name = "_WorkingTimePanelLabel";
            this._WorkingTimePanelLabel.Size = new System.Drawing.Size(98, 13);
            this._WorkingTimePanelLabel.TabIndex = 1;
            this._WorkingTimePanelLabel.Text = "Working time panel";
            // 
            // _TaskDiarySettingsGroupControl
            // 
            this._TaskDiarySettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TaskDiarySettingsGroupControl.CaptionImage = Properties.Resources.glossy_blue_information;
            this._TaskDiarySettingsGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._TaskDiarySettingsGroupControl.Controls.Add(this.panelControl5);
            this._TaskDiarySettingsGroupControl.Controls.Add(this.panelControl6);
            this._TaskDiarySettingsGroupControl.Location = new System.Drawing.Point(500, 3);
            this._TaskDiarySettingsGroupControl.Name = "_TaskDiarySettingsGroupControl";
            this._TaskDiarySettingsGroupControl.Size = new System.Drawing.Size(279, 377);
            this._TaskDiarySettingsGroupControl.TabIndex = 11;
            this._TaskDiarySettingsGroupControl.Text = "Additional Information";
            // 
            // panelControl5
            // 
            this.panelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl5.ContentImage = Properties.Resources.quotes_red;
            this.panelControl5.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl5.Controls.Add(this._CompletingDaysWorkDescriptionLabel);
            this.panelControl5.Controls.Add(this._CompletingDaysWorkTitleLabel);
            this.panelControl5.Controls.Add(this._CompletingDaysWorkQuoteLabel);
            this.panelControl5.Location = new System.Drawing.Point(5, 228);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(269, 145);
            this.panelControl5.TabIndex = 10;
            // 
            // _CompletingDaysWorkDescriptionLabel
            // 
            this._CompletingDaysWorkDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._CompletingDaysWorkDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._CompletingDaysWorkDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CompletingDaysWorkDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._CompletingDaysWorkDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._CompletingDaysWorkDescriptionLabel.Name = "_CompletingDaysWorkDescriptionLabel";
            this._CompletingDaysWorkDescriptionLabel.Size = new System.Drawing.Size(251, 28);
            this._CompletingDaysWorkDescriptionLabel.TabIndex = 10;
            this._CompletingDaysWorkDescriptionLabel.Text = "Estimate your working day\'s available time and set the tasks duration to avoid ov" +
    "er-scheduling.";
            // 
            // _CompletingDaysWorkTitleLabel
            // 
            this._CompletingDaysWorkTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._CompletingDaysWorkTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._CompletingDaysWorkTitleLabel.Name = "_CompletingDaysWorkTitleLabel";
            this._CompletingDaysWorkTitleLabel.Size = new System.Drawing.Size(153, 13);
            this._CompletingDaysWorkTitleLabel.TabIndex = 9;
            this._CompletingDaysWorkTitleLabel.Text = "Completing the Day\'s Work";
            // 
            // _CompletingDaysWorkQuoteLabel
            // 
            this._CompletingDaysWorkQuoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._CompletingDaysWorkQuoteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this._CompletingDaysWorkQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._CompletingDaysWorkQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._CompletingDaysWorkQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CompletingDaysWorkQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._CompletingDaysWorkQuoteLabel.Location = new System.Drawing.Point(11, 51);
            this._CompletingDaysWorkQuoteLabel.Name = "_CompletingDaysWorkQuoteLabel";
            this._CompletingDaysWorkQuoteLabel.Padding = new Padding(3);
            this._CompletingDaysWorkQuoteLabel.Size = new System.Drawing.Size(209, 91);
            this._CompletingDaysWorkQuoteLabel.TabIndex = 8;
            this._CompletingDaysWorkQuoteLabel.Text = "If you cannot keep up with your work there can be only three things wrong:\r\n1. You are" +
    " not working efficiently.\r\n2. You have too much to do.\r\n3. You are not lea" +
    "ving enough time.";
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl6.ContentImage = Properties.Resources.quotes_red;
            this.panelControl6.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl6.Controls.Add(this._ClosedListDescriptionLabel);
            this.panelControl6.Controls.Add(this._ClosedListTitleLabel);
            this.panelControl6.Controls.Add(this._ClosedListQuoteLabel);
            this.panelControl6.Location = new System.Drawing.Point(5, 31);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(269, 194);
            this.panelControl6.TabIndex = 9;
            // 
            // _ClosedListDescriptionLabel
            // 
            this._ClosedListDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ClosedListDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._ClosedListDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ClosedListDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ClosedListDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._ClosedListDescriptionLabel.Name = "_ClosedListDescriptionLabel";
            this._ClosedListDescriptionLabel.Size = new System.Drawing.Size(251, 123);
            this._ClosedListDescriptionLabel.TabIndex = 10;
            this._ClosedListDescriptionLabel.Text = resources.GetString("_ClosedListDescriptionLabel.Text");
            // 
            // _ClosedListTitleLabel
            // 
            this._ClosedListTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._ClosedListTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._ClosedListTitleLabel.Name = "_ClosedListTitleLabel";
            this._ClosedListTitleLabel.Size = new System.Drawing.Size(60, 13);
            this._ClosedListTitleLabel.TabIndex = 9;
            this._ClosedListTitleLabel.Text = "Closed List";
            // 
            // _ClosedListQuoteLabel
            // 
            this._ClosedListQuoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._ClosedListQuoteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this._ClosedListQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._ClosedListQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._ClosedListQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ClosedListQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ClosedListQuoteLabel.Location = new System.Drawing.Point(11, 149);
            this._ClosedListQuoteLabel.Name = "_ClosedListQuoteLabel";
            this._ClosedListQuoteLabel.Padding = new Padding(3);
            this._ClosedListQuoteLabel.Size = new System.Drawing.Size(209, 45);
            this._ClosedListQuoteLabel.TabIndex = 8;
            this._ClosedListQuoteLabel.Text = "A closed list is a way of applying limits to our work in order to increase our ef" +
    "ficiency.";
            // 
            // _WorkingDayGroupControl
            // 
            this._WorkingDayGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._WorkingDayGroupControl.CaptionImage = Properties.Resources.glossy_blue_calendar;
            this._WorkingDayGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._WorkingDayGroupControl.ContentImage = Properties.Resources.glossy_blue_calendar_64_d;
            this._WorkingDayGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._WorkingDayGroupControl.Controls.Add(this._StrictClosedListComboBoxEdit);
            this._WorkingDayGroupControl.Controls.Add(this._GridNewItemRowPositionComboBoxEdit);
            this._WorkingDayGroupControl.Controls.Add(this.labelControl9);
            this._WorkingDayGroupControl.Controls.Add(this._WorkingDayDefaultAvailableHoursSpinEdit);
            this._WorkingDayGroupControl.Controls.Add(this._WorkingDayDefaultAvailableMinutesSpinEdit);
            this._WorkingDayGroupControl.Controls.Add(this._DefaultWorkingTimeLabel);
            this._WorkingDayGroupControl.Controls.Add(this._NewRowPositionLabel);
            this._WorkingDayGroupControl.Controls.Add(this._ClosedListBehaviourLabel);
            this._WorkingDayGroupControl.Location = new System.Drawing.Point(3, 3);
            this._WorkingDayGroupControl.Name = "_WorkingDayGroupControl";
            this._WorkingDayGroupControl.Size = new System.Drawing.Size(491, 107);
            this._WorkingDayGroupControl.TabIndex = 3;
            this._WorkingDayGroupControl.Text = "Working Day Settings";
            // 
            // _StrictClosedListComboBoxEdit
            // 
            this._StrictClosedListComboBoxEdit.Cursor = Cursors.Arrow;
            this._StrictClosedListComboBoxEdit.DefaultSelectedValue = null;
            this._StrictClosedListComboBoxEdit.DisplayMember = "Name";
            this._StrictClosedListComboBoxEdit.IsRequiredField = false;
            this._StrictClosedListComboBoxEdit.Location = new System.Drawing.Point(169, 55);
            this._StrictClosedListComboBoxEdit.Name = "_StrictClosedListComboBoxEdit";
            this._StrictClosedListComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._StrictClosedListComboBoxEdit.Properties.DisplayMember = "Name";
            this._StrictClosedListComboBoxEdit.Properties.NullText = "";
            this._StrictClosedListComboBoxEdit.Properties.ValueMember = "Id";
            this._StrictClosedListComboBoxEdit.SelectedIndex = -1;
            this._StrictClosedListComboBoxEdit.SelectedValue = null;
            this._StrictClosedListComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._StrictClosedListComboBoxEdit.TabIndex = 8;
            this._StrictClosedListComboBoxEdit.ValueMember = "Id";
            // 
            // _GridNewItemRowPositionComboBoxEdit
            // 
            this._GridNewItemRowPositionComboBoxEdit.Cursor = Cursors.Arrow;
            this._GridNewItemRowPositionComboBoxEdit.DefaultSelectedValue = null;
            this._GridNewItemRowPositionComboBoxEdit.DisplayMember = "Name";
            this._GridNewItemRowPositionComboBoxEdit.IsRequiredField = false;
            this._GridNewItemRowPositionComboBoxEdit.Location = new System.Drawing.Point(169, 33);
            this._GridNewItemRowPositionComboBoxEdit.Name = "_GridNewItemRowPositionComboBoxEdit";
            this._GridNewItemRowPositionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._GridNewItemRowPositionComboBoxEdit.Properties.DisplayMember = "Name";
            this._GridNewItemRowPositionComboBoxEdit.Properties.NullText = "";
            this._GridNewItemRowPositionComboBoxEdit.Properties.ValueMember = "Id";
            this._GridNewItemRowPositionComboBoxEdit.SelectedIndex = -1;
            this._GridNewItemRowPositionComboBoxEdit.SelectedValue = null;
            this._GridNewItemRowPositionComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._GridNewItemRowPositionComboBoxEdit.TabIndex = 7;
            this._GridNewItemRowPositionComboBoxEdit.ValueMember = "Id";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(207, 80);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(4, 13);
            this.labelControl9.TabIndex = 5;
            this.labelControl9.Text = ":";
            // 
            // _WorkingDayDefaultAvailableHoursSpinEdit
            // 
            this._WorkingDayDefaultAvailableHoursSpinEdit.EditValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Location = new System.Drawing.Point(169, 77);
            this._WorkingDayDefaultAvailableHoursSpinEdit.Name = "_WorkingDayDefaultAvailableHoursSpinEdit";
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.IsFloatValue = false;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.Mask.EditMask = null;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableHoursSpinEdit.Properties.NullValuePrompt = null;
            this._WorkingDayDefaultAvailableHoursSpinEdit.Size = new System.Drawing.Size(34, 20);
            this._WorkingDayDefaultAvailableHoursSpinEdit.TabIndex = 4;
            // 
            // _WorkingDayDefaultAvailableMinutesSpinEdit
            // 
            this._WorkingDayDefaultAvailableMinutesSpinEdit.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Location = new System.Drawing.Point(216, 77);
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Name = "_WorkingDayDefaultAvailableMinutesSpinEdit";
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties.Increment = new decimal(new int[] {
            10,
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
            this._WorkingDayDefaultAvailableMinutesSpinEdit.Size = new System.Drawing.Size(34, 20);
            this._WorkingDayDefaultAvailableMinutesSpinEdit.TabIndex = 6;
            // 
            // _DefaultWorkingTimeLabel
            // 
            this._DefaultWorkingTimeLabel.Location = new System.Drawing.Point(22, 80);
            this._DefaultWorkingTimeLabel.Name = "_DefaultWorkingTimeLabel";
            this._DefaultWorkingTimeLabel.Size = new System.Drawing.Size(102, 13);
            this._DefaultWorkingTimeLabel.TabIndex = 3;
            this._DefaultWorkingTimeLabel.Text = "Default working time:";
            // 
            // _NewRowPositionLabel
            // 
            this._NewRowPositionLabel.Location = new System.Drawing.Point(22, 36);
            this._NewRowPositionLabel.Name = "_NewRowPositionLabel";
            this._NewRowPositionLabel.Size = new System.Drawing.Size(86, 13);
            this._NewRowPositionLabel.TabIndex = 0;
            this._NewRowPositionLabel.Text = "New row position:";
            // 
            // _ClosedListBehaviourLabel
            // 
            this._ClosedListBehaviourLabel.Location = new System.Drawing.Point(22, 58);
            this._ClosedListBehaviourLabel.Name = "_ClosedListBehaviourLabel";
            this._ClosedListBehaviourLabel.Size = new System.Drawing.Size(103, 13);
            this._ClosedListBehaviourLabel.TabIndex = 3;
            this._ClosedListBehaviourLabel.Text = "Closed list behaviour:";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this._TaskSettingsInfoGroupControl);
            this.wizardPage3.Controls.Add(this.panelControl7);
            this.wizardPage3.Controls.Add(this._TaskSettingsGroupControl);
            this.wizardPage3.DescriptionText = "Change default settings for a single task. Review the picture and additional imfo" +
    "rmation for useful hints and better understanding of the issue.";
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(782, 383);
            this.wizardPage3.Text = "Task Settings";
            // 
            // _TaskSettingsInfoGroupControl
            // 
            this._TaskSettingsInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TaskSettingsInfoGroupControl.CaptionImage = Properties.Resources.glossy_blue_information;
            this._TaskSettingsInfoGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._TaskSettingsInfoGroupControl.Controls.Add(this.panelControl10);
            this._TaskSettingsInfoGroupControl.Controls.Add(this.panelControl8);
            this._TaskSettingsInfoGroupControl.Location = new System.Drawing.Point(500, 3);
            this._TaskSettingsInfoGroupControl.Name = "_TaskSettingsInfoGroupControl";
            this._TaskSettingsInfoGroupControl.Size = new System.Drawing.Size(279, 377);
            this._TaskSettingsInfoGroupControl.TabIndex = 15;
            this._TaskSettingsInfoGroupControl.Text = "Additional Information";
            // 
            // panelControl10
            // 
            this.panelControl10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl10.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl10.Controls.Add(this._DeletingRepetitiveTasksDescriptionLabel);
            this.panelControl10.Controls.Add(this._DeletingRepetitiveTasksTitleLabel);
            this.panelControl10.Location = new System.Drawing.Point(5, 31);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(269, 115);
            this.panelControl10.TabIndex = 11;
            // 
            // _DeletingRepetitiveTasksDescriptionLabel
            // 
            this._DeletingRepetitiveTasksDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DeletingRepetitiveTasksDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._DeletingRepetitiveTasksDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._DeletingRepetitiveTasksDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._DeletingRepetitiveTasksDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._DeletingRepetitiveTasksDescriptionLabel.Name = "_DeletingRepetitiveTasksDescriptionLabel";
            this._DeletingRepetitiveTasksDescriptionLabel.Size = new System.Drawing.Size(251, 95);
            this._DeletingRepetitiveTasksDescriptionLabel.TabIndex = 10;
            this._DeletingRepetitiveTasksDescriptionLabel.Text = resources.GetString("_DeletingRepetitiveTasksDescriptionLabel.Text");
            // 
            // _DeletingRepetitiveTasksTitleLabel
            // 
            this._DeletingRepetitiveTasksTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._DeletingRepetitiveTasksTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._DeletingRepetitiveTasksTitleLabel.Name = "_DeletingRepetitiveTasksTitleLabel";
            this._DeletingRepetitiveTasksTitleLabel.Size = new System.Drawing.Size(145, 13);
            this._DeletingRepetitiveTasksTitleLabel.TabIndex = 9;
            this._DeletingRepetitiveTasksTitleLabel.Text = "Deleting Repetitive Tasks";
            // 
            // panelControl8
            // 
            this.panelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl8.ContentImage = Properties.Resources.quotes_red;
            this.panelControl8.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl8.Controls.Add(this._DefaultTaskDurationDescriptionLabel);
            this.panelControl8.Controls.Add(this._DefaultTaskDurationTitleLabel);
            this.panelControl8.Controls.Add(this._DefaultTaskDurationQuoteLabel);
            this.panelControl8.Location = new System.Drawing.Point(5, 152);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(269, 108);
            this.panelControl8.TabIndex = 10;
            // 
            // _DefaultTaskDurationDescriptionLabel
            // 
            this._DefaultTaskDurationDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DefaultTaskDurationDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._DefaultTaskDurationDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._DefaultTaskDurationDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._DefaultTaskDurationDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._DefaultTaskDurationDescriptionLabel.Name = "_DefaultTaskDurationDescriptionLabel";
            this._DefaultTaskDurationDescriptionLabel.Size = new System.Drawing.Size(251, 38);
            this._DefaultTaskDurationDescriptionLabel.TabIndex = 10;
            this._DefaultTaskDurationDescriptionLabel.Text = "This value will be used for entering new tasks but it could be changed to the esti" +
    "mated duration of a particular task.";
            // 
            // _DefaultTaskDurationTitleLabel
            // 
            this._DefaultTaskDurationTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._DefaultTaskDurationTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._DefaultTaskDurationTitleLabel.Name = "_DefaultTaskDurationTitleLabel";
            this._DefaultTaskDurationTitleLabel.Size = new System.Drawing.Size(123, 13);
            this._DefaultTaskDurationTitleLabel.TabIndex = 9;
            this._DefaultTaskDurationTitleLabel.Text = "Default Task Duration";
            // 
            // _DefaultTaskDurationQuoteLabel
            // 
            this._DefaultTaskDurationQuoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._DefaultTaskDurationQuoteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this._DefaultTaskDurationQuoteLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this._DefaultTaskDurationQuoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this._DefaultTaskDurationQuoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._DefaultTaskDurationQuoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._DefaultTaskDurationQuoteLabel.Location = new System.Drawing.Point(13, 62);
            this._DefaultTaskDurationQuoteLabel.Name = "_DefaultTaskDurationQuoteLabel";
            this._DefaultTaskDurationQuoteLabel.Padding = new Padding(3);
            this._DefaultTaskDurationQuoteLabel.Size = new System.Drawing.Size(200, 44);
            this._DefaultTaskDurationQuoteLabel.TabIndex = 8;
            this._DefaultTaskDurationQuoteLabel.Text = "To deal with a task that\'s too big to be tackled in one go you can break it down i" +
    "nto smaller tasks.";
            // 
            // panelControl7
            // 
            this.panelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl7.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl7.Appearance.Options.UseBackColor = true;
            this.panelControl7.ContentImage = Properties.Resources.recurrence_and_default_task_duration_with_comments;
            this.panelControl7.ContentImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.panelControl7.Controls.Add(this._EditingRepetitiveTaskLabel);
            this.panelControl7.Controls.Add(this._DefaultTaskDurationInNewRowLabel);
            this.panelControl7.Location = new System.Drawing.Point(3, 114);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(491, 266);
            this.panelControl7.TabIndex = 14;
            // 
            // _EditingRepetitiveTaskLabel
            // 
            this._EditingRepetitiveTaskLabel.AutoSize = true;
            this._EditingRepetitiveTaskLabel.BackColor = System.Drawing.Color.Transparent;
            this._EditingRepetitiveTaskLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._EditingRepetitiveTaskLabel.ImeMode = ImeMode.NoControl;
            this._EditingRepetitiveTaskLabel.Location = new System.Drawing.Point(18, 213);
            this._EditingRepetitiveTaskLabel.Name = "_EditingRepetitiveTaskLabel";
            this._EditingRepetitiveTaskLabel.Size = new System.Drawing.Size(120, 26);
            this._EditingRepetitiveTaskLabel.TabIndex = 17;
            this._EditingRepetitiveTaskLabel.Text = "Editing repetitive \r\ntask options (right" +
                " click)\r\n";
            // 
            // _DefaultTaskDurationInNewRowLabel
            // 
            this._DefaultTaskDurationInNewRowLabel.AutoSize = true;
            this._DefaultTaskDurationInNewRowLabel.BackColor = System.Drawing.Color.Transparent;
            this._DefaultTaskDurationInNewRowLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._DefaultTaskDurationInNewRowLabel.ImeMode = ImeMode.NoControl;
            this._DefaultTaskDurationInNewRowLabel.Location = new System.Drawing.Point(18, 85);
            this._DefaultTaskDurationInNewRowLabel.Name = "_DefaultTaskDurationInNewRowLabel";
            this._DefaultTaskDurationInNewRowLabel.Size = new System.Drawing.Size(121, 26);
            this._DefaultTaskDurationInNewRowLabel.TabIndex = 16;
            this._DefaultTaskDurationInNewRowLabel.Text = "Default task \r\nduration in the new " +
                "row\r\n";
            // 
            // _TaskSettingsGroupControl
            // 
            this._TaskSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._TaskSettingsGroupControl.CaptionImage = Properties.Resources.glossy_blue_clock;
            this._TaskSettingsGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._TaskSettingsGroupControl.ContentImage = Properties.Resources.glossy_blue_clock_64_d;
            this._TaskSettingsGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._TaskSettingsGroupControl.Controls.Add(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit);
            this._TaskSettingsGroupControl.Controls.Add(this._DeletingRepetitiveTasksLabel);
            this._TaskSettingsGroupControl.Controls.Add(this._TaskDefaultDurationTimeInMinutesSpinEdit);
            this._TaskSettingsGroupControl.Controls.Add(this._DefaultTaskDurationLabel);
            this._TaskSettingsGroupControl.Location = new System.Drawing.Point(3, 3);
            this._TaskSettingsGroupControl.Name = "_TaskSettingsGroupControl";
            this._TaskSettingsGroupControl.Size = new System.Drawing.Size(491, 107);
            this._TaskSettingsGroupControl.TabIndex = 4;
            this._TaskSettingsGroupControl.Text = "Task Settings";
            // 
            // _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit
            // 
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Cursor = Cursors.Arrow;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.DefaultSelectedValue = null;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.DisplayMember = "Name";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.IsRequiredField = false;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Location = new System.Drawing.Point(169, 33);
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Name = "_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.DisplayMember = "Name";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.NullText = "";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.ValueMember = "Id";
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SelectedIndex = -1;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SelectedValue = null;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.TabIndex = 10;
            this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.ValueMember = "Id";
            // 
            // _DeletingRepetitiveTasksLabel
            // 
            this._DeletingRepetitiveTasksLabel.Location = new System.Drawing.Point(22, 36);
            this._DeletingRepetitiveTasksLabel.Name = "_DeletingRepetitiveTasksLabel";
            this._DeletingRepetitiveTasksLabel.Size = new System.Drawing.Size(145, 13);
            this._DeletingRepetitiveTasksLabel.TabIndex = 9;
            this._DeletingRepetitiveTasksLabel.Text = "When deleting repetitive task:";
            // 
            // _TaskDefaultDurationTimeInMinutesSpinEdit
            // 
            this._TaskDefaultDurationTimeInMinutesSpinEdit.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Location = new System.Drawing.Point(169, 55);
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Name = "_TaskDefaultDurationTimeInMinutesSpinEdit";
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties.Increment = new decimal(new int[] {
            10,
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
            this._TaskDefaultDurationTimeInMinutesSpinEdit.Size = new System.Drawing.Size(70, 20);
            this._TaskDefaultDurationTimeInMinutesSpinEdit.TabIndex = 7;
            // 
            // _DefaultTaskDurationLabel
            // 
            this._DefaultTaskDurationLabel.Location = new System.Drawing.Point(22, 58);
            this._DefaultTaskDurationLabel.Name = "_DefaultTaskDurationLabel";
            this._DefaultTaskDurationLabel.Size = new System.Drawing.Size(132, 13);
            this._DefaultTaskDurationLabel.TabIndex = 6;
            this._DefaultTaskDurationLabel.Text = "Default task duration (min):";
            // 
            // wizardPage4
            // 
            this.wizardPage4.Controls.Add(this._GeneralSettingsInfoGroupControl);
            this.wizardPage4.Controls.Add(this.panelControl11);
            this.wizardPage4.Controls.Add(this._GeneralSettingsGroupControl);
            this.wizardPage4.DescriptionText = resources.GetString("wizardPage4.DescriptionText");
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(782, 383);
            this.wizardPage4.Text = "General Settings";
            // 
            // _GeneralSettingsInfoGroupControl
            // 
            this._GeneralSettingsInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GeneralSettingsInfoGroupControl.CaptionImage = Properties.Resources.glossy_blue_information;
            this._GeneralSettingsInfoGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._GeneralSettingsInfoGroupControl.Controls.Add(this.panelControl12);
            this._GeneralSettingsInfoGroupControl.Controls.Add(this.panelControl9);
            this._GeneralSettingsInfoGroupControl.Controls.Add(this.panelControl14);
            this._GeneralSettingsInfoGroupControl.Location = new System.Drawing.Point(500, 3);
            this._GeneralSettingsInfoGroupControl.Name = "_GeneralSettingsInfoGroupControl";
            this._GeneralSettingsInfoGroupControl.Size = new System.Drawing.Size(279, 377);
            this._GeneralSettingsInfoGroupControl.TabIndex = 1;
            this._GeneralSettingsInfoGroupControl.Text = "Additional Information";
            // 
            // panelControl12
            // 
            this.panelControl12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl12.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl12.Controls.Add(this._MininizedToSystemTrayDescriptionLabel);
            this.panelControl12.Controls.Add(this._MininizedToSystemTrayTitleLabel);
            this.panelControl12.Location = new System.Drawing.Point(5, 112);
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.Size = new System.Drawing.Size(269, 149);
            this.panelControl12.TabIndex = 2;
            // 
            // _MininizedToSystemTrayDescriptionLabel
            // 
            this._MininizedToSystemTrayDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._MininizedToSystemTrayDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._MininizedToSystemTrayDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._MininizedToSystemTrayDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._MininizedToSystemTrayDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._MininizedToSystemTrayDescriptionLabel.Name = "_MininizedToSystemTrayDescriptionLabel";
            this._MininizedToSystemTrayDescriptionLabel.Size = new System.Drawing.Size(251, 124);
            this._MininizedToSystemTrayDescriptionLabel.TabIndex = 1;
            this._MininizedToSystemTrayDescriptionLabel.Text = resources.GetString("_MininizedToSystemTrayDescriptionLabel.Text");
            // 
            // _MininizedToSystemTrayTitleLabel
            // 
            this._MininizedToSystemTrayTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._MininizedToSystemTrayTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._MininizedToSystemTrayTitleLabel.Name = "_MininizedToSystemTrayTitleLabel";
            this._MininizedToSystemTrayTitleLabel.Size = new System.Drawing.Size(138, 13);
            this._MininizedToSystemTrayTitleLabel.TabIndex = 0;
            this._MininizedToSystemTrayTitleLabel.Text = "Application Minimization";
            // 
            // panelControl9
            // 
            this.panelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl9.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl9.Controls.Add(this._ThemesDescriptionLabel);
            this.panelControl9.Controls.Add(this._ThemesTitleLabel);
            this.panelControl9.Location = new System.Drawing.Point(5, 31);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(269, 79);
            this.panelControl9.TabIndex = 0;
            // 
            // _ThemesDescriptionLabel
            // 
            this._ThemesDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ThemesDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._ThemesDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ThemesDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ThemesDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._ThemesDescriptionLabel.Name = "_ThemesDescriptionLabel";
            this._ThemesDescriptionLabel.Size = new System.Drawing.Size(251, 58);
            this._ThemesDescriptionLabel.TabIndex = 1;
            this._ThemesDescriptionLabel.Text = "You may choose one of the listed themes according to your colour and visual prefe" +
    "rences. \r\nThemes not only include different colour schemes, but some other graph" +
    "ical elements as well.";
            // 
            // _ThemesTitleLabel
            // 
            this._ThemesTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._ThemesTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._ThemesTitleLabel.Name = "_ThemesTitleLabel";
            this._ThemesTitleLabel.Size = new System.Drawing.Size(45, 13);
            this._ThemesTitleLabel.TabIndex = 0;
            this._ThemesTitleLabel.Text = "Themes";
            // 
            // panelControl14
            // 
            this.panelControl14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl14.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl14.Controls.Add(this._DefaultPaperSizeDescriptionLabel);
            this.panelControl14.Controls.Add(this._DefaultPaperSizeTitleLabel);
            this.panelControl14.Location = new System.Drawing.Point(5, 263);
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.Size = new System.Drawing.Size(269, 108);
            this.panelControl14.TabIndex = 1;
            // 
            // _DefaultPaperSizeDescriptionLabel
            // 
            this._DefaultPaperSizeDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DefaultPaperSizeDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._DefaultPaperSizeDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._DefaultPaperSizeDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._DefaultPaperSizeDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._DefaultPaperSizeDescriptionLabel.Name = "_DefaultPaperSizeDescriptionLabel";
            this._DefaultPaperSizeDescriptionLabel.Size = new System.Drawing.Size(251, 84);
            this._DefaultPaperSizeDescriptionLabel.TabIndex = 1;
            this._DefaultPaperSizeDescriptionLabel.Text = resources.GetString("_DefaultPaperSizeDescriptionLabel.Text");
            // 
            // _DefaultPaperSizeTitleLabel
            // 
            this._DefaultPaperSizeTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._DefaultPaperSizeTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._DefaultPaperSizeTitleLabel.Name = "_DefaultPaperSizeTitleLabel";
            this._DefaultPaperSizeTitleLabel.Size = new System.Drawing.Size(103, 13);
            this._DefaultPaperSizeTitleLabel.TabIndex = 0;
            this._DefaultPaperSizeTitleLabel.Text = "Default Paper Size";
            // 
            // panelControl11
            // 
            this.panelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl11.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl11.Appearance.Options.UseBackColor = true;
            this.panelControl11.ContentImage = Properties.Resources.appearances;
            this.panelControl11.ContentImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.panelControl11.Location = new System.Drawing.Point(3, 114);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(491, 266);
            this.panelControl11.TabIndex = 2;
            // 
            // _GeneralSettingsGroupControl
            // 
            this._GeneralSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GeneralSettingsGroupControl.CaptionImage = Properties.Resources.glossy_blue_gear;
            this._GeneralSettingsGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._GeneralSettingsGroupControl.ContentImage = Properties.Resources.glossy_blue_gear_64_d;
            this._GeneralSettingsGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._GeneralSettingsGroupControl.Controls.Add(this._DefaultPaperSizeLabel);
            this._GeneralSettingsGroupControl.Controls.Add(this._PrintLayoutLookUpEdit);
            this._GeneralSettingsGroupControl.Controls.Add(this._MinimizationBehaviourComboBox);
            this._GeneralSettingsGroupControl.Controls.Add(this._MininizedToSystemTrayLabel);
            this._GeneralSettingsGroupControl.Controls.Add(this._GlobalAppearanceComboBoxEdit);
            this._GeneralSettingsGroupControl.Controls.Add(this._ThemesLabel);
            this._GeneralSettingsGroupControl.Location = new System.Drawing.Point(3, 3);
            this._GeneralSettingsGroupControl.Name = "_GeneralSettingsGroupControl";
            this._GeneralSettingsGroupControl.Size = new System.Drawing.Size(491, 107);
            this._GeneralSettingsGroupControl.TabIndex = 0;
            this._GeneralSettingsGroupControl.Text = "General Settings";
            // 
            // _DefaultPaperSizeLabel
            // 
            this._DefaultPaperSizeLabel.Location = new System.Drawing.Point(22, 80);
            this._DefaultPaperSizeLabel.Name = "_DefaultPaperSizeLabel";
            this._DefaultPaperSizeLabel.Size = new System.Drawing.Size(146, 13);
            this._DefaultPaperSizeLabel.TabIndex = 0;
            this._DefaultPaperSizeLabel.Text = "Default paper size for reports:";
            // 
            // _PrintLayoutLookUpEdit
            // 
            this._PrintLayoutLookUpEdit.Cursor = Cursors.Arrow;
            this._PrintLayoutLookUpEdit.DefaultSelectedValue = null;
            this._PrintLayoutLookUpEdit.DisplayMember = "Name";
            this._PrintLayoutLookUpEdit.IsRequiredField = false;
            this._PrintLayoutLookUpEdit.Location = new System.Drawing.Point(169, 77);
            this._PrintLayoutLookUpEdit.Name = "_PrintLayoutLookUpEdit";
            this._PrintLayoutLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._PrintLayoutLookUpEdit.Properties.DisplayMember = "Name";
            this._PrintLayoutLookUpEdit.Properties.NullText = "";
            this._PrintLayoutLookUpEdit.Properties.ValueMember = "Id";
            this._PrintLayoutLookUpEdit.SelectedIndex = -1;
            this._PrintLayoutLookUpEdit.SelectedValue = null;
            this._PrintLayoutLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._PrintLayoutLookUpEdit.TabIndex = 7;
            this._PrintLayoutLookUpEdit.ValueMember = "Id";
            // 
            // _MinimizationBehaviourComboBox
            // 
            this._MinimizationBehaviourComboBox.Cursor = Cursors.Arrow;
            this._MinimizationBehaviourComboBox.DefaultSelectedValue = null;
            this._MinimizationBehaviourComboBox.DisplayMember = "Name";
            this._MinimizationBehaviourComboBox.IsRequiredField = false;
            this._MinimizationBehaviourComboBox.Location = new System.Drawing.Point(169, 55);
            this._MinimizationBehaviourComboBox.Name = "_MinimizationBehaviourComboBox";
            this._MinimizationBehaviourComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._MinimizationBehaviourComboBox.Properties.DisplayMember = "Name";
            this._MinimizationBehaviourComboBox.Properties.NullText = "";
            this._MinimizationBehaviourComboBox.Properties.ValueMember = "Id";
            this._MinimizationBehaviourComboBox.SelectedIndex = -1;
            this._MinimizationBehaviourComboBox.SelectedValue = null;
            this._MinimizationBehaviourComboBox.Size = new System.Drawing.Size(200, 20);
            this._MinimizationBehaviourComboBox.TabIndex = 5;
            this._MinimizationBehaviourComboBox.ValueMember = "Id";
            // 
            // _MininizedToSystemTrayLabel
            // 
            this._MininizedToSystemTrayLabel.Location = new System.Drawing.Point(22, 58);
            this._MininizedToSystemTrayLabel.Name = "_MininizedToSystemTrayLabel";
            this._MininizedToSystemTrayLabel.Size = new System.Drawing.Size(141, 13);
            this._MininizedToSystemTrayLabel.TabIndex = 4;
            this._MininizedToSystemTrayLabel.Text = "Minimized to the system tray:";
            // 
            // _GlobalAppearanceComboBoxEdit
            // 
            this._GlobalAppearanceComboBoxEdit.Cursor = Cursors.Arrow;
            this._GlobalAppearanceComboBoxEdit.DefaultSelectedValue = null;
            this._GlobalAppearanceComboBoxEdit.DisplayMember = "Name";
            this._GlobalAppearanceComboBoxEdit.IsRequiredField = false;
            this._GlobalAppearanceComboBoxEdit.Location = new System.Drawing.Point(169, 33);
            this._GlobalAppearanceComboBoxEdit.Name = "_GlobalAppearanceComboBoxEdit";
            this._GlobalAppearanceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._GlobalAppearanceComboBoxEdit.Properties.DisplayMember = "Name";
            this._GlobalAppearanceComboBoxEdit.Properties.NullText = "";
            this._GlobalAppearanceComboBoxEdit.Properties.ValueMember = "Id";
            this._GlobalAppearanceComboBoxEdit.SelectedIndex = -1;
            this._GlobalAppearanceComboBoxEdit.SelectedValue = null;
            this._GlobalAppearanceComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._GlobalAppearanceComboBoxEdit.TabIndex = 1;
            this._GlobalAppearanceComboBoxEdit.ValueMember = "Id";
            // 
            // _ThemesLabel
            // 
            this._ThemesLabel.Location = new System.Drawing.Point(22, 36);
            this._ThemesLabel.Name = "_ThemesLabel";
            this._ThemesLabel.Size = new System.Drawing.Size(36, 13);
            this._ThemesLabel.TabIndex = 0;
            this._ThemesLabel.Text = "Theme:";
            // 
            // wizardPage5
            // 
            this.wizardPage5.Controls.Add(this._OutlookSynchronisationInfoGroupControl);
            this.wizardPage5.Controls.Add(this.panelControl17);
            this.wizardPage5.Controls.Add(this._OutlookSynchronisationGroupControl);
            this.wizardPage5.DescriptionText = "You may set several settings on this page, if you are using Microsoft® Outlook®" +
    " for task management and scheduling and you would like to copy its tasks to \'Do" +
    " It Tomorrow\' application.";
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.Size = new System.Drawing.Size(782, 383);
            this.wizardPage5.Text = "Microsoft® Outlook® Synchronisation Settings";
            // 
            // _OutlookSynchronisationInfoGroupControl
            // 
            this._OutlookSynchronisationInfoGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._OutlookSynchronisationInfoGroupControl.CaptionImage = Properties.Resources.glossy_blue_information;
            this._OutlookSynchronisationInfoGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._OutlookSynchronisationInfoGroupControl.Controls.Add(this.panelControl13);
            this._OutlookSynchronisationInfoGroupControl.Controls.Add(this.panelControl15);
            this._OutlookSynchronisationInfoGroupControl.Controls.Add(this.panelControl16);
            this._OutlookSynchronisationInfoGroupControl.Location = new System.Drawing.Point(500, 3);
            this._OutlookSynchronisationInfoGroupControl.Name = "_OutlookSynchronisationInfoGroupControl";
            this._OutlookSynchronisationInfoGroupControl.Size = new System.Drawing.Size(279, 377);
            this._OutlookSynchronisationInfoGroupControl.TabIndex = 4;
            this._OutlookSynchronisationInfoGroupControl.Text = "Additional Information";
            // 
            // panelControl13
            // 
            this.panelControl13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl13.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl13.Controls.Add(this._ImportTimeScaleDescriptionLabel);
            this.panelControl13.Controls.Add(this._ImportTimeScaleTitleLabel);
            this.panelControl13.Location = new System.Drawing.Point(5, 280);
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.Size = new System.Drawing.Size(269, 92);
            this.panelControl13.TabIndex = 2;
            // 
            // _ImportTimeScaleDescriptionLabel
            // 
            this._ImportTimeScaleDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ImportTimeScaleDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._ImportTimeScaleDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ImportTimeScaleDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ImportTimeScaleDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._ImportTimeScaleDescriptionLabel.Name = "_ImportTimeScaleDescriptionLabel";
            this._ImportTimeScaleDescriptionLabel.Size = new System.Drawing.Size(251, 68);
            this._ImportTimeScaleDescriptionLabel.TabIndex = 1;
            this._ImportTimeScaleDescriptionLabel.Text = "To avoid importing too many tasks in one procedure, limit the time scale to an ap" +
    "propriate value from the drop down list.";
            // 
            // _ImportTimeScaleTitleLabel
            // 
            this._ImportTimeScaleTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._ImportTimeScaleTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._ImportTimeScaleTitleLabel.Name = "_ImportTimeScaleTitleLabel";
            this._ImportTimeScaleTitleLabel.Size = new System.Drawing.Size(104, 13);
            this._ImportTimeScaleTitleLabel.TabIndex = 0;
            this._ImportTimeScaleTitleLabel.Text = "Import Time Scale";
            // 
            // panelControl15
            // 
            this.panelControl15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl15.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl15.Controls.Add(this._ImportOutlookTasksAtStartupDescriptionLabel);
            this.panelControl15.Controls.Add(this._ImportOutlookTasksAtStartupTitleLabel);
            this.panelControl15.Location = new System.Drawing.Point(5, 31);
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Size = new System.Drawing.Size(269, 124);
            this.panelControl15.TabIndex = 0;
            // 
            // _ImportOutlookTasksAtStartupDescriptionLabel
            // 
            this._ImportOutlookTasksAtStartupDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ImportOutlookTasksAtStartupDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._ImportOutlookTasksAtStartupDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._ImportOutlookTasksAtStartupDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._ImportOutlookTasksAtStartupDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._ImportOutlookTasksAtStartupDescriptionLabel.Name = "_ImportOutlookTasksAtStartupDescriptionLabel";
            this._ImportOutlookTasksAtStartupDescriptionLabel.Size = new System.Drawing.Size(251, 103);
            this._ImportOutlookTasksAtStartupDescriptionLabel.TabIndex = 1;
            this._ImportOutlookTasksAtStartupDescriptionLabel.Text = resources.GetString("_ImportOutlookTasksAtStartupDescriptionLabel.Text");
            // 
            // _ImportOutlookTasksAtStartupTitleLabel
            // 
            this._ImportOutlookTasksAtStartupTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._ImportOutlookTasksAtStartupTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._ImportOutlookTasksAtStartupTitleLabel.Name = "_ImportOutlookTasksAtStartupTitleLabel";
            this._ImportOutlookTasksAtStartupTitleLabel.Size = new System.Drawing.Size(184, 13);
            this._ImportOutlookTasksAtStartupTitleLabel.TabIndex = 0;
            this._ImportOutlookTasksAtStartupTitleLabel.Text = "Import Outlook Tasks at Startup";
            // 
            // panelControl16
            // 
            this.panelControl16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl16.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.panelControl16.Controls.Add(this._OutlookImportBehaviourDescriptionLabel);
            this.panelControl16.Controls.Add(this._OutlookImportBehaviourTitleLabel);
            this.panelControl16.Location = new System.Drawing.Point(5, 161);
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.Size = new System.Drawing.Size(269, 113);
            this.panelControl16.TabIndex = 1;
            // 
            // _OutlookImportBehaviourDescriptionLabel
            // 
            this._OutlookImportBehaviourDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._OutlookImportBehaviourDescriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._OutlookImportBehaviourDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._OutlookImportBehaviourDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._OutlookImportBehaviourDescriptionLabel.Location = new System.Drawing.Point(13, 20);
            this._OutlookImportBehaviourDescriptionLabel.Name = "_OutlookImportBehaviourDescriptionLabel";
            this._OutlookImportBehaviourDescriptionLabel.Size = new System.Drawing.Size(251, 89);
            this._OutlookImportBehaviourDescriptionLabel.TabIndex = 1;
            this._OutlookImportBehaviourDescriptionLabel.Text = resources.GetString("_OutlookImportBehaviourDescriptionLabel.Text");
            // 
            // _OutlookImportBehaviourTitleLabel
            // 
            this._OutlookImportBehaviourTitleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this._OutlookImportBehaviourTitleLabel.Location = new System.Drawing.Point(5, 5);
            this._OutlookImportBehaviourTitleLabel.Name = "_OutlookImportBehaviourTitleLabel";
            this._OutlookImportBehaviourTitleLabel.Size = new System.Drawing.Size(223, 13);
            this._OutlookImportBehaviourTitleLabel.TabIndex = 0;
            this._OutlookImportBehaviourTitleLabel.Text = "Microsoft® Outlook® Import Behaviour";
            // 
            // panelControl17
            // 
            this.panelControl17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelControl17.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl17.Appearance.Options.UseBackColor = true;
            this.panelControl17.ContentImage = Properties.Resources.app_outlook_synchronisation;
            this.panelControl17.ContentImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.panelControl17.Controls.Add(this._ImportFromOutlookLabel);
            this.panelControl17.Location = new System.Drawing.Point(3, 114);
            this.panelControl17.Name = "panelControl17";
            this.panelControl17.Size = new System.Drawing.Size(491, 266);
            this.panelControl17.TabIndex = 5;
            // 
            // _ImportFromOutlookLabel
            // 
            this._ImportFromOutlookLabel.AutoSize = true;
            this._ImportFromOutlookLabel.BackColor = System.Drawing.Color.Transparent;
            this._ImportFromOutlookLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._ImportFromOutlookLabel.ImeMode = ImeMode.NoControl;
            this._ImportFromOutlookLabel.Location = new System.Drawing.Point(16, 83);
            this._ImportFromOutlookLabel.Name = "_ImportFromOutlookLabel";
            this._ImportFromOutlookLabel.Size = new System.Drawing.Size(145, 13);
            this._ImportFromOutlookLabel.TabIndex = 17;
            this._ImportFromOutlookLabel.Text = "‘Import From Outlook’ button";
            // 
            // _OutlookSynchronisationGroupControl
            // 
            this._OutlookSynchronisationGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._OutlookSynchronisationGroupControl.CaptionImage = Properties.Resources.glossy_blue_mail;
            this._OutlookSynchronisationGroupControl.CaptionImagePadding = new Padding(-5, -7, 5, -5);
            this._OutlookSynchronisationGroupControl.ContentImage = Properties.Resources.glossy_blue_mail_64_d;
            this._OutlookSynchronisationGroupControl.ContentImageAlignment = System.Drawing.ContentAlignment.BottomRight;
            this._OutlookSynchronisationGroupControl.Controls.Add(this._OutlookImportTimeScaleComboBoxEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportTimeScaleLabel);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._OutlookImportBehaviourComboBoxEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportOutlookTasksAtStartupLookUpEdit);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._ImportOutlookTasksAtStartupLabel);
            this._OutlookSynchronisationGroupControl.Controls.Add(this._OutlookImportBehaviourLabel);
            this._OutlookSynchronisationGroupControl.Location = new System.Drawing.Point(3, 3);
            this._OutlookSynchronisationGroupControl.Name = "_OutlookSynchronisationGroupControl";
            this._OutlookSynchronisationGroupControl.Size = new System.Drawing.Size(491, 107);
            this._OutlookSynchronisationGroupControl.TabIndex = 0;
            this._OutlookSynchronisationGroupControl.Text = "Microsoft® Outlook® Synchronisation Settings";
            // 
            // _OutlookImportTimeScaleComboBoxEdit
            // 
            this._OutlookImportTimeScaleComboBoxEdit.Cursor = Cursors.Arrow;
            this._OutlookImportTimeScaleComboBoxEdit.DefaultSelectedValue = null;
            this._OutlookImportTimeScaleComboBoxEdit.DisplayMember = "Name";
            this._OutlookImportTimeScaleComboBoxEdit.IsRequiredField = false;
            this._OutlookImportTimeScaleComboBoxEdit.Location = new System.Drawing.Point(169, 77);
            this._OutlookImportTimeScaleComboBoxEdit.Name = "_OutlookImportTimeScaleComboBoxEdit";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._OutlookImportTimeScaleComboBoxEdit.Properties.DisplayMember = "Name";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.NullText = "";
            this._OutlookImportTimeScaleComboBoxEdit.Properties.ValueMember = "Id";
            this._OutlookImportTimeScaleComboBoxEdit.SelectedIndex = -1;
            this._OutlookImportTimeScaleComboBoxEdit.SelectedValue = null;
            this._OutlookImportTimeScaleComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._OutlookImportTimeScaleComboBoxEdit.TabIndex = 9;
            this._OutlookImportTimeScaleComboBoxEdit.ValueMember = "Id";
            // 
            // _ImportTimeScaleLabel
            // 
            this._ImportTimeScaleLabel.Location = new System.Drawing.Point(22, 80);
            this._ImportTimeScaleLabel.Name = "_ImportTimeScaleLabel";
            this._ImportTimeScaleLabel.Size = new System.Drawing.Size(86, 13);
            this._ImportTimeScaleLabel.TabIndex = 0;
            this._ImportTimeScaleLabel.Text = "Import time scale:";
            // 
            // _OutlookImportBehaviourComboBoxEdit
            // 
            this._OutlookImportBehaviourComboBoxEdit.Cursor = Cursors.Arrow;
            this._OutlookImportBehaviourComboBoxEdit.DefaultSelectedValue = null;
            this._OutlookImportBehaviourComboBoxEdit.DisplayMember = "Name";
            this._OutlookImportBehaviourComboBoxEdit.IsRequiredField = false;
            this._OutlookImportBehaviourComboBoxEdit.Location = new System.Drawing.Point(169, 55);
            this._OutlookImportBehaviourComboBoxEdit.Name = "_OutlookImportBehaviourComboBoxEdit";
            this._OutlookImportBehaviourComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._OutlookImportBehaviourComboBoxEdit.Properties.DisplayMember = "Name";
            this._OutlookImportBehaviourComboBoxEdit.Properties.NullText = "";
            this._OutlookImportBehaviourComboBoxEdit.Properties.ValueMember = "Id";
            this._OutlookImportBehaviourComboBoxEdit.SelectedIndex = -1;
            this._OutlookImportBehaviourComboBoxEdit.SelectedValue = null;
            this._OutlookImportBehaviourComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this._OutlookImportBehaviourComboBoxEdit.TabIndex = 3;
            this._OutlookImportBehaviourComboBoxEdit.ValueMember = "Id";
            // 
            // _ImportOutlookTasksAtStartupLookUpEdit
            // 
            this._ImportOutlookTasksAtStartupLookUpEdit.Cursor = Cursors.Arrow;
            this._ImportOutlookTasksAtStartupLookUpEdit.DefaultSelectedValue = null;
            this._ImportOutlookTasksAtStartupLookUpEdit.DisplayMember = "Name";
            this._ImportOutlookTasksAtStartupLookUpEdit.IsRequiredField = false;
            this._ImportOutlookTasksAtStartupLookUpEdit.Location = new System.Drawing.Point(169, 33);
            this._ImportOutlookTasksAtStartupLookUpEdit.Name = "_ImportOutlookTasksAtStartupLookUpEdit";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.DisplayMember = "Name";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.NullText = "";
            this._ImportOutlookTasksAtStartupLookUpEdit.Properties.ValueMember = "Id";
            this._ImportOutlookTasksAtStartupLookUpEdit.SelectedIndex = -1;
            this._ImportOutlookTasksAtStartupLookUpEdit.SelectedValue = null;
            this._ImportOutlookTasksAtStartupLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this._ImportOutlookTasksAtStartupLookUpEdit.TabIndex = 1;
            this._ImportOutlookTasksAtStartupLookUpEdit.ValueMember = "Id";
            // 
            // _ImportOutlookTasksAtStartupLabel
            // 
            this._ImportOutlookTasksAtStartupLabel.Location = new System.Drawing.Point(22, 36);
            this._ImportOutlookTasksAtStartupLabel.Name = "_ImportOutlookTasksAtStartupLabel";
            this._ImportOutlookTasksAtStartupLabel.Size = new System.Drawing.Size(119, 13);
            this._ImportOutlookTasksAtStartupLabel.TabIndex = 0;
            this._ImportOutlookTasksAtStartupLabel.Text = "Import tasks at start-up:";
            // 
            // _OutlookImportBehaviourLabel
            // 
            this._OutlookImportBehaviourLabel.Location = new System.Drawing.Point(22, 58);
            this._OutlookImportBehaviourLabel.Name = "_OutlookImportBehaviourLabel";
            this._OutlookImportBehaviourLabel.Size = new System.Drawing.Size(87, 13);
            this._OutlookImportBehaviourLabel.TabIndex = 0;
            this._OutlookImportBehaviourLabel.Text = "Import behaviour:";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageCollection1.Images.SetKeyName(0, "grey_gear_24.png");
            this.imageCollection1.Images.SetKeyName(1, "grey_globe_24.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Orchid;
            this.imageList1.Images.SetKeyName(0, "grey_gear_24.png");
            this.imageList1.Images.SetKeyName(1, "grey_globe_24.png");
            // 
            // _DefaultLookAndFeel
            // 
            this._DefaultLookAndFeel.LookAndFeel.SkinName = "Black";
            // 
            // _SkipWizardCheckEdit
            // 
            this._SkipWizardCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._SkipWizardCheckEdit.Location = new System.Drawing.Point(231, 375);
            this._SkipWizardCheckEdit.Name = "_SkipWizardCheckEdit";
            this._SkipWizardCheckEdit.Properties.Caption = "Skip this wizard (all settings can be set later in the User Settings form).";
            this._SkipWizardCheckEdit.Size = new System.Drawing.Size(363, 19);
            this._SkipWizardCheckEdit.TabIndex = 6;
            // 
            // UserSettingsWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 528);
            this.Controls.Add(this.wizardControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserSettingsWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "User Settings Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.wizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._BackgroundColoursGroupControl)).EndInit();
            this._BackgroundColoursGroupControl.ResumeLayout(false);
            this._BackgroundColoursGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CommonTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._RecurrenceTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CurrentInitiativeTaskTypeBackgroundColorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskTypesGroupControl)).EndInit();
            this._TaskTypesGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.wizardPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDiarySettingsGroupControl)).EndInit();
            this._TaskDiarySettingsGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayGroupControl)).EndInit();
            this._WorkingDayGroupControl.ResumeLayout(false);
            this._WorkingDayGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._StrictClosedListComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GridNewItemRowPositionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableHoursSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._WorkingDayDefaultAvailableMinutesSpinEdit.Properties)).EndInit();
            this.wizardPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsInfoGroupControl)).EndInit();
            this._TaskSettingsInfoGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            this.panelControl10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._TaskSettingsGroupControl)).EndInit();
            this._TaskSettingsGroupControl.ResumeLayout(false);
            this._TaskSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaskDefaultDurationTimeInMinutesSpinEdit.Properties)).EndInit();
            this.wizardPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsInfoGroupControl)).EndInit();
            this._GeneralSettingsInfoGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            this.panelControl12.ResumeLayout(false);
            this.panelControl12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            this.panelControl14.ResumeLayout(false);
            this.panelControl14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GeneralSettingsGroupControl)).EndInit();
            this._GeneralSettingsGroupControl.ResumeLayout(false);
            this._GeneralSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PrintLayoutLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MinimizationBehaviourComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GlobalAppearanceComboBoxEdit.Properties)).EndInit();
            this.wizardPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationInfoGroupControl)).EndInit();
            this._OutlookSynchronisationInfoGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).EndInit();
            this.panelControl13.ResumeLayout(false);
            this.panelControl13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            this.panelControl15.ResumeLayout(false);
            this.panelControl15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            this.panelControl16.ResumeLayout(false);
            this.panelControl16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).EndInit();
            this.panelControl17.ResumeLayout(false);
            this.panelControl17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookSynchronisationGroupControl)).EndInit();
            this._OutlookSynchronisationGroupControl.ResumeLayout(false);
            this._OutlookSynchronisationGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportTimeScaleComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._OutlookImportBehaviourComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ImportOutlookTasksAtStartupLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._SkipWizardCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
