/*
 * Fills the settings form with the user's saved preferences. Init reads the archive settings and a
 * series of user-setting strings from the remote instance and turns each one into a control value.
 * Enum-backed strings are parsed into enum objects and bound together with their localized option
 * lists. Init then hands the message-box flag to SetMessageBoxSettings, which builds a data table
 * and binds it through InitGrid. Last, ParseDatabasePath reads the NHibernate connection string to
 * work out the database folder and file. Init depends on these calls happening in order, because
 * later steps read the fields that earlier steps fill.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Utils.Enums;
using NConstruct.Client.Controls.Core.TableControl.Utils;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Widgets.Dx;
using NConstruct.Server.Common.Core;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;
using NHibernate.Cfg.ConfigurationSchema;

using DallaNex.Client.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;

#endregion

namespace DallaNex.Client.Controls.Forms {
    public partial class UserSettingsForm {
        /// <summary>
        /// Runs straight through with no recovery. A stored value that does not fit its target type
        /// makes decimal.Parse, Enum.Parse or Convert throw, and that exception leaves the
        /// remaining controls unset.
        /// </summary>
        private void Init() {
            IDitRemote remote = DitRemote.GetInstance();

            ArchiveSettings archiveSettings = remote.GetArchiveSettings();

            ArchiveOlderThanTypeLookUpEdit.DataSource = Remote.GetInstance().GetEnumObjectList(typeof(DitEnums.Period), LocalizationManager.LocalizationResourceManager);
            // The lookup gets a single column bound to the display member, with an empty caption
            // and a width of 0.
            ArchiveOlderThanTypeLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(ArchiveOlderThanTypeLookUpEdit.DisplayMember, "", 0));

            // This is a pair: Item1 is the amount, shown in the spin edit further down, and Item2
            // is the period unit.
            var taskCount = archiveSettings.ArchiveTasksOlderThanPeriod;

            string period = taskCount.Item2.ToString();

            // The period is turned into text and parsed back as DitEnums.Period, so it must be a
            // member name or a numeric string. The resulting enum object's Id is what selects the
            // matching row in the lookup.
            var obj = EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.Period), period), period);

            ArchiveOlderThanTypeLookUpEdit.SelectedValue = obj.Id;

            var days = archiveSettings.NumberOfDaysAfterExecutingArchive;
            // Archiving shows as enabled only when the day count is above zero. With 0, the box is
            // cleared but the spin edit and the field still hold 0.
            _EnableArchivingCheckEdit.Checked = days.Item2 > 0;
            _PeriodicityAmountSpinEdit.EditValue = days.Item2;
            _NumberOfDaysAfterExecutingArchive = days.Item2;

            _PromptBeforeExecutingCheckEdit.Checked = archiveSettings.PromptBeforeExecutingArchive;
            _ArchiveOlderThanSpinEdit.EditValue = taskCount.Item1;

            var archiveLocation = archiveSettings.MoveOldTasksToArhiveLocation;
            _ArchiveDatabasePathTextEdit.Text = archiveLocation;
            _ArchivingOutputRadioGroup.EditValue = archiveSettings.PermanentlyDeleteOldTasks ? "Delete" : "Move";

            // The palette names have to be in the list before the stored theme is assigned, so
            // that the value matches an existing item.
            _ChartThemeComboBox.Properties.Items.AddRange(_PaletteNames);

            string theme = remote.UserSetting(DitEnums.UserSettingsKeys.ChartColorTheme);
            // A stored "-1" is replaced by "Urban" before the value is selected.
            if (theme.Equals("-1")) { 
                theme = "Urban";
            }

            _ChartThemeComboBox.EditValue = theme;

            // decimal.Parse uses the current culture and throws on a null or malformed string.
            // This value goes to a property, not to a control.
            DefaultAvailableMinutes = decimal.Parse(remote.UserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
            _TaskDefaultDurationTimeInMinutesSpinEdit.EditValue = decimal.Parse(remote.UserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));
            // Colours are stored as signed ARGB integers. For example, "-16777216" is 0xFF000000,
            // which is opaque black. Convert.ToInt32 on a null string gives 0, which is fully
            // transparent black.
            _RecurrenceTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(Convert.ToInt32(remote.UserSetting(DitEnums.UserSettingsKeys.RecurrenceAgrbColour)));
            _CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(Convert.ToInt32(remote.UserSetting(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour)));
            _CommonTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(Convert.ToInt32(remote.UserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour)));
            _ImportedTaskTypeBackgroundColorEdit.EditValue = Color.FromArgb(Convert.ToInt32(remote.UserSetting(DitEnums.UserSettingsKeys.ImportedTaskTypeArgbColour)));
            _DefaultBreakColorEdit.EditValue = Color.FromArgb(Convert.ToInt32(remote.UserSetting(DitEnums.UserSettingsKeys.BreakTaskAgrbColour)));

            // These are kept as raw strings, and each one is converted further down next to the
            // control it fills.
            string strictClosedList = remote.UserSetting(DitEnums.UserSettingsKeys.StrictClosedList);
            string gridNewItemRowPosition = remote.UserSetting(DitEnums.UserSettingsKeys.GridNewItemRowPosition);
            string globalAppearance = remote.UserSetting(DitEnums.UserSettingsKeys.GlobalAppearance);
            string deleteDeletedRecurrencePatternsTasksInTheFuture = remote.UserSetting(DitEnums.UserSettingsKeys.DeleteDeletedRecurrencePatternsTasksInTheFuture);
            string outlookImportBehaviour = remote.UserSetting(DitEnums.UserSettingsKeys.ImportFromOutlookBehaviour);
            string minimizationBehaviour = remote.UserSetting(DitEnums.UserSettingsKeys.MinimizeAppToSystemTray);
            string printLayout = remote.UserSetting(DitEnums.UserSettingsKeys.PaperKind);
            string importOutlookTasksAtStartup = remote.UserSetting(DitEnums.UserSettingsKeys.AlwaysImportOutlookTasksAtStartup);
            string outlookImportTimeScale = remote.UserSetting(DitEnums.UserSettingsKeys.SynchronizationScope);
            string tasksFont = remote.UserSetting(DitEnums.UserSettingsKeys.TaskFont);
            string uncompletedTasksAction = remote.UserSetting(DitEnums.UserSettingsKeys.ActionForUncompletedTasks);
            string showClosedListOptionMessageBox = remote.UserSetting(DitEnums.UserSettingsKeys.ShowClosedListOptionMessageBox);
            string androidEmail = remote.UserSetting(DitEnums.UserSettingsKeys.EmailAddress);
            string androidPin = remote.UserSetting(DitEnums.UserSettingsKeys.AndroidPinCode);


            // The language is stored in a field rather than a local variable, so it stays on the
            // form after Init returns.
            _Language = remote.UserSetting(DitEnums.UserSettingsKeys.Language);

            var converter = TypeDescriptor.GetConverter(typeof(Font));
            // The converter parses text such as "Segoe UI, 9pt". If the result is not a Font, the
            // "as" cast yields null. The combo box shows the raw string either way.
            var defaultFont = converter.ConvertFromString(tasksFont) as Font; 
            fontDialog1.Font = defaultFont;
            _TasksFontComboBoxEdit.Text = tasksFont;

            var strictClosedListOptions = remote.GetEnumObjectListFor(typeof(DitEnums.StrictClosedListOptions));
            var currentStrictClosedListOptionObj = EnumManager.CreateEnumObjectFor(typeof(DitEnums.StrictClosedListOptions), strictClosedList);
            // This setting and the language and uncompleted-task settings below build their
            // objects with the ...For helpers straight from the stored string. They skip the
            // Enum.Parse step that the other lookups use.
            _StrictClosedListComboBoxEdit.SetNcLookUpEdit(currentStrictClosedListOptionObj, strictClosedListOptions);

            var newItemRowPositions = remote.GetEnumObjectList(typeof(DitEnums.NewItemRowPositionOptions), LocalizationManager.LocalizationResourceManager);
            // This is the pattern shared by the lookups that follow. It parses the stored name to
            // its enum integer, creates an object with that id and the name, and selects it among
            // the localized options.
            _GridNewItemRowPositionComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.NewItemRowPositionOptions), gridNewItemRowPosition), gridNewItemRowPosition), newItemRowPositions);

            var globalAppearanceOptions = remote.GetEnumObjectList(typeof(DitEnums.GlobalAppearanceOptions), LocalizationManager.LocalizationResourceManager);
            _GlobalAppearanceComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.GlobalAppearanceOptions), globalAppearance), globalAppearance), globalAppearanceOptions);

            var deleteDeletedRecurrencePatternsTasksInTheFutureOptions = remote.GetEnumObjectList(typeof(DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), LocalizationManager.LocalizationResourceManager);
            _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), deleteDeletedRecurrencePatternsTasksInTheFuture), deleteDeletedRecurrencePatternsTasksInTheFuture), deleteDeletedRecurrencePatternsTasksInTheFutureOptions);

            var outlookImportBehaviourOptions = remote.GetEnumObjectList(typeof(DitEnums.ImportFromOutlookBehaviourOptions), LocalizationManager.LocalizationResourceManager);
            _OutlookImportBehaviourComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.ImportFromOutlookBehaviourOptions), outlookImportBehaviour), outlookImportBehaviour), outlookImportBehaviourOptions);

            var minimizationBehaviorOptions = remote.GetEnumObjectList(typeof(DitEnums.MinimizeAppToSystemTrayOptions), LocalizationManager.LocalizationResourceManager);
            _MinimizationBehaviourComboBox.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.MinimizeAppToSystemTrayOptions), minimizationBehaviour), minimizationBehaviour), minimizationBehaviorOptions);

            var printingLayoutOptions = remote.GetEnumObjectList(typeof(DitEnums.PrinterPaperKind), LocalizationManager.LocalizationResourceManager);
            _PrintLayoutLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.PrinterPaperKind), printLayout), printLayout), printingLayoutOptions);

            var alwaysImportOutlookTasksAtStartup = remote.GetEnumObjectList(typeof(DitEnums.AlwaysImportOutlookTasksAtStartup), LocalizationManager.LocalizationResourceManager);
            _ImportOutlookTasksAtStartupLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.AlwaysImportOutlookTasksAtStartup), importOutlookTasksAtStartup), importOutlookTasksAtStartup), alwaysImportOutlookTasksAtStartup);

            var outlookImportTimeScaleOptions = remote.GetEnumObjectList(typeof(DitEnums.SynchronizationScopes), LocalizationManager.LocalizationResourceManager);
            _OutlookImportTimeScaleComboBoxEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.SynchronizationScopes), outlookImportTimeScale), outlookImportTimeScale), outlookImportTimeScaleOptions);

            var languageNames = remote.GetEnumObjectListFor(typeof(DitEnums.Languages));
            _LanguageComboBox.SetNcLookUpEdit(EnumManager.CreateEnumObjectFor(typeof(DitEnums.Languages), _Language), languageNames);

            var actionForUncompletedTasks = remote.GetEnumObjectListFor(typeof(DitEnums.ActionForUncompletedTasks));
            _ActionForUncompletedTasksLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObjectFor(typeof(DitEnums.ActionForUncompletedTasks), uncompletedTasksAction), actionForUncompletedTasks);

            // This setting is read here instead of with the others, but it is bound in the same
            // parse-and-select way.
            string workCompletition = remote.UserSetting(DitEnums.UserSettingsKeys.WorkCompletion);

            var workCompletionOptions = remote.GetEnumObjectList(typeof(DitEnums.WorkCompletion), LocalizationManager.LocalizationResourceManager);
            _WorkCompletionLookUpEdit.SetNcLookUpEdit(EnumManager.CreateEnumObject((int)Enum.Parse(typeof(DitEnums.WorkCompletion), workCompletition), workCompletition), workCompletionOptions);

            // Convert.ToBoolean accepts only "True" or "False", ignoring case. A null string gives
            // false.
            SetMessageBoxSettings(showClosedListOptionMessageBox);

            // This call must come before the next line, because it is what sets _DatabasePath. If
            // it lands in its catch, the text box shows whatever _DatabasePath already held.
            ParseDatabasePath();
            _DatabaseLocationTextEdit.Text = _DatabasePath; 

            // The text box is only overwritten when a value is stored, so an empty setting leaves
            // the control's existing text in place.
            if (!string.IsNullOrEmpty(androidEmail)) {
                _AndroidEmailTextEdit.Text = androidEmail;
            }

            if (!string.IsNullOrEmpty(androidPin)) {
                _AndroidPinTextEdit.Text = androidPin;
            }

            _SpellCheckCheckEdit.Checked = Convert.ToBoolean(remote.UserSetting(DitEnums.UserSettingsKeys.SpellCheckEnabled));
        }


        /// <summary>
        /// Adds a summary row for the closed-list message box to the shared list. The table is
        /// created once, shaped from the summary type. Its rows are then cleared and refilled from
        /// the whole list so that they mirror it, and the result is bound to the grid.
        /// </summary>
        private void SetMessageBoxSettings(string showClosedListOptionMessageBox) {
                _MessageBoxSettings.Add(new MessageBoxSettingsSummary(DitEnums.UserSettingsKeys.ShowClosedListOptionMessageBox.ToString(), Convert.ToBoolean(showClosedListOptionMessageBox)));

                if (_MessageBoxSettingsDataTable == null)
                {
                    _MessageBoxSettingsDataTable = DataTableUtils.GetInstance().GetDataTableFromType(typeof(MessageBoxSettingsSummary));
                }
                _MessageBoxSettingsDataTable.Rows.Clear();
                DataTableUtils.GetInstance().FillDataTableWithRows(ref _MessageBoxSettingsDataTable, _MessageBoxSettings);
                InitGrid(_MessageBoxSettings, _MessageBoxSettingsDataTable);
        } 

        /// <summary>
        /// Only the data table is bound to the grid. Columns are generated from the properties of
        /// the summary type. Wrapping the DataSource swap in Begin/EndDataUpdate lets the view
        /// refresh once, after the new data is in place.
        /// </summary>
        public void InitGrid(IList closedListTasks, DataTable todayTasksDataTable) {
            _MessageBoxSettingsGridBuilder = new GridColumnsBuilder(typeof(MessageBoxSettingsSummary), _MessageBoxesGridView, _MessageBoxesGridControl);
           
            _MessageBoxSettingsGridBuilder.DesignColumns();

            _MessageBoxesGridView.BeginDataUpdate();

            _MessageBoxesGridControl.DataSource = todayTasksDataTable;

            _MessageBoxesGridView.EndDataUpdate();
        }

        /// <summary>
        /// Reads the NHibernate section from the application configuration. For example, "Data
        /// Source=C:\Data\DallaNex.sdf;Persist Security Info=False" is split on ";" to give
        /// "Data Source=C:\Data\DallaNex.sdf". Removing the 12-character prefix leaves
        /// "C:\Data\DallaNex.sdf", which becomes the full file path. Cutting the 16-character
        /// file name then leaves the folder "C:\Data\".
        /// </summary>
        private void ParseDatabasePath() {
            var hibernateConfiguration = (HibernateConfiguration)ConfigurationManager.GetSection("hibernate-configuration");

            try {
                // A missing connection-string key ends up in the catch below. Only
                // KeyNotFoundException is caught, so a short or differently ordered connection
                // string that makes Substring fail will propagate out of the method.
                string connectionString = hibernateConfiguration.SessionFactory.Properties["connection.connection_string"];
                string[] connectionStringData = connectionString.Split(Convert.ToChar(";"));
                // The path is taken from the first segment only, so Data Source has to come first
                // in the connection string.
                string dataSource = connectionStringData[0];
                _DatabasePath = dataSource.Substring("Data Source=".Length, (dataSource.Length - ("Data Source=".Length)));

                // Only the %APPDATA% token is expanded here. Any other environment variable is
                // left as literal text.
                if (_DatabasePath.Contains("%APPDATA%")) {
                    string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    _DatabasePath = _DatabasePath.Replace("%APPDATA%", appData);
                }

                _CurrentDatabaseWithPath = _DatabasePath;
                // This always removes the last 16 characters, which is the length of
                // "DallaNex.sdf", whatever the real file name is.
                _DatabasePath = _DatabasePath.Substring(0, _DatabasePath.Length - "DallaNex.sdf".Length);

            } catch (System.Collections.Generic.KeyNotFoundException e) {
                
                System.Console.WriteLine(e);
                // This flag records that the connection-string key was missing. _DatabasePath is
                // not assigned on this path.
                _IsDevModeWithConnectionStringDefinedForMultiUsersDevelopment = true;
            }
        }
    }
}
