/*
 * Holds the state and controls of a tabbed settings dialog built on DevExpress editors, with tab
 * pages for general, display, synchronisation, message-box and archiving settings. Each tab edits
 * values through colour, spin, look-up, text, radio and check editors. The constructor keeps the
 * owning WorkingDayForm and the palette names, then calls InitializeComponent, Localize and Init
 * in that order, so the controls exist before the later two calls run. Localized text comes from a
 * resource manager keyed on the form's type name. The message-box prompts are held in three
 * fields: a list, a DataTable and a grid column builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid.Rows;
using DallaNex.Client.Common;
using DallaNex.Client.Controls;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Widgets.Dx;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Core.Utils;

namespace DallaNex.Client.Controls.Forms
{
    public partial class UserSettingsForm : XtraForm
    {
        /// <summary>
        /// Created once per form instance from the class's own type name, so the lookup key follows
        /// any rename of the class; readonly, so it cannot be replaced after construction.
        /// </summary>
        private readonly ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof(UserSettingsForm).Name);

        /// <summary>
        /// Assigned only in the constructor, which stores whatever it is passed, null included,
        /// without checking it.
        /// </summary>
        private readonly WorkingDayForm _ParentForm;
        /// <summary>
        /// Holds the caller's array reference rather than a copy, so later changes the caller makes
        /// to its elements are visible through this field.
        /// </summary>
        private readonly string[] _PaletteNames;

        private string _Language;
        private string _DatabasePath;
        private string _CurrentDatabaseWithPath;

        /// <summary>
        /// Unlike _MessageBoxSettings below, this table and the grid builder start as null; the
        /// constructor does not create them.
        /// </summary>
        private DataTable _MessageBoxSettingsDataTable;
        /// <summary>
        /// Starts as an empty ArrayList rather than null, so reading it before it is filled yields
        /// zero items; being non-generic, its items are untyped objects and need casts when read.
        /// </summary>
        private IList _MessageBoxSettings = new ArrayList();
        private GridColumnsBuilder _MessageBoxSettingsGridBuilder;

        /// <summary>
        /// Starts at 0, and the flag below starts at false, until something assigns them; these are
        /// C# field defaults.
        /// </summary>
        private int _NumberOfDaysAfterExecutingArchive;
        private bool _IsDevModeWithConnectionStringDefinedForMultiUsersDevelopment;

        /// <summary>
        /// The delegate is null while nothing is subscribed, so raising the event needs a null
        /// check.
        /// </summary>
        public event EventHandler RaiseUserSettingsSaved;

        private PictureBox pictureBox2;
        private Panel panel1;
        private SimpleButton _ConfirmButton;
        private SimpleButton _CancelButton;
        private GroupControl _BackgroundColoursGroupControl;
        private LabelControl _CommonTaskColorLabel;
        private LabelControl _RepetitiveTaskColorLabel;
        private ColorEdit _CommonTaskTypeBackgroundColorEdit;
        private ColorEdit _RecurrenceTaskTypeBackgroundColorEdit;
        private ColorEdit _CurrentInitiativeTaskTypeBackgroundColorEdit;
        private LabelControl _CurrentInitiativeColorLabel;
        private GroupControl _WorkingDayGroupControl;
        private LabelControl _NewRowPositionLabel;
        private LabelControl _ClosedListBehaviourLabel;
        private NcLookUpEdit _GridNewItemRowPositionComboBoxEdit;
        private NcLookUpEdit _StrictClosedListComboBoxEdit;
        private PictureBox pictureBox3;
        private GroupControl _TaskSettingsGroupControl;
        private LabelControl _DefaultWorkingTimeLabel;
        private LabelControl labelControl7;
        private SpinEdit _WorkingDayDefaultAvailableHoursSpinEdit;
        private SpinEdit _WorkingDayDefaultAvailableMinutesSpinEdit;
        private GroupControl _GeneralSettingsGroupControl;
        private SpinEdit _TaskDefaultDurationTimeInMinutesSpinEdit;
        private LabelControl _DefaultTaskDurationLabel;
        private NcLookUpEdit _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit;
        private LabelControl _DeletingRepetitiveTaskLabel;
        private NcLookUpEdit _OutlookImportBehaviourComboBoxEdit;
        private LabelControl _ImportBehaviourLabel;
        private NcLookUpEdit _MinimizationBehaviourComboBox;
        private LabelControl _MinimizedToSystemTrayLabel;
        private NcLookUpEdit _PrintLayoutLookUpEdit;
        private NcLookUpEdit _ImportOutlookTasksAtStartupLookUpEdit;
        private GroupControl _OutlookSynchronisationGroupControl;
        private LabelControl _DefaultPaperSizeLabel;
        private LabelControl _ImportTasksAtStartupLabel;
        private XtraTabControl _SettingsTabControl;
        private XtraTabPage _GeneralTabPage;
        private XtraTabPage _DisplayTabPage;
        private XtraTabPage _SynchronisationTabPage;
        private GroupControl _DisplayGroupControl;
        private NcLookUpEdit _GlobalAppearanceComboBoxEdit;
        private LabelControl _ThemeLabel;
        private LabelControl _TaskFontLabel;
        private LabelControl _ImportedTaskColorLabel;
        private ColorEdit _ImportedTaskTypeBackgroundColorEdit;
        private NcLookUpEdit _OutlookImportTimeScaleComboBoxEdit;
        private LabelControl _ImportTimeScaleLabel;
        private FontDialog fontDialog1;
        private ButtonEdit _TasksFontComboBoxEdit;
        private NcLookUpEdit _LanguageComboBox;
        private LabelControl _LanguageLabel;
        private LabelControl _TitleLabel;
        private NcLookUpEdit _ActionForUncompletedTasksLookUpEdit;
        private LabelControl _UncompletedTaskActionLabel;
        private SimpleButton _ChangeDbLocationButton;
        private TextEdit _DatabaseLocationTextEdit;
        private LabelControl _DatabaseLocationLabel;
        private XtraTabPage _MessageBoxesTabPage;
        private SimpleButton _UncheckAllButton;
        private SimpleButton _CheckAllButton;
        private GridControl _MessageBoxesGridControl;
        private GridView _MessageBoxesGridView;
        private XtraTabPage _ArchivingTabPage;
        private GroupControl _ArchivingGroupControl;
        private RadioGroup _ArchivingOutputRadioGroup;
        private SpinEdit _ArchiveOlderThanSpinEdit;
        private LabelControl _ArchiveTasksOlderThanLabel;
        private CheckEdit _PromptBeforeExecutingCheckEdit;
        private SpinEdit _PeriodicityAmountSpinEdit;
        private CheckEdit _EnableArchivingCheckEdit;
        private LabelControl _DaysLabel;
        private NcLookUpEdit ArchiveOlderThanTypeLookUpEdit;
        private TextEdit _ArchiveDatabasePathTextEdit;
        private SimpleButton _ArchiveDatabasePathButton;
        private CheckEdit _SpellCheckCheckEdit;
        private LabelControl _ChartThemeLabel;
        private ComboBoxEdit _ChartThemeComboBox;
        private GroupControl _MiscellaneousGroupControl;
        private NcLookUpEdit _WorkCompletionLookUpEdit;
        private LabelControl _WorkCompletionLabel;
        private LabelControl _DefaultBreakLabel;
        private ColorEdit _DefaultBreakColorEdit;
        private LabelControl _MinutesLabel;
        private LabelControl _HoursLabel;
        private GroupControl _AndroidSynchronisationGroupControl;
        private LabelControl _AndroidEmailLabel;
        private LabelControl _AndroidPinLabel;
        private TextEdit _AndroidEmailTextEdit;
        private TextEdit _AndroidPinTextEdit;

        public UserSettingsForm(WorkingDayForm parentForm, string[] paletteNames)
        {
            // Both fields are assigned before InitializeComponent, so they already hold the
            // caller's values when any of the following calls runs.
            _ParentForm = parentForm;
            _PaletteNames = paletteNames;

            // Assigns the control fields declared above; until it returns they are null, so any
            // use of them in Localize or Init depends on this call coming first.
            InitializeComponent();

            Localize();
            Init();
        }
    }
}
