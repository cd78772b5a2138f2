/*
 * Edits the user's stored preferences in a wizard and writes them back. Init reads each setting as
 * a string from _Remote and parses it into its editor: decimals for the durations, ARGB integers
 * for the colours, and enum names for the lookup lists. OnFinishClick reverses this. It reads
 * every editor, turns each lookup Id back into its enum name and saves every value under its key.
 * It then restyles the parent form, when there is one, and closes. Init needs _Remote assigned and
 * every key present before it runs, since each parse throws on a missing or malformed value. The
 * skip check on the welcome page and Cancel both close without saving.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NConstruct.Client.Common.Presentation.Exceptions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Common;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Utils.Enums;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Client.Widgets.Dx;
using DevExpress.XtraScheduler;
using NConstruct.Client.Controls.Dx.Core.Controls;


namespace DallaNex.Client.Controls.Wizards {
    
    public partial class UserSettingsWizard : global::DevExpress.XtraEditors.XtraForm {
        
        /// <summary>
        /// Runs the whole save inside ExceptionEventHandler.RunWithSplash, so an exception from any
        /// conversion or save call goes to that handler rather than out of the click event.
        /// </summary>
        private void OnFinishClick(object sender, CancelEventArgs e) {
            ExceptionEventHandler.RunWithSplash(delegate(object info, System.EventArgs s) {
                        // If validation fails, the delegate returns before anything is saved and
                        // before Close, so the wizard stays open with the user's edits intact.
                        bool valid = ValidateDataInput();
                        if (!valid) {
                            return;
                        }
                        // Combines the hours and minutes spin edits into one total, e.g. 7 hours
                        // and 30 minutes give 7*60+30 = 450 minutes.
                        decimal workingDayDefaultAvailableMinutes = DefaultAvailableMinutes;
                        // The cast needs the editor to hold a boxed decimal, which Init puts
                        // there; any other boxed numeric type would throw InvalidCastException.
                        decimal taskDefaultDurationTimeInMinutes = (decimal) _TaskDefaultDurationTimeInMinutesSpinEdit.EditValue;
                        // Colours are stored as signed ARGB integers, e.g. opaque red
                        // (255,255,0,0) becomes -65536. Init rebuilds them with Color.FromArgb on
                        // the parsed integer.
                        int recurrenceTaskTypeBackgroundColor = ((Color) _RecurrenceTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                        int currentInitiativeTaskTypeBackgroundColor = ((Color) _CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                        int commonTaskTypeBackgroundColor = ((Color) _CommonTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                        // For these lookups EditValue is the Id member chosen in Init, i.e. the
                        // integer value of an enum member, not its display name.
                        object outlookImportBehaviour = _OutlookImportBehaviourComboBoxEdit.EditValue;
                        object minimizationBehaviour = _MinimizationBehaviourComboBox.EditValue;
                        object printLayout = _PrintLayoutLookUpEdit.EditValue;
                        object alwaysImportOutlookTasksAtStartup = _ImportOutlookTasksAtStartupLookUpEdit.EditValue;
                        object strictClosedList = _StrictClosedListComboBoxEdit.EditValue;
                        object gridNewItemRowPosition = _GridNewItemRowPositionComboBoxEdit.EditValue;
                        object globalApperiance = _GlobalAppearanceComboBoxEdit.EditValue;
                        object deleteDeletedRecurrencePatternsTasksInTheFuture = _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.EditValue;
                        object outlookImportTimeScale = _OutlookImportTimeScaleComboBoxEdit.EditValue;

                        // Enum.ToObject turns each numeric Id back into its enum member, and
                        // ToString gives its name. That makes the stored strings names, which is
                        // what Init's Enum.Parse reads. An Id with no defined member would be
                        // written as its digits, which Enum.Parse also accepts.
                        string strictClosedListOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.StrictClosedListOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.StrictClosedListOptions), strictClosedList)).ToString();
                        string gridNewItemRowPositionOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.NewItemRowPositionOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.NewItemRowPositionOptions), gridNewItemRowPosition)).ToString();
                        string globalAppearanceOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.GlobalAppearanceOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.GlobalAppearanceOptions), globalApperiance)).ToString();
                        string deleteDeletedRecurrencePatternsTasksInTheFutureOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), deleteDeletedRecurrencePatternsTasksInTheFuture)).ToString();
                        string outlookImportBehaviourOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.ImportFromOutlookBehaviourOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.ImportFromOutlookBehaviourOptions), outlookImportBehaviour)).ToString();
                        string minimizationOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.MinimizeAppToSystemTrayOptions) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.MinimizeAppToSystemTrayOptions), minimizationBehaviour)).ToString();
                        string printLayoutPaperKindOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.PrinterPaperKind) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.PrinterPaperKind), printLayout)).ToString();
                        string alwaysImportOutlookTasksAtStartupOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.AlwaysImportOutlookTasksAtStartup) Enum.ToObject(typeof(global::DallaNex.Server.Data.Enumerations.DitEnums.AlwaysImportOutlookTasksAtStartup), alwaysImportOutlookTasksAtStartup)).ToString();
                        // Uses SynchronizationScopes, the same enum Init binds to this editor, so
                        // the Id maps back to the member that was listed.
                        string outlookImportTimeScaleOption = ((global::DallaNex.Server.Data.Enumerations.DitEnums.SynchronizationScopes)Enum.ToObject(typeof(DallaNex.Server.Data.Enumerations.DitEnums.SynchronizationScopes), outlookImportTimeScale)).ToString();

                        // Fetches the DitRemote instance before saving; every save below goes
                        // through this reference.
                        _Remote = DitRemote.GetInstance();
                        // Decimals are written with the current culture's ToString and read back
                        // in Init with decimal.Parse under the same culture. A change of culture
                        // between runs could therefore make the stored text unreadable.
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes, workingDayDefaultAvailableMinutes.ToString());
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes, taskDefaultDurationTimeInMinutes.ToString());
                        // The three colours are saved as decimal text of the ARGB integer, e.g.
                        // "-65536", matching Init's Convert.ToInt32.
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.RecurrenceAgrbColour, recurrenceTaskTypeBackgroundColor.ToString());
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour, currentInitiativeTaskTypeBackgroundColor.ToString());
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour, commonTaskTypeBackgroundColor.ToString());
                        // Each enum setting is saved by name under its own key. The keys pair
                        // one-to-one with the reads at the top of Init.
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.StrictClosedList, strictClosedListOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.GridNewItemRowPosition, gridNewItemRowPositionOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.DeleteDeletedRecurrencePatternsTasksInTheFuture, deleteDeletedRecurrencePatternsTasksInTheFutureOption);
                        // The appearance name is saved before the parent's skin is set from
                        // _Remote.GlobalApppearance() below.
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.GlobalAppearance, globalAppearanceOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.ImportFromOutlookBehaviour, outlookImportBehaviourOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.MinimizeAppToSystemTray, minimizationOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.PaperKind, printLayoutPaperKindOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.AlwaysImportOutlookTasksAtStartup, alwaysImportOutlookTasksAtStartupOption);
                        _Remote.SaveUserSetting(DitEnums.UserSettingsKeys.SynchronizationScope, outlookImportTimeScaleOption);

                        // Without a parent form the settings are still saved, but no look-and-feel
                        // change is applied to any window.
                        if (this._ParentForm != null) {
                            // Sets the parent's default skin name first; NcXtraGrid.ClearColors
                            // and RaiseUserSettingsSaved then run in that order, the event
                            // receiving the Finish event's sender and arguments.
                            _ParentForm.DefaultLookAndFeel.LookAndFeel.SkinName = _Remote.GlobalApppearance();
                            NcXtraGrid.ClearColors();
                            if (RaiseUserSettingsSaved != null) RaiseUserSettingsSaved(sender, e);
                        }

                        // Reached only after every setting has been saved without an exception.
                        Close();
                    },
                                                                    null,
                                                                    null);
        }
        
        
        /// <summary>
        /// Fills every editor from the stored settings. Each lookup follows the same steps: mark it
        /// required, set Id as value member and Name as display member, bind a localized list of
        /// the enum's members, then select the stored member. The numeric parses and Enum.Parse
        /// throw if a key holds null, empty or unknown text.
        /// </summary>
        private void Init() {
            _StrictClosedListComboBoxEdit.IsRequiredField = true;
            _StrictClosedListComboBoxEdit.ValueMember = "Id";
            _StrictClosedListComboBoxEdit.DisplayMember = "Name";
            // The property setter splits the stored total into the two spin edits, e.g. 450
            // becomes 7 hours and 30 minutes.
            DefaultAvailableMinutes = decimal.Parse(_Remote.UserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
            _TaskDefaultDurationTimeInMinutesSpinEdit.EditValue = decimal.Parse(_Remote.UserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));
            // Convert.ToInt32 parses the stored ARGB text, which can be negative for opaque
            // colours, before Color.FromArgb rebuilds the colour.
            _RecurrenceTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(System.Convert.ToInt32(_Remote.UserSetting(DitEnums.UserSettingsKeys.RecurrenceAgrbColour)));
            _CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(System.Convert.ToInt32(_Remote.UserSetting(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour)));
            _CommonTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(System.Convert.ToInt32(_Remote.UserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour)));
            // All stored option names are read first; each is parsed against its enum when its
            // editor is filled below.
            string sCLOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.StrictClosedList);
            string gridNewItemOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.GridNewItemRowPosition);
            string deleteDeletedPeriodicTasks = _Remote.UserSetting(DitEnums.UserSettingsKeys.DeleteDeletedRecurrencePatternsTasksInTheFuture);
            string globalApperianceOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.GlobalAppearance);
            string outlookImportBehaviourOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.ImportFromOutlookBehaviour);
            string minimizationOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.MinimizeAppToSystemTray);
            string printLayoutPaperKindOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.PaperKind);
            string alwaysImportOutlookTasksAtStartupOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.AlwaysImportOutlookTasksAtStartup);
            string outlookImportTimeScaleOption = _Remote.UserSetting(DitEnums.UserSettingsKeys.SynchronizationScope);

            // GetEnumObjectList builds the selectable items for StrictClosedListOptions, localized
            // through LocalizationManager's resource manager. That list becomes the editor's data
            // source.
            IList strictClosedListAlternatives = Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.StrictClosedListOptions), LocalizationManager.LocalizationResourceManager);
            _StrictClosedListComboBoxEdit.Properties.DataSource = strictClosedListAlternatives;
            // Enum.Parse turns the stored name into its member, and the int cast gives the Id.
            // CreateEnumObject pairs that Id with the name, and SetNcLookUpEdit selects it within
            // the bound list.
            _StrictClosedListComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int) Enum.Parse(typeof(DitEnums.StrictClosedListOptions), sCLOption), sCLOption), strictClosedListAlternatives);

            // Same set-up for the grid's new-item row position, using NewItemRowPositionOptions
            // for both the list and the stored value.
            _GridNewItemRowPositionComboBoxEdit.IsRequiredField = true;
            _GridNewItemRowPositionComboBoxEdit.ValueMember = "Id";
            _GridNewItemRowPositionComboBoxEdit.DisplayMember = "Name";
            IList gridNewItemPositionAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.NewItemRowPositionOptions), LocalizationManager.LocalizationResourceManager);
            _GridNewItemRowPositionComboBoxEdit.Properties.DataSource = gridNewItemPositionAlternatives;
            _GridNewItemRowPositionComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.NewItemRowPositionOptions), gridNewItemOption), gridNewItemOption), gridNewItemPositionAlternatives);
            // The appearance list uses GlobalAppearanceOptions. OnFinishClick saves the chosen
            // member's name, and the parent skin is then set from _Remote.GlobalApppearance().
            _GlobalAppearanceComboBoxEdit.IsRequiredField = true;
            _GlobalAppearanceComboBoxEdit.ValueMember = "Id";
            _GlobalAppearanceComboBoxEdit.DisplayMember = "Name";
            IList globalAppearanceAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.GlobalAppearanceOptions), LocalizationManager.LocalizationResourceManager);
            _GlobalAppearanceComboBoxEdit.Properties.DataSource = globalAppearanceAlternatives;
            _GlobalAppearanceComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.GlobalAppearanceOptions), globalApperianceOption), globalApperianceOption), globalAppearanceAlternatives);

            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.IsRequiredField = true;
            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.ValueMember = "Id";
            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.DisplayMember = "Name";
            IList deleteDeletedRecurrencePatternsTasksInTheFutureAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), LocalizationManager.LocalizationResourceManager);
            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.Properties.DataSource = deleteDeletedRecurrencePatternsTasksInTheFutureAlternatives;
            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), deleteDeletedPeriodicTasks), deleteDeletedPeriodicTasks), deleteDeletedRecurrencePatternsTasksInTheFutureAlternatives);

            // Outlook import behaviour is bound to ImportFromOutlookBehaviourOptions and saved
            // under the ImportFromOutlookBehaviour key.
            _OutlookImportBehaviourComboBoxEdit.IsRequiredField = true;
            _OutlookImportBehaviourComboBoxEdit.ValueMember = "Id";
            _OutlookImportBehaviourComboBoxEdit.DisplayMember = "Name";
            IList outlookImportBehaviourAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.ImportFromOutlookBehaviourOptions), LocalizationManager.LocalizationResourceManager);
            _OutlookImportBehaviourComboBoxEdit.Properties.DataSource = outlookImportBehaviourAlternatives;
            _OutlookImportBehaviourComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.ImportFromOutlookBehaviourOptions), outlookImportBehaviourOption), outlookImportBehaviourOption), outlookImportBehaviourAlternatives);

            _MinimizationBehaviourComboBox.IsRequiredField = true;
            _MinimizationBehaviourComboBox.ValueMember = "Id";
            _MinimizationBehaviourComboBox.DisplayMember = "Name";
            IList minimizationBehaviourAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.MinimizeAppToSystemTrayOptions), LocalizationManager.LocalizationResourceManager);
            _MinimizationBehaviourComboBox.Properties.DataSource = minimizationBehaviourAlternatives;
            _MinimizationBehaviourComboBox.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.MinimizeAppToSystemTrayOptions), minimizationOption), minimizationOption), minimizationBehaviourAlternatives);

            // Paper size uses the PrinterPaperKind enum, and OnFinishClick converts the selected
            // Id back with that same enum.
            _PrintLayoutLookUpEdit.IsRequiredField = true;
            _PrintLayoutLookUpEdit.ValueMember = "Id";
            _PrintLayoutLookUpEdit.DisplayMember = "Name";
            IList printPagePrintLayoutAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.PrinterPaperKind), LocalizationManager.LocalizationResourceManager);
            _PrintLayoutLookUpEdit.Properties.DataSource = printPagePrintLayoutAlternatives;
            _PrintLayoutLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.PrinterPaperKind), printLayoutPaperKindOption), printLayoutPaperKindOption), printPagePrintLayoutAlternatives);

            _ImportOutlookTasksAtStartupLookUpEdit.IsRequiredField = true;
            _ImportOutlookTasksAtStartupLookUpEdit.ValueMember = "Id";
            _ImportOutlookTasksAtStartupLookUpEdit.DisplayMember = "Name";
            IList outlookImportTasksAtStartupAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.AlwaysImportOutlookTasksAtStartup), LocalizationManager.LocalizationResourceManager);
            _ImportOutlookTasksAtStartupLookUpEdit.Properties.DataSource = outlookImportTasksAtStartupAlternatives;
            _ImportOutlookTasksAtStartupLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.AlwaysImportOutlookTasksAtStartup), alwaysImportOutlookTasksAtStartupOption), alwaysImportOutlookTasksAtStartupOption), outlookImportTasksAtStartupAlternatives);

            NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.SynchronizationLevels), LocalizationManager.LocalizationResourceManager);


            // The Outlook import time scale is bound to SynchronizationScopes and stored under
            // SynchronizationScope.
            _OutlookImportTimeScaleComboBoxEdit.IsRequiredField = true;
            _OutlookImportTimeScaleComboBoxEdit.ValueMember = "Id";
            _OutlookImportTimeScaleComboBoxEdit.DisplayMember = "Name";
            IList outlookImportsyncScopeAlternatives = NConstruct.Client.Common.Remote.GetInstance().GetEnumObjectList(typeof(DallaNex.Server.Data.Enumerations.DitEnums.SynchronizationScopes), LocalizationManager.LocalizationResourceManager);
            _OutlookImportTimeScaleComboBoxEdit.Properties.DataSource = outlookImportsyncScopeAlternatives;
            // An unknown stored name makes Enum.Parse throw here, so this editor is left without a
            // selection or data binding completed.
            _OutlookImportTimeScaleComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DallaNex.Server.Data.Enumerations.DitEnums.SynchronizationScopes), outlookImportTimeScaleOption), outlookImportTimeScaleOption), outlookImportsyncScopeAlternatives);
        }

        /// <summary>
        /// Working-day length in minutes, held across two spin edits, one for hours and one for
        /// minutes.
        /// </summary>
        public decimal DefaultAvailableMinutes {
            get {
                // Both editors are unboxed as decimal before the total is computed.
                decimal defaultAvailableHours = (decimal) _WorkingDayDefaultAvailableHoursSpinEdit.EditValue;
                decimal defaultAvailableMinutes = (decimal) _WorkingDayDefaultAvailableMinutesSpinEdit.EditValue;
                // Returns hours*60 + minutes, e.g. 8 and 15 give 495.
                return (defaultAvailableHours*60) + defaultAvailableMinutes;                
            }
            set {
                // Integer division by truncation, e.g. 495/60 = 8.25 becomes 8 hours.
                _WorkingDayDefaultAvailableHoursSpinEdit.EditValue = (int)(value / 60);
                // The remainder gives the minutes, e.g. 495 % 60 = 15.
                _WorkingDayDefaultAvailableMinutesSpinEdit.EditValue = (int)(value % 60);                
            }
        }

        /// <summary>
        /// Passes the page-change event to OnSelectedPageChangingHandler through
        /// ExceptionEventHandler.Run, so exceptions from the handler go to that wrapper.
        /// </summary>
        private void OnSelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e) {
            ExceptionEventHandler.Run(OnSelectedPageChangingHandler, sender, e);
        }
        
        /// <summary>
        /// Runs only when the wizard is leaving the welcome page. If the skip box is checked, the
        /// form closes before any later page is shown and nothing is saved.
        /// </summary>
        private void OnSelectedPageChangingHandler(object sender, System.EventArgs e) {
            if (((DevExpress.XtraWizard.WizardPageChangedEventArgs) e).PrevPage == welcomeWizardPage1) {
                //Close if user chose to skip the wizard
                if (_SkipWizardCheckEdit.Checked) {
                    Close();
                }                
            }
        }
        
        private void OnNextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e) {

        }
        
        /// <summary>
        /// Closes without saving; settings already stored stay as they were, and the parent form is
        /// not restyled.
        /// </summary>
        private void OnCancelClick(object sender, CancelEventArgs e) {
            Close();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Owned components are disposed only on an explicit dispose. The base form's Dispose
            // is always called, for finalization too.
            if( disposing ){
                if((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
