/*
 * Read-only access to the user's client preferences: grid and print layout, tray behaviour,
 * Outlook import and synchronisation, appearance, language and spell check. ShowOptionMessageBox
 * answers, per settings key, whether a message box with a don't-ask-again option should still
 * appear. GetBreakDuration may return null.
 */
using NConstruct.Server.Common.Core.ValueObjects;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Printing;
using DevExpress.XtraScheduler.Outlook;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Client.Common {
    public interface IClientUserSettings
    {
        NewItemRowPosition GetNewItemRowPosition();

        PaperKind GetPaperKind();
        bool MinimizeAppToSystemTray();
        bool AlwaysImportOutlookTasksAtStartup();
        int GetImportFromOutlookBehaviourOption();
        bool ImportNewTasksAndReplaceExisting();
        bool ImportNewTasksOnly();
        bool FullSynchronizationWithAddUpdateDelete();
        int SynchronizationScope();
        
        string GetTaskFont();

        int OutlookRowColor();

        bool DeleteRelatedTasksInTheFuture();

        string GetLanguage();

        bool IsStrictClosedList();

        bool ShowOptionMessageBox(DitEnums.UserSettingsKeys key);

        bool IsSpellCheckEnabled();

        int? GetBreakDuration();

        string GetChartColorTheme();
        
        bool ShowTimeWorkCompletion();
    }
}
