/*
 * The settings wizard's construction and state: the constructor, the designer's control fields,
 * the remote the settings are read from and saved to, the parent window restyled after a save
 * (null when the wizard runs before the main window exists, on first run), the event raised once
 * the settings are saved, and the check of the required editors that runs before a save.
 */
using System;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Widgets.Dx;

namespace DallaNex.Client.Controls.Wizards {

    public partial class UserSettingsWizard {

        #region Fields

        /// <summary>
        /// The main window, or null; only a main window is restyled after the save.
        /// </summary>
        private readonly WorkingDayForm _ParentForm;
        /// <summary>
        /// Not readonly, unlike _ParentForm; the constructor sets it from DitRemote.GetInstance(),
        /// so the wizard uses the object that call returns rather than one passed in by the caller.
        /// </summary>
        private IDitRemote _Remote;

        /// <summary>
        /// Raised after the settings are saved, when the wizard has a parent window, so that the
        /// parent reloads its data with the new settings.
        /// </summary>
        public event EventHandler RaiseUserSettingsSaved;

        /// <summary>
        /// Designer container for the wizard's non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Root DevExpress wizard control; alongside it the fields declare one WelcomeWizardPage,
        /// five WizardPage instances and one CompletionWizardPage.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DevExpress.XtraEditors.LabelControl _InitialMarkQuoteLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        /// <summary>
        /// Not among the four groups that ValidateDataInput enumerates, so an empty editor inside
        /// it does not make the check fail.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _BackgroundColoursGroupControl;
        private DevExpress.XtraEditors.LabelControl _CommonTaskLabel;
        private DevExpress.XtraEditors.LabelControl _RepetitiveTaskLabel;
        /// <summary>
        /// Three ColorEdit fields, one per task type named by the labels above: common, recurrence
        /// and current initiative.
        /// </summary>
        private DevExpress.XtraEditors.ColorEdit _CommonTaskTypeBackgroundColorEdit;
        private DevExpress.XtraEditors.ColorEdit _RecurrenceTaskTypeBackgroundColorEdit;
        private DevExpress.XtraEditors.ColorEdit _CurrentInitiativeTaskTypeBackgroundColorEdit;
        private DevExpress.XtraEditors.LabelControl _CurrentInitiativeLabel;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label _CommonTaskRowLabel;
        private System.Windows.Forms.Label _RepetitiveTaskRowLabel;
        private System.Windows.Forms.Label _RepetitiveTaskIconLabel;
        private System.Windows.Forms.Label _CurrentInitiativeRowLabel;
        private System.Windows.Forms.Label _CurrentInitiativeIconLabel;
        /// <summary>
        /// Like _BackgroundColoursGroupControl, this group is left out of ValidateDataInput.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _TaskTypesGroupControl;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl _RepetitiveTaskDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _RepetitiveTaskTitleLabel;
        private DevExpress.XtraEditors.LabelControl _RepetitiveTaskQuoteLabel;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl _CurrentInitiativeDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _CurrentInitiativeTitleLabel;
        private DevExpress.XtraEditors.LabelControl _CurrentInitiativeQuoteLabel;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.Label _NewRowAtTheBottomLabel;
        private System.Windows.Forms.Label _UnplannedTasksLabel;
        private System.Windows.Forms.Label _ClosedListLabel;
        private System.Windows.Forms.Label _NewRowOnTheTopLabel;
        private System.Windows.Forms.Label _WorkingTimePanelLabel;
        /// <summary>
        /// Also outside the four groups checked before a save.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _TaskDiarySettingsGroupControl;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl _CompletingDaysWorkDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _CompletingDaysWorkTitleLabel;
        private DevExpress.XtraEditors.LabelControl _CompletingDaysWorkQuoteLabel;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl _ClosedListDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _ClosedListTitleLabel;
        private DevExpress.XtraEditors.LabelControl _ClosedListQuoteLabel;
        /// <summary>
        /// First of the four groups that ValidateDataInput checks; it is checked on every call, and
        /// a failure here means none of the other three is enumerated.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _WorkingDayGroupControl;
        /// <summary>
        /// These fields are NcLookUpEdit lookup editors from the NConstruct widget library, even
        /// where the field name ends in ComboBoxEdit.
        /// </summary>
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _StrictClosedListComboBoxEdit;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _GridNewItemRowPositionComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// The default working time is entered as two SpinEdits, with hours here and minutes in the
        /// next field; code reading the setting needs both.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _WorkingDayDefaultAvailableHoursSpinEdit;
        private DevExpress.XtraEditors.SpinEdit _WorkingDayDefaultAvailableMinutesSpinEdit;
        private DevExpress.XtraEditors.LabelControl _DefaultWorkingTimeLabel;
        private DevExpress.XtraEditors.LabelControl _NewRowPositionLabel;
        private DevExpress.XtraEditors.LabelControl _ClosedListBehaviourLabel;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        /// <summary>
        /// The Info groups are not passed to ValidateDataInput; on this page only
        /// _TaskSettingsGroupControl is.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _TaskSettingsInfoGroupControl;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.LabelControl _DeletingRepetitiveTasksDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _DeletingRepetitiveTasksTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl _DefaultTaskDurationDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _DefaultTaskDurationTitleLabel;
        private DevExpress.XtraEditors.LabelControl _DefaultTaskDurationQuoteLabel;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.Label _EditingRepetitiveTaskLabel;
        private System.Windows.Forms.Label _DefaultTaskDurationInNewRowLabel;
        /// <summary>
        /// Second group checked; it is enumerated only when _WorkingDayGroupControl passes.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _TaskSettingsGroupControl;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl _DeletingRepetitiveTasksLabel;
        private DevExpress.XtraEditors.SpinEdit _TaskDefaultDurationTimeInMinutesSpinEdit;
        private DevExpress.XtraEditors.LabelControl _DefaultTaskDurationLabel;
        private DevExpress.XtraWizard.WizardPage wizardPage4;
        private DevExpress.XtraEditors.GroupControl _GeneralSettingsInfoGroupControl;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private DevExpress.XtraEditors.LabelControl _MininizedToSystemTrayDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _MininizedToSystemTrayTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.LabelControl _ThemesDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _ThemesTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private DevExpress.XtraEditors.LabelControl _DefaultPaperSizeDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _DefaultPaperSizeTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        /// <summary>
        /// Third group checked; it is reached only when the first two pass.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _GeneralSettingsGroupControl;
        private DevExpress.XtraEditors.LabelControl _DefaultPaperSizeLabel;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _PrintLayoutLookUpEdit;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _MinimizationBehaviourComboBox;
        private DevExpress.XtraEditors.LabelControl _MininizedToSystemTrayLabel;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _GlobalAppearanceComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl _ThemesLabel;
        private DevExpress.XtraWizard.WizardPage wizardPage5;
        private DevExpress.XtraEditors.GroupControl _OutlookSynchronisationInfoGroupControl;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraEditors.LabelControl _ImportTimeScaleDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _ImportTimeScaleTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl15;
        private DevExpress.XtraEditors.LabelControl _ImportOutlookTasksAtStartupDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _ImportOutlookTasksAtStartupTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private DevExpress.XtraEditors.LabelControl _OutlookImportBehaviourDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl _OutlookImportBehaviourTitleLabel;
        private DevExpress.XtraEditors.PanelControl panelControl17;
        private System.Windows.Forms.Label _ImportFromOutlookLabel;
        /// <summary>
        /// Last group checked, reached only when the other three pass, so its result alone decides
        /// what ValidateDataInput returns.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl _OutlookSynchronisationGroupControl;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _OutlookImportTimeScaleComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl _ImportTimeScaleLabel;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _OutlookImportBehaviourComboBoxEdit;
        private NConstruct.Client.Widgets.Dx.NcLookUpEdit _ImportOutlookTasksAtStartupLookUpEdit;
        private DevExpress.XtraEditors.LabelControl _ImportOutlookTasksAtStartupLabel;
        private DevExpress.XtraEditors.LabelControl _OutlookImportBehaviourLabel;
        /// <summary>
        /// Two image stores of different types: a DevExpress ImageCollection and a WinForms
        /// ImageList.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// A DevExpress DefaultLookAndFeel component; DevExpress controls that use the default look
        /// and feel follow the skin set on it.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel _DefaultLookAndFeel;
        /// <summary>
        /// The only CheckEdit among the wizard's fields.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit _SkipWizardCheckEdit;

        #endregion

        /// <summary>
        /// Builds the pages and fills the editors from the stored settings.
        /// </summary>
        public UserSettingsWizard(WorkingDayForm parentForm) {
            // Readonly, so this is the only place it is set; it keeps whatever the caller passed,
            // null included.
            _ParentForm = parentForm;
            // Set before InitializeComponent and Init, so _Remote is already available when Init
            // fills the editors from the stored settings.
            _Remote = DitRemote.GetInstance();
            // Creates the designer's controls; until it runs every control field is still null, so
            // it must come before Init.
            InitializeComponent();
            // Fills the editors; running it before InitializeComponent would find the editor
            // fields still null.
            Init();
        }

        /// <summary>
        /// Returns false at the first page group with an empty required editor, so the later
        /// groups are checked only once the earlier ones pass.
        /// </summary>
        public bool ValidateDataInput() {
            // Each group's Controls collection hands out a new enumerator, and && short-circuits.
            // For example, with an empty required editor in _GeneralSettingsGroupControl, the
            // first two groups are enumerated and pass, the third returns false, and
            // _OutlookSynchronisationGroupControl is never enumerated. True comes back only when
            // all four return true.
            return ValidatorUtils.ValidateInput(_WorkingDayGroupControl.Controls.GetEnumerator())
                   && ValidatorUtils.ValidateInput(_TaskSettingsGroupControl.Controls.GetEnumerator())
                   && ValidatorUtils.ValidateInput(_GeneralSettingsGroupControl.Controls.GetEnumerator())
                   && ValidatorUtils.ValidateInput(_OutlookSynchronisationGroupControl.Controls.GetEnumerator());
        }
    }
}
