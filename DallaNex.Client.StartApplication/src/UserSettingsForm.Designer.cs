namespace DallaNex.Client.StartApplication.LocalResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UserSettingsForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserSettingsForm() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DallaNex.Client.StartApplication.LocalResources.UserSettingsForm", typeof(UserSettingsForm).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _ActionForUncompletedTasksLookUpEdit_SuperTip {
            get {
                return ResourceManager.GetString("_ActionForUncompletedTasksLookUpEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _ActionForUncompletedTasksLookUpEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_ActionForUncompletedTasksLookUpEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _AndroidEmailLabel {
            get {
                return ResourceManager.GetString("_AndroidEmailLabel", resourceCulture);
            }
        }
        
        internal static string _AndroidPinLabel {
            get {
                return ResourceManager.GetString("_AndroidPinLabel", resourceCulture);
            }
        }
        
        internal static string _AndroidSynchronisationGroupControl {
            get {
                return ResourceManager.GetString("_AndroidSynchronisationGroupControl", resourceCulture);
            }
        }
        
        internal static string _ArchiveDatabasePathButton {
            get {
                return ResourceManager.GetString("_ArchiveDatabasePathButton", resourceCulture);
            }
        }
        
        internal static string _ArchiveTasksOlderThanLabel {
            get {
                return ResourceManager.GetString("_ArchiveTasksOlderThanLabel", resourceCulture);
            }
        }
        
        internal static string _ArchivingGroupControl {
            get {
                return ResourceManager.GetString("_ArchivingGroupControl", resourceCulture);
            }
        }
        
        internal static string _ArchivingOutputRadioGroup_Properties_Items0 {
            get {
                return ResourceManager.GetString("_ArchivingOutputRadioGroup.Properties.Items0", resourceCulture);
            }
        }
        
        internal static string _ArchivingOutputRadioGroup_Properties_Items1 {
            get {
                return ResourceManager.GetString("_ArchivingOutputRadioGroup.Properties.Items1", resourceCulture);
            }
        }
        
        internal static string _ArchivingTabPage {
            get {
                return ResourceManager.GetString("_ArchivingTabPage", resourceCulture);
            }
        }
        
        internal static string _BackgroundColoursGroupControl {
            get {
                return ResourceManager.GetString("_BackgroundColoursGroupControl", resourceCulture);
            }
        }
        
        internal static string _ChangeDbLocationButton {
            get {
                return ResourceManager.GetString("_ChangeDbLocationButton", resourceCulture);
            }
        }
        
        internal static string _ChartThemeLabel {
            get {
                return ResourceManager.GetString("_ChartThemeLabel", resourceCulture);
            }
        }
        
        internal static string _CheckAllButton {
            get {
                return ResourceManager.GetString("_CheckAllButton", resourceCulture);
            }
        }
        
        internal static string _ClosedListBehaviourLabel {
            get {
                return ResourceManager.GetString("_ClosedListBehaviourLabel", resourceCulture);
            }
        }
        
        internal static string _CommonTaskColorLabel {
            get {
                return ResourceManager.GetString("_CommonTaskColorLabel", resourceCulture);
            }
        }
        
        internal static string _CommonTaskTypeBackgroundColorEdit_SuperTip {
            get {
                return ResourceManager.GetString("_CommonTaskTypeBackgroundColorEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _CommonTaskTypeBackgroundColorEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_CommonTaskTypeBackgroundColorEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _CurrentInitiativeColorLabel {
            get {
                return ResourceManager.GetString("_CurrentInitiativeColorLabel", resourceCulture);
            }
        }
        
        internal static string _CurrentInitiativeTaskTypeBackgroundColorEdit_SuperTip {
            get {
                return ResourceManager.GetString("_CurrentInitiativeTaskTypeBackgroundColorEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _CurrentInitiativeTaskTypeBackgroundColorEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_CurrentInitiativeTaskTypeBackgroundColorEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _DatabaseLocationLabel {
            get {
                return ResourceManager.GetString("_DatabaseLocationLabel", resourceCulture);
            }
        }
        
        internal static string _DaysLabel {
            get {
                return ResourceManager.GetString("_DaysLabel", resourceCulture);
            }
        }
        
        internal static string _DefaultBreakColorEdit_SuperTip {
            get {
                return ResourceManager.GetString("_DefaultBreakColorEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _DefaultBreakColorEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_DefaultBreakColorEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _DefaultBreakLabel {
            get {
                return ResourceManager.GetString("_DefaultBreakLabel", resourceCulture);
            }
        }
        
        internal static string _DefaultPaperSizeLabel {
            get {
                return ResourceManager.GetString("_DefaultPaperSizeLabel", resourceCulture);
            }
        }
        
        internal static string _DefaultTaskDurationLabel {
            get {
                return ResourceManager.GetString("_DefaultTaskDurationLabel", resourceCulture);
            }
        }
        
        internal static string _DefaultWorkingTimeLabel {
            get {
                return ResourceManager.GetString("_DefaultWorkingTimeLabel", resourceCulture);
            }
        }
        
        internal static string _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _DeletingRepetitiveTaskLabel {
            get {
                return ResourceManager.GetString("_DeletingRepetitiveTaskLabel", resourceCulture);
            }
        }
        
        internal static string _DisplayGroupControl {
            get {
                return ResourceManager.GetString("_DisplayGroupControl", resourceCulture);
            }
        }
        
        internal static string _DisplayTabPage {
            get {
                return ResourceManager.GetString("_DisplayTabPage", resourceCulture);
            }
        }
        
        internal static string _EnableArchivingCheckEdit {
            get {
                return ResourceManager.GetString("_EnableArchivingCheckEdit", resourceCulture);
            }
        }
        
        internal static string _GeneralSettingsGroupControl {
            get {
                return ResourceManager.GetString("_GeneralSettingsGroupControl", resourceCulture);
            }
        }
        
        internal static string _GeneralTabPage {
            get {
                return ResourceManager.GetString("_GeneralTabPage", resourceCulture);
            }
        }
        
        internal static string _GlobalAppearanceComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_GlobalAppearanceComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _GlobalAppearanceComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_GlobalAppearanceComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _GridNewItemRowPositionComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_GridNewItemRowPositionComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _GridNewItemRowPositionComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_GridNewItemRowPositionComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _HoursLabel {
            get {
                return ResourceManager.GetString("_HoursLabel", resourceCulture);
            }
        }
        
        internal static string _ImportBehaviourLabel {
            get {
                return ResourceManager.GetString("_ImportBehaviourLabel", resourceCulture);
            }
        }
        
        internal static string _ImportedTaskColorLabel {
            get {
                return ResourceManager.GetString("_ImportedTaskColorLabel", resourceCulture);
            }
        }
        
        internal static string _ImportedTaskTypeBackgroundColorEdit_SuperTip {
            get {
                return ResourceManager.GetString("_ImportedTaskTypeBackgroundColorEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _ImportedTaskTypeBackgroundColorEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_ImportedTaskTypeBackgroundColorEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _ImportOutlookTasksAtStartupLookUpEdit_SuperTip {
            get {
                return ResourceManager.GetString("_ImportOutlookTasksAtStartupLookUpEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _ImportOutlookTasksAtStartupLookUpEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_ImportOutlookTasksAtStartupLookUpEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _ImportTasksAtStartupLabel {
            get {
                return ResourceManager.GetString("_ImportTasksAtStartupLabel", resourceCulture);
            }
        }
        
        internal static string _ImportTimeScaleLabel {
            get {
                return ResourceManager.GetString("_ImportTimeScaleLabel", resourceCulture);
            }
        }
        
        internal static string _LanguageComboBox_SuperTip {
            get {
                return ResourceManager.GetString("_LanguageComboBox_SuperTip", resourceCulture);
            }
        }
        
        internal static string _LanguageComboBox_SuperTip_Title {
            get {
                return ResourceManager.GetString("_LanguageComboBox_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _LanguageLabel {
            get {
                return ResourceManager.GetString("_LanguageLabel", resourceCulture);
            }
        }
        
        internal static string _MessageBoxesTabPage {
            get {
                return ResourceManager.GetString("_MessageBoxesTabPage", resourceCulture);
            }
        }
        
        internal static string _MinimizationBehaviourComboBox_SuperTip {
            get {
                return ResourceManager.GetString("_MinimizationBehaviourComboBox_SuperTip", resourceCulture);
            }
        }
        
        internal static string _MinimizationBehaviourComboBox_SuperTip_Title {
            get {
                return ResourceManager.GetString("_MinimizationBehaviourComboBox_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _MinimizedToSystemTrayLabel {
            get {
                return ResourceManager.GetString("_MinimizedToSystemTrayLabel", resourceCulture);
            }
        }
        
        internal static string _MinutesLabel {
            get {
                return ResourceManager.GetString("_MinutesLabel", resourceCulture);
            }
        }
        
        internal static string _MiscellaneousGroupControl {
            get {
                return ResourceManager.GetString("_MiscellaneousGroupControl", resourceCulture);
            }
        }
        
        internal static string _NewRowPositionLabel {
            get {
                return ResourceManager.GetString("_NewRowPositionLabel", resourceCulture);
            }
        }
        
        internal static string _OutlookImportBehaviourComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_OutlookImportBehaviourComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _OutlookImportBehaviourComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_OutlookImportBehaviourComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _OutlookImportTimeScaleComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_OutlookImportTimeScaleComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _OutlookImportTimeScaleComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_OutlookImportTimeScaleComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _OutlookSynchronisationGroupControl {
            get {
                return ResourceManager.GetString("_OutlookSynchronisationGroupControl", resourceCulture);
            }
        }
        
        internal static string _PrintLayoutLookUpEdit_SuperTip {
            get {
                return ResourceManager.GetString("_PrintLayoutLookUpEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _PrintLayoutLookUpEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_PrintLayoutLookUpEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _PromptBeforeExecutingCheckEdit {
            get {
                return ResourceManager.GetString("_PromptBeforeExecutingCheckEdit", resourceCulture);
            }
        }
        
        internal static string _RecurrenceTaskTypeBackgroundColorEdit_SuperTip {
            get {
                return ResourceManager.GetString("_RecurrenceTaskTypeBackgroundColorEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _RecurrenceTaskTypeBackgroundColorEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_RecurrenceTaskTypeBackgroundColorEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _RepetitiveTaskColorLabel {
            get {
                return ResourceManager.GetString("_RepetitiveTaskColorLabel", resourceCulture);
            }
        }
        
        internal static string _SpellCheckCheckEdit {
            get {
                return ResourceManager.GetString("_SpellCheckCheckEdit", resourceCulture);
            }
        }
        
        internal static string _StrictClosedListComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_StrictClosedListComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _StrictClosedListComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_StrictClosedListComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _SynchronisationTabPage {
            get {
                return ResourceManager.GetString("_SynchronisationTabPage", resourceCulture);
            }
        }
        
        internal static string _TaskDefaultDurationTimeInMinutesSpinEdit_SuperTip {
            get {
                return ResourceManager.GetString("_TaskDefaultDurationTimeInMinutesSpinEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _TaskDefaultDurationTimeInMinutesSpinEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_TaskDefaultDurationTimeInMinutesSpinEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _TaskFontLabel {
            get {
                return ResourceManager.GetString("_TaskFontLabel", resourceCulture);
            }
        }
        
        internal static string _TaskSettingsGroupControl {
            get {
                return ResourceManager.GetString("_TaskSettingsGroupControl", resourceCulture);
            }
        }
        
        internal static string _TasksFontComboBoxEdit_SuperTip {
            get {
                return ResourceManager.GetString("_TasksFontComboBoxEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _TasksFontComboBoxEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_TasksFontComboBoxEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _ThemeLabel {
            get {
                return ResourceManager.GetString("_ThemeLabel", resourceCulture);
            }
        }
        
        internal static string _TitleLabel {
            get {
                return ResourceManager.GetString("_TitleLabel", resourceCulture);
            }
        }
        
        internal static string _UncheckAllButton {
            get {
                return ResourceManager.GetString("_UncheckAllButton", resourceCulture);
            }
        }
        
        internal static string _UncompletedTaskActionLabel {
            get {
                return ResourceManager.GetString("_UncompletedTaskActionLabel", resourceCulture);
            }
        }
        
        internal static string _WorkCompletionLabel {
            get {
                return ResourceManager.GetString("_WorkCompletionLabel", resourceCulture);
            }
        }
        
        internal static string _WorkCompletionLookUpEdit_SuperTip {
            get {
                return ResourceManager.GetString("_WorkCompletionLookUpEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _WorkCompletionLookUpEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_WorkCompletionLookUpEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _WorkingDayDefaultAvailableHoursSpinEdit_SuperTip {
            get {
                return ResourceManager.GetString("_WorkingDayDefaultAvailableHoursSpinEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _WorkingDayDefaultAvailableHoursSpinEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_WorkingDayDefaultAvailableHoursSpinEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _WorkingDayDefaultAvailableMinutesSpinEdit_SuperTip {
            get {
                return ResourceManager.GetString("_WorkingDayDefaultAvailableMinutesSpinEdit_SuperTip", resourceCulture);
            }
        }
        
        internal static string _WorkingDayDefaultAvailableMinutesSpinEdit_SuperTip_Title {
            get {
                return ResourceManager.GetString("_WorkingDayDefaultAvailableMinutesSpinEdit_SuperTip_Title", resourceCulture);
            }
        }
        
        internal static string _WorkingDayGroupControl {
            get {
                return ResourceManager.GetString("_WorkingDayGroupControl", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
    }
}
