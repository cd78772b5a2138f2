/*
 * Collects every value on the preferences form and persists it through the remote service, one key
 * at a time, when the user confirms. OnConfirmClick first validates the input through
 * ValidateDataInput. If a new database folder was picked, it backs up the current database,
 * rewrites the connection string and may exit the app. It then saves archiving, appearance,
 * Outlook, language, mobile hub and message-prompt settings, reapplies the skin to the parent form
 * and closes. The other handlers only fill the editors that OnConfirmClick later reads: folder and
 * font pickers, and check-all and uncheck-all for the message grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DallaNex.Client.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Controls.Dx.Core.Controls;
using NConstruct.Client.Widgets.Dx;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Utils.Enums;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Common.Core.Config;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Client.Controls.Forms
{
    public partial class UserSettingsForm : XtraForm
    {
        /// <summary>
        /// Runs the whole save as the lambda handed to ExceptionEventHandler.RunWithSplash, and
        /// ends by invoking ch and closing the form.
        /// </summary>
        void OnConfirmClick(object sender, EventArgs e)
        {
            ExceptionEventHandler.RunWithSplash((info, s) =>
            {
                // One remote instance is taken up front and reused for every SaveUserSetting call
                // below.
                IDitRemote remote = DitRemote.GetInstance();
                // Nothing is written until every validated group passes; an invalid form just
                // returns and leaves the dialog open.
                bool valid = ValidateDataInput();
                if (!valid)
                {
                    return;
                }
                // When this flag is set, the whole database-relocation block is skipped and the
                // configured connection string is left alone.
                if (!_IsDevModeWithConnectionStringDefinedForMultiUsersDevelopment)
                {
                    // We write the database location to the config file
                    if (!string.IsNullOrEmpty(_DatabaseLocationTextEdit.Text)
                        && !_DatabaseLocationTextEdit.Text.Equals(_DatabasePath))
                    {
                        // Create a backup copy of the current database
                        CreateBackup(_CurrentDatabaseWithPath, _DatabasePath);
                        CreateDatabase(_CurrentDatabaseWithPath, _DatabaseLocationTextEdit.Text);
                        // The new location is stored in the client config file, not in the
                        // database, so it only takes effect when the application starts again.
                        var assemblyFilePath = DitStaticInfo.GetConfigPathAndFileName();
                        var clientConfigSettings = new ClientConfigSettings(assemblyFilePath);
                        // The connection string always names DallaNex.sdf inside the chosen
                        // folder, e.g. a folder D:\Work gives D:\Work\DallaNex.sdf.
                        var serverDatabaseConnectionString = Path.Combine(_DatabaseLocationTextEdit.Text, "DallaNex.sdf");
                        clientConfigSettings.WriteConnectionString(string.Format(@"Data Source={0};Encrypt Database=True;Password={1};Persist Security Info=False;", serverDatabaseConnectionString, @"{1}"));
                        // DefaultDesktopOnly shows the prompt on the active desktop.
                        DialogResult dialogResult =
                            MessageBox.Show(string.Format("{0}\n\n{1}",
                                                          LocalizationManager.GetLocalizedText(NcResx.MsgApplicationMustRestart),
                                                          LocalizationManager.GetLocalizedText(NcResx.RestartApp2)),
                                            LocalizationManager.GetLocalizedText(NcResx.RestartApp3), MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.DefaultDesktopOnly);

                        // Yes exits before any other setting is saved; No falls through and the
                        // rest of the form is saved normally.
                        if (dialogResult == DialogResult.Yes)
                        {
                            Close();
                            Application.Exit();
                            return;
                        }
                    }
                }
                // Archiving settings are saved only while archiving is enabled; otherwise only the
                // day counter is reset, in the else branch.
                if (_EnableArchivingCheckEdit.Checked)
                {
                    // The lookup's selected value is unboxed as int and mapped onto
                    // DitEnums.Period.
                    var v = ArchiveOlderThanTypeLookUpEdit.SelectedValue;
                    // An empty spin editor falls back to 6, so with the spin left blank the tuple
                    // becomes (6, selected period).
                    var valueSpin = _ArchiveOlderThanSpinEdit.EditValue ?? 6;
                    var valuePeriod = (DitEnums.Period)Enum.ToObject(typeof(DitEnums.Period), (int)v);
                    // ArchiveSettings turns the amount and period pair into the stored string
                    // form.
                    Tuple<int, DitEnums.Period> tuple = new Tuple<int, DitEnums.Period>(Convert.ToInt32(valueSpin), valuePeriod);
                    string stringValue = ArchiveSettings.ParseToArchiveTasksOlderThanPeriodString(tuple);
                    remote.SaveUserSetting(DitEnums.UserSettingsKeys.ArchiveTasksOlderThanPeriod, stringValue.ToString());
                    remote.SaveUserSetting(DitEnums.UserSettingsKeys.PromptBeforeExecutingArchive, _PromptBeforeExecutingCheckEdit.Checked.ToString());
                    // An empty periodicity editor falls back to 14 days.
                    var value = _PeriodicityAmountSpinEdit.EditValue ?? 14;
                    // The value is rewritten only when it differs from the one loaded, so an
                    // unchanged periodicity keeps the date it was first stored with.
                    if (_NumberOfDaysAfterExecutingArchive != Convert.ToInt32(value))
                    {
                        // Today's date is stored with the day count, e.g. (today, 14).
                        Tuple<DateTime, int> tuple2 = new Tuple<DateTime, int>(DateTime.Today, Convert.ToInt32(value));
                        string stringValue2 = ArchiveSettings.ParseToNumberOfDaysAfterExecutingArchiveString(tuple2);
                        remote.SaveUserSetting(DitEnums.UserSettingsKeys.NumberOfDaysAfterExecutingArchive, stringValue2.ToString());
                    }
                }
                else
                {
                    // With archiving off, the counter is stored as today with 0 days.
                    Tuple<DateTime, int> tuple = new Tuple<DateTime, int>(DateTime.Today, 0);
                    string stringValue = ArchiveSettings.ParseToNumberOfDaysAfterExecutingArchiveString(tuple);
                    remote.SaveUserSetting(DitEnums.UserSettingsKeys.NumberOfDaysAfterExecutingArchive, stringValue.ToString());
                }
                // hours holds the total minutes from DefaultAvailableMinutes, e.g. 7 h and 30 min
                // gives 450, which is saved as-is.
                var hours = DefaultAvailableMinutes;
                var minutes = (decimal)_TaskDefaultDurationTimeInMinutesSpinEdit.EditValue;            
                // ToArgb packs alpha and RGB into one signed int, e.g. opaque white becomes -1,
                // saved as "-1".
                int taskTypeBackgroundColor = ((Color)_RecurrenceTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                int currentInitiativeTaskTypeBackgroundColor = ((Color)_CurrentInitiativeTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                int commonTaskTypeBackgroundColor = ((Color)_CommonTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                int importTaskTypeBackgroundColor = ((Color)_ImportedTaskTypeBackgroundColorEdit.EditValue).ToArgb();
                // These editor values are unboxed as int below, so each editor must hold an
                // integer index.
                var strictSelectionIndex = _StrictClosedListComboBoxEdit.EditValue;
                var newItemRowPosition = _GridNewItemRowPositionComboBoxEdit.EditValue;
                var globalAppearance = _GlobalAppearanceComboBoxEdit.EditValue;
                var deleteDeletedInTheFuture = _DeleteDeletedRecurrencePatternsTasksInTheFutureComboBoxEdit.EditValue;
                var outlookImportBehaviour = _OutlookImportBehaviourComboBoxEdit.EditValue;
                var minimizationBehaviour = _MinimizationBehaviourComboBox.EditValue;
                string tasksFont = _TasksFontComboBoxEdit.Text;
                var language = _LanguageComboBox.EditValue;
                var actionForUncompletedTasksIndex = _ActionForUncompletedTasksLookUpEdit.EditValue;

                var printLayoutIndex = _PrintLayoutLookUpEdit.EditValue;
                var outlookImportAutomationIndex = _ImportOutlookTasksAtStartupLookUpEdit.EditValue;
                var outlookImportTimeScaleIndex = _OutlookImportTimeScaleComboBoxEdit.EditValue;
                string archiveDbPath = _ArchiveDatabasePathTextEdit.Text;
                var workCompletion = _WorkCompletionLookUpEdit.EditValue;
                string androidEmail = _AndroidEmailTextEdit.Text;
                string androidPin = _AndroidPinTextEdit.Text;
                // Each index is mapped onto its enum and saved by member name; an int with no
                // defined member would be saved as its number instead.
                var strictSelection = ((DitEnums.StrictClosedListOptions)Enum.ToObject(typeof(DitEnums.StrictClosedListOptions), (int)strictSelectionIndex)).ToString();
                var gridNewItemRowPosition = ((DitEnums.NewItemRowPositionOptions)Enum.ToObject(typeof(DitEnums.NewItemRowPositionOptions), (int)newItemRowPosition)).ToString();
                var gridGlobalAppearance = ((DitEnums.GlobalAppearanceOptions)Enum.ToObject(typeof(DitEnums.GlobalAppearanceOptions), (int)globalAppearance)).ToString();
                var deleteDeletedInTheFutureOption = ((DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions)Enum.ToObject(typeof(DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions), (int)deleteDeletedInTheFuture)).ToString();
                var outlookImportTaskOption = ((DitEnums.ImportFromOutlookBehaviourOptions)Enum.ToObject(typeof(DitEnums.ImportFromOutlookBehaviourOptions), (int)outlookImportBehaviour)).ToString();
                var minimizationOption = ((DitEnums.MinimizeAppToSystemTrayOptions)Enum.ToObject(typeof(DitEnums.MinimizeAppToSystemTrayOptions), (int)minimizationBehaviour)).ToString();
                var printOptions = ((DitEnums.PrinterPaperKind)Enum.ToObject(typeof(DitEnums.PrinterPaperKind), (int)printLayoutIndex)).ToString();
                var alwaysImportOutlookTasksAtStartup = ((DitEnums.AlwaysImportOutlookTasksAtStartup)Enum.ToObject(typeof(DitEnums.AlwaysImportOutlookTasksAtStartup), (int)outlookImportAutomationIndex)).ToString();
                var synchronizationScopes = ((DitEnums.SynchronizationScopes)Enum.ToObject(typeof(DitEnums.SynchronizationScopes), (int)outlookImportTimeScaleIndex)).ToString();
                var selectedLanguage = ((DitEnums.Languages)Enum.ToObject(typeof(DitEnums.Languages), (int)language)).ToString();
                var actionForUncompletedTasks = ((DitEnums.ActionForUncompletedTasks)Enum.ToObject(typeof(DitEnums.ActionForUncompletedTasks), (int)actionForUncompletedTasksIndex)).ToString();
                // The spell-check box's state is saved under SpellCheckEnabled, as "True" or "False".
                var showMessageBoxForDoubleTasks = _SpellCheckCheckEdit.Checked.ToString();
                var workCompletionOption = ((DitEnums.WorkCompletion)Enum.ToObject(typeof(DitEnums.WorkCompletion), (int)workCompletion)).ToString();
                // Each setting is saved separately under its own key.
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes, hours.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes, minutes.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.RecurrenceAgrbColour, taskTypeBackgroundColor.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.CurrentInitiativeAgrbColour, currentInitiativeTaskTypeBackgroundColor.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour, commonTaskTypeBackgroundColor.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.StrictClosedList, strictSelection);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.GridNewItemRowPosition, gridNewItemRowPosition);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.DeleteDeletedRecurrencePatternsTasksInTheFuture, deleteDeletedInTheFutureOption);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.GlobalAppearance, gridGlobalAppearance);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.ImportFromOutlookBehaviour, outlookImportTaskOption);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.MinimizeAppToSystemTray, minimizationOption);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.PaperKind, printOptions);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.AlwaysImportOutlookTasksAtStartup, alwaysImportOutlookTasksAtStartup);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.SynchronizationScope, synchronizationScopes);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.ImportedTaskTypeArgbColour, importTaskTypeBackgroundColor.ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.TaskFont, tasksFont);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.Language, selectedLanguage);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.ActionForUncompletedTasks, actionForUncompletedTasks);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.SpellCheckEnabled, showMessageBoxForDoubleTasks);
                // The archive path is saved as typed, including the DitArchive.sdf file name added
                // by the folder picker.
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.MoveOldTasksToArhiveLocation, archiveDbPath);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.PermanentlyDeleteOldTasks, "Delete".Equals(_ArchivingOutputRadioGroup.EditValue).ToString());
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.BreakTaskAgrbColour, ((Color)_DefaultBreakColorEdit.EditValue).ToArgb().ToString());

                // A null theme selection is stored as "Urban".
                string chartColorThemeName = _ChartThemeComboBox.EditValue == null ? "Urban" : (string)_ChartThemeComboBox.EditValue;
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.ChartColorTheme, chartColorThemeName);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.WorkCompletion, workCompletionOption);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.EmailAddress, androidEmail);
                remote.SaveUserSetting(DitEnums.UserSettingsKeys.AndroidPinCode, androidPin);
                // Message boxes
                var messageBoxes = new DataRowToPocoConverter((DataTable)_MessageBoxesGridControl.DataSource).ToPocoObjectList<MessageBoxSettingsSummary>();
                // Each grid row's Id must match a UserSettingsKeys member; EnumManager resolves
                // that name to the key, and the shown flag is saved as "True" or "False".
                foreach (var message in messageBoxes)
                {
                    EnumObject candidate = EnumManager.CreateEnumObjectFor(typeof(DitEnums.UserSettingsKeys), (string)message.Id);
                    DitEnums.UserSettingsKeys candidateType = (DitEnums.UserSettingsKeys)candidate.Id;
                    remote.SaveUserSetting(candidateType, message.IsMessageShown.ToString());
                }
                
                // _Language holds the language loaded into the form; a prompt appears only when it
                // was set and now differs from the saved name.
                if (!string.IsNullOrEmpty(_Language) && !_Language.Equals(selectedLanguage))
                {
                    // UI language changed, a restart must be performed
                    try
                    {
                        DialogResult dialogResult =
                            MessageBox.Show(string.Format("{0}\n\n{1}",
                                                          LocalizationManager.GetLocalizedText(NcResx.MsgApplicationMustRestart),
                                                          LocalizationManager.GetLocalizedText(NcResx.RestartApp2)),
                                            LocalizationManager.GetLocalizedText(NcResx.RestartApp3), MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                            MessageBoxOptions.DefaultDesktopOnly);

                        if (dialogResult == DialogResult.Yes)
                        {
                            Close();
                            Application.Exit();
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // If showing the prompt throws, the exit is recorded in a flag instead.
                        NcApplication.ApplicationShouldExit = true;
                    }                   
                }
                // The skin is read back from the remote after saving, so the parent form shows the
                // appearance just stored.
                _ParentForm.DefaultLookAndFeel.LookAndFeel.UseDefaultLookAndFeel = false;
                _ParentForm.DefaultLookAndFeel.LookAndFeel.SkinName = remote.GlobalApppearance();
                _ParentForm.SetChartColorTheme();
                // Grid colours are cleared so the new task-type colours are picked up on the next
                // draw.
                NcXtraGrid.ClearColors();
                // Settings saved, dispose
                if (RaiseUserSettingsSaved != null) RaiseUserSettingsSaved(sender, e); // kick off refresh UI of the main screen
                Close();
            }, null, null); 
        }
        /// <summary>
        /// Returns false at the first group that fails, so task settings are only checked once
        /// general settings pass.
        /// </summary>
        public bool ValidateDataInput()
        {
            bool generalSettingsIsValid = ValidatorUtils.ValidateInput(_GeneralSettingsGroupControl.Controls.GetEnumerator());
            if (!generalSettingsIsValid)
            {
                return false;
            }
            generalSettingsIsValid = ValidatorUtils.ValidateInput(_WorkingDayGroupControl.Controls.GetEnumerator());
            if (!generalSettingsIsValid)
            {
                return false;
            }
            bool taskSettingsIsValid = ValidatorUtils.ValidateInput(_TaskSettingsGroupControl.Controls.GetEnumerator());
            return taskSettingsIsValid;
        }
        /// <summary>
        /// Closes without saving; edits made on the form are dropped.
        /// </summary>
        void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Converts between total minutes and the separate hours and minutes spin editors.
        /// </summary>
        public decimal DefaultAvailableMinutes
        {
            get
            {
                // Both editors are unboxed as decimal, so their EditValue must hold a decimal.
                decimal hours = (decimal)_WorkingDayDefaultAvailableHoursSpinEdit.EditValue;
                decimal minutes = (decimal)_WorkingDayDefaultAvailableMinutesSpinEdit.EditValue;

                // E.g. 7 hours and 30 minutes gives 7 * 60 + 30 = 450.
                return hours * 60 + minutes;
            }
            set
            {
                // Splits total minutes back, e.g. 450 gives 450 / 60 = 7.5, truncated to 7 hours,
                // and 450 % 60 = 30 minutes.
                _WorkingDayDefaultAvailableHoursSpinEdit.EditValue = (int)(value / 60);
                _WorkingDayDefaultAvailableMinutesSpinEdit.EditValue = (int)(value % 60);                
            }
        }
        /// <summary>
        /// Stores the picked font as text in the font combo, which OnConfirmClick saves as
        /// TasksFont.
        /// </summary>
        void GetFont()
        {           
            // Any result other than Cancel is taken as a choice, so the combo text is replaced.
            if (fontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                var font = fontDialog1.Font;
                // The Font type converter writes family, size and style as one string that the
                // same converter can parse back.
                var fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                string stringfromFont = fontConverter.ConvertToString(font);
                _TasksFontComboBoxEdit.Text = stringfromFont;
            }
        }
        /// <summary>
        /// Every button on the font combo opens the font dialog.
        /// </summary>
        void _TasksFontComboBoxEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            GetFont();
        }
        /// <summary>
        /// Only fills the location box; the copy and config change happen in OnConfirmClick.
        /// </summary>
        void OnChangeDatabaseLocationClick(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Select a folder";
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var path = dlg.SelectedPath;
                    _DatabaseLocationTextEdit.Text = path;
                }
            }
        }        
        /// <summary>
        /// Copies the database into targetFolder as DallaNex_bak.sdf, overwriting an older
        /// backup, and returns that path, or null if the source file does not exist.
        /// </summary>
        public string CreateBackup(string sourceDatabase, string targetFolder)
        {
            // if sourceDatabase is empty we take it from the application data folder
            if (string.IsNullOrEmpty(sourceDatabase))
            {
                // With no source given, the default database under the roaming application-data
                // folder is used.
                var localAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string tempDatabase = string.Format(@"{0}\{1}\Database\{2}", localAppDataPath, "DallaNex", "DallaNex.sdf");
                if (File.Exists(tempDatabase))
                {
                    // create the backup copy in the target folder
                    string tempPathToCopy = string.Format(@"{0}\DallaNex{1}.sdf", targetFolder, "_bak");

                    File.Copy(tempDatabase, tempPathToCopy, true);
                    return tempPathToCopy;
                }
            }
            else
            {
                // An explicit source is used exactly as given, with no fallback to the default
                // location if it is missing.
                string tempDatabase = sourceDatabase;
                if (File.Exists(tempDatabase))
                {
                    // create the backup copy in the target folder
                    string tempPathToCopy = string.Format(@"{0}\DallaNex{1}.sdf", targetFolder, "_bak");

                    File.Copy(tempDatabase, tempPathToCopy, true);
                    return tempPathToCopy;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the database into targetFolder under the name DallaNex.sdf, overwriting any
        /// file there, and returns the new path or null if the source does not exist.
        /// </summary>
        public string CreateDatabase(string sourceDatabase, string targetFolder)
        {
            // The source defaults to the same application-data database as in CreateBackup when
            // empty.
            string tempDatabase = sourceDatabase;
            // sourceDatabase is empty we take it from the application data folder
            if (string.IsNullOrEmpty(sourceDatabase))
            {
                var envLocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                tempDatabase = string.Format(@"{0}\{1}\Database\{2}", envLocalAppDataPath, "DallaNex", "DallaNex.sdf");
            }
            if (File.Exists(tempDatabase))
            {
                // copy the database to the target folder
                string tempPathToCopy = string.Format(@"{0}\{1}", targetFolder, "DallaNex.sdf");
                File.Copy(tempDatabase, tempPathToCopy, true);
                return tempPathToCopy;
            }
            return null;
        }       
        /// <summary>
        /// Sets IsMessageShown to true on every row the view currently counts, so each prompt is
        /// saved as shown on confirm.
        /// </summary>
        void OnCheckAllButtonClick(object sender, EventArgs e)
        {
            for (int i = 0; i < _MessageBoxesGridView.RowCount; i++)
            {
                var row = _MessageBoxesGridView.GetRow(i);
                // Rows with no data object behind them are skipped.
                if (row != null)
                {
                    _MessageBoxesGridView.SetRowCellValue(i, MessageBoxSettingsSummary.IsMessageShownPropertyName, true);
                }
            }
        }

        /// <summary>
        /// Same pass as check-all, setting every counted row to false.
        /// </summary>
        void OnUncheckAllButtonClick(object sender, EventArgs e)
        {
            for (int i = 0; i < _MessageBoxesGridView.RowCount; i++)
            {
                var row = _MessageBoxesGridView.GetRow(i);
                if (row != null)
                {
                    _MessageBoxesGridView.SetRowCellValue(i, MessageBoxSettingsSummary.IsMessageShownPropertyName, false);
                }
            }
        }

        void OnMoveOldTasksToButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens a file picker for .sdf files starting at the root of drive C.
            var fd = new OpenFileDialog();
            fd.InitialDirectory = @"c:\";
            fd.Filter = "sdf files (*.sdf)|*.sdf";
            fd.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                try
                {                   
                    var filePath = fd.FileName;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Builds the archive database file path from a chosen folder.
        /// </summary>
        void _ArchiveDatabasePathButton_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Select a folder";
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var path = dlg.SelectedPath;
                    // The text box holds a full file path, e.g. folder D:\Work gives
                    // D:\Work\DitArchive.sdf.
                    _ArchiveDatabasePathTextEdit.Text = path + "\\DitArchive.sdf";
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
