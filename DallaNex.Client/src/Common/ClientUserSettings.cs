/*
 * Reads the current user's stored preferences through the shared DitRemote instance and converts
 * each raw value into what callers need, such as a grid row position, paper size, flag, string or
 * number. Enum-backed settings come from UserSettingEnumValue as integers and are compared against
 * option values. Free-form settings come from UserSetting as strings and are converted with
 * Convert. No field holds state, so every call asks the remote again and reflects the currently
 * stored value.
 */
using System;
using System.Drawing.Printing;
using DevExpress.XtraGrid.Views.Grid;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Client.Common
{
    /// <summary>
    /// Has no fields, so its getters are independent and can be called in any order.
    /// </summary>
    public class ClientUserSettings : IClientUserSettings
    {
        public ClientUserSettings()
        {
            
        }

        #region Implementation ofIClientUserSettings

        public NewItemRowPosition GetNewItemRowPosition()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.GridNewItemRowPosition,
                                                                   typeof (DitEnums.NewItemRowPositionOptions));
            // Bottom is the default: a stored 0 yields Top and any other value yields Bottom.
            var itemRowPosition = NewItemRowPosition.Bottom;
            if (res.Equals(0)) itemRowPosition = NewItemRowPosition.Top;
            return itemRowPosition;
        }

        public PaperKind GetPaperKind()
        {
            var res =
                DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.PaperKind,
                                                             typeof (DitEnums.PrinterPaperKind));

            // Only 0 maps to A4, and every other stored value falls through to Letter.
            if (res.Equals(0))
                return PaperKind.A4;
            return PaperKind.Letter;
        }

        public bool MinimizeAppToSystemTray()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.MinimizeAppToSystemTray,
                                                                   typeof (DitEnums.MinimizeAppToSystemTrayOptions));
            // Returns true only for a stored 1, and false for 0 or any other value.
            return (res.Equals(1));
        }

        public bool AlwaysImportOutlookTasksAtStartup()
        {
            var res =
                DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.AlwaysImportOutlookTasksAtStartup,
                                                             typeof (DitEnums.AlwaysImportOutlookTasksAtStartup));
            // True here corresponds to a stored 0, the reverse of the tray check above, so any
            // other value returns false.
            return res.Equals(0);
        }

        public bool ImportNewTasksOnly()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.SynchronizationLevel,
                                                                   typeof (DitEnums.SynchronizationLevels));
            // This method and the two after it read the same SynchronizationLevel key and each
            // test one level, so at most one of the three returns true for a given stored value.
            return res.Equals((int) DitEnums.SynchronizationLevels.ImportNewTasksOnly);
        }

        public string GetTaskFont()
        {
            return DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.TaskFont);
        }

        public int OutlookRowColor()
        {
            // Convert.ToInt32 on the stored string returns 0 for null and throws FormatException
            // for non-numeric text.
            return Convert.ToInt32(DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.ImportedTaskTypeArgbColour));
        }

        public bool ImportNewTasksAndReplaceExisting()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.SynchronizationLevel,
                                                                   typeof (DitEnums.SynchronizationLevels));
            return res.Equals((int) DitEnums.SynchronizationLevels.ImportNewTasksAndReplaceExisting);
        }

        public bool FullSynchronizationWithAddUpdateDelete()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.SynchronizationLevel,
                                                                   typeof (DitEnums.SynchronizationLevels));
            return res.Equals((int) DitEnums.SynchronizationLevels.FullSynchronizationWithAddUpdateDelete);
        }

        public int GetImportFromOutlookBehaviourOption()
        {
            // Returns the raw option number without mapping it, so callers compare it with
            // ImportFromOutlookBehaviourOptions values themselves.
            return DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.ImportFromOutlookBehaviour,
                                                                typeof (DitEnums.ImportFromOutlookBehaviourOptions));
        }

        public int SynchronizationScope()
        {
            return DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.SynchronizationScope,
                                                                typeof (DitEnums.SynchronizationScopes));
        }

        public bool DeleteRelatedTasksInTheFuture()
        {
            var res =
                DitRemote.GetInstance().UserSettingEnumValue(
                    DitEnums.UserSettingsKeys.DeleteDeletedRecurrencePatternsTasksInTheFuture,
                    typeof (DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions));
            return res.Equals(
                (int) DitEnums.DeleteDeletedRecurrencePatternsTasksInTheFutureOptions.DeleteRelatedTasksInTheFuture);
        }

        public string GetLanguage()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.Language,
                                                                   typeof (DitEnums.Languages));
            // Uses the stored integer directly as the key into LanguagesMap to get the language
            // string.
            return DitEnums.LanguagesMap[res];
        }

        public bool IsStrictClosedList()
        {
            var res = DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.StrictClosedList,
                                                                   typeof (DitEnums.StrictClosedListOptions));
            return res.Equals((int) DitEnums.StrictClosedListOptions.StrictlyClosed);
        }

        public bool ShowOptionMessageBox(DitEnums.UserSettingsKeys key)
        {
            // Convert.ToBoolean accepts "True" or "False" in any case, returns false for null and
            // throws FormatException for other text.
            return Convert.ToBoolean(DitRemote.GetInstance().UserSetting(key));
        }

        public bool IsSpellCheckEnabled()
        {
            var res = DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.SpellCheckEnabled);
            return Convert.ToBoolean(res);
        }

        public int? GetBreakDuration()
        {
            var res = DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.DefaultBreakDuration);
             // Convert.ToInt32 never yields null, so the nullable result always has a value, and a
             // null setting gives 0.
             return Convert.ToInt32(res);
        }

        public string GetChartColorTheme()
        {
            var theme = DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.ChartColorTheme);
            // A stored "-1" is replaced by the theme name "Urban", and any other text is returned
            // as stored.
            if (theme.Equals("-1")) theme = "Urban";
            return theme;
        }

        public bool ShowTimeWorkCompletion()
        {
            var res =
                DitRemote.GetInstance().UserSettingEnumValue(DitEnums.UserSettingsKeys.WorkCompletion,
                                                             typeof (DitEnums.WorkCompletion));
            // Returns true only when the stored option equals WorkCompletion.Time.
            return (res.Equals((int) DitEnums.WorkCompletion.Time));
        }

        #endregion
    }
}
