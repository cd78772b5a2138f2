/*
 * Brings an existing local task-planner database forward one step at a time: each UpgradeToNN
 * method runs plain SQL through the SchemaUpgrade helpers (ExecuteUpdate, CreateTable, the
 * Add*Column calls and the constraint helpers), all against the connection string passed to the
 * constructor. The steps depend on running in ascending order. Some steps rely on tables or rows
 * made by earlier ones, and UpgradeTo38 renames UserSettings to DitUserSettings, so every setting
 * written after it targets the new name. Most steps only seed key/value rows; a few add columns,
 * tables, constraints or system task types.
 */
using System;
using DallaNex.Server.Data.DallaNex.DTO;

namespace DallaNex.Server.Upgrade.UpgradeTo0x
{
  public class UpgradeTo0_0 : SchemaUpgrade
  {
    /// <summary>
    /// Only forwards the connection string, which the helper calls in every step use.
    /// </summary>
    public UpgradeTo0_0(string connectionString) :
      base(connectionString)
    { }

    /// <summary>
    /// Create DitDbInfo table, the version table the client reads
    /// </summary>
    public void UpgradeTo32()
    {
      // The table keeps a single integer DbVersion per row, alongside an identity id.
      CreateTable("create table DitDbInfo ( IdDitDbInfo int identity not null," +
                  "DbVersion int not null)");
    }

    /// <summary>
    /// DIT 1.8.6 initial user settings
    /// </summary>
    public void UpgradeTo33()
    {
      // Every existing settings row is wiped first, so this step always leaves exactly the
      // thirteen keys below, whatever was stored before.
      ExecuteUpdate(@"Delete from UserSettings");

      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('GlobalAppearance', 'Black')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('CommonTaskAgrbColour', '-1')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('RecurrenceAgrbColour', '-64')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('CurrentInitiativeAgrbColour', '-4128832')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('TaskDurationWarningLimit', '60')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('StrictClosedList', 'StrictlyClosed')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('FirstRunFinished', 'False')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('WorkingDayDefaultAvailableMinutes', '480')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('TaskDefaultDurationTimeInMinutes', '30')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('GridNewItemRowPosition', 'Top')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('DeleteDeletedRecurrencePatternsTasksInTheFuture', 'DeleteRelatedTasksInTheFuture')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('AllowEditDesriptionOfTasksInThePast', 'Allow')");
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('AllowDeletingTasksInThePast', 'Allow')");
    }

    /// <summary>
    /// DIT 1.8.6 added duration minutes to action recurrences
    /// </summary>
    public void UpgradeTo34()
    {
      // The new column is added without a value for existing recurrence rows.
      AddIntColumn("ActionRecurrences", "DurationMinutes", System.Data.SqlDbType.Int);
    }

    /// <summary>
    /// DIT 1.8.6 added serial number to user settings
    /// </summary>
    public void UpgradeTo35()
    {
      // SerialNumber starts empty; UpgradeTo62 later overwrites this same key.
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('SerialNumber', '')");
    }

    /// <summary>
    /// Removed Allow Edit... And Allow Delete...
    /// </summary>
    public void UpgradeTo36()
    {
      // This removes the two keys UpgradeTo33 inserted, so it relies on that step having run.
      ExecuteUpdate(@"DELETE FROM UserSettings WHERE SettingKey IN ('AllowEditDesriptionOfTasksInThePast', 'AllowDeletingTasksInThePast')");
    }

    /// <summary>
    /// Added ImportFromOutlookBehaviour UserSetting
    /// </summary>
    public void UpgradeTo37()
    {
      ExecuteUpdate(@"INSERT INTO UserSettings (SettingKey, SettingValue) VALUES ('ImportFromOutlookBehaviour', 'ImportToUrgentListWhenClosedListIsClosed')");
    }

    /// <summary>
    /// Rename UserSettings to DitUserSettings to avoid conflict
    /// </summary>
    public void UpgradeTo38()
    {
      // From here on the settings table exists only as DitUserSettings, which is why every later
      // INSERT names that table.
      ExecuteUpdate(@"sp_RENAME 'UserSettings', 'DitUserSettings'");
    }

    /// <summary>
    /// Task description extended to 1000 characters
    /// </summary>
    public void UpgradeTo39()
    {
      // This widens the existing Description column in place to nvarchar(1000).
      ExecuteUpdate(@"ALTER TABLE Tasks ALTER COLUMN [Description] nvarchar(1000)");
    }

    /// <summary>
    /// Add minimize app to system tray user setting
    /// </summary>
    public void UpgradeTo40()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('MinimizeAppToSystemTray', 'NoMinimizeToTaskbar')");

      // Existing NULLs are turned into 0 first; the NOT NULL change on the next line would fail
      // while any row still held NULL.
      ExecuteUpdate("UPDATE WorkingDays SET AvailableMinutes = 0 WHERE AvailableMinutes IS NULL");

      // This must follow the UPDATE above, because it only succeeds once no AvailableMinutes value
      // is NULL.
      AlterColumnNotNull("WorkingDays", "AvailableMinutes", System.Data.SqlDbType.Int);
    }

    public void UpgradeTo41()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('PrintLayout', 'A4')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('AlwaysImportOutlookTasksAtStartup', 'No')");
    }

    public void UpgradeTo42()
    {
      // Without wildcards, LIKE matches only the exact key 'PrintLayout' inserted by UpgradeTo41,
      // renaming it to PaperKind while keeping its value 'A4'.
      ExecuteUpdate(@"UPDATE DitUserSettings SET SettingKey = 'PaperKind' WHERE SettingKey LIKE 'PrintLayout'");
    }

    public void UpgradeTo43()
    {
      // This adds an optional 256-character string column to Tasks.
      AddStringColumn("Tasks", "ExternalEntryId", 256);
    }

    public void UpgradeTo44()
    {
      AddStringColumn("ActionRecurrences", "ExternalRecurrenceId", 256);
    }

    public void UpgradeTo45()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('SynchronizationLevel', 'ImportNewTasksOnly')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('SynchronizationScope', 'NextMonth')");

      // The table is created bare; the key and foreign key are added by the two calls that follow.
      CreateTable("create table DeletedOccurrences ( IdDeletedOccurrence int identity not null," +
                  "IdActionRecurrence int not null,OccurrenceDate datetime not null)");
      CreatePrimaryKeyConstraint("DeletedOccurrences", "DeletedOccurrences_PK", "IdDeletedOccurrence");
      // The foreign key ties IdActionRecurrence to ActionRecurrences, so that table must already
      // exist and each deleted occurrence must name a real recurrence.
      CreateForeignKeyConstraint("DeletedOccurrences", "ActionRecurrences_DeletedOccurrences_FK1", "IdActionRecurrence", "ActionRecurrences");
    }

    public void UpgradeTo46()
    {
      // The font is stored as one text value holding the name and size, for example 'Tahoma, 9pt'.
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('TaskFont', 'Tahoma, 9pt')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('ImportedTaskTypeArgbColour', '-1')");
    }

    public void UpgradeTo47()
    {
      // Tasks of type 2 that have no working day become type 1 and lose their recurrence link;
      // tasks that have a working day are left unchanged.
      ExecuteUpdate(@"update Tasks set IdActionRecurrence = NULL, IdTaskType = 1 where IdWorkingDay IS NULL and IdTaskType = 2");
    }

    public void UpgradeTo48()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('Language', 'English')");
    }

    public void UpgradeTo49()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('ActionForUncompletedTasks', 'DoNothing')");
    }

    public void UpgradeTo50()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('ShowClosedListOptionMessageBox', 'True')");
    }

    public void UpgradeTo51()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('PromptBeforeExecutingArchive', 'False')");

      var now  = ArchiveSettings.ParseDateToString(DateTime.Today);
      // The value joins today's date, formatted by ArchiveSettings.ParseDateToString, with the day
      // count, for example "<today>;14", so this row depends on the day the upgrade runs.
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('NumberOfDaysAfterExecutingArchive', '" + now + ";14')");

      // This uses the same semicolon-separated form: an amount, then a unit.
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('ArchiveTasksOlderThanPeriod', '6;Months')");
      // In a verbatim string the backslashes stay literal, and %APPDATA% is stored unexpanded as
      // text.
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('MoveOldTasksToArhiveLocation', '%APPDATA%\Database\Archive\DitArchive.sdf')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('PermanentlyDeleteOldTasks', 'False')");
    }

    public void UpgradeTo52()
    {
      AddIntColumn("WorkingDays", "BacklogTasksCount", System.Data.SqlDbType.Int);
    }

    public void UpgradeTo53()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('SpellCheckEnabled', 'True')");
    }
    
    public void UpgradeTo54()
    {
    }
    
    public void UpgradeTo55()
    { 
      AddBoolColumn("ActionRecurrences", "IsArchived", System.Data.SqlDbType.Bit);
      // Every existing recurrence is explicitly marked as not archived (0) right after the column
      // is added.
      ExecuteUpdate(@"update ActionRecurrences set IsArchived = 0");
    }

    public void UpgradeTo56()
    {
      // TaskGroup values are limited to 15 characters.
      AddStringColumn("Tasks", "TaskGroup", 15);
    }

    public void UpgradeTo57()
    {
      AddIntColumn("Tasks", "TaskPriority", System.Data.SqlDbType.Int);
      // The entity's TaskPriority is a plain int, so existing tasks need a value.
      ExecuteUpdate(@"update Tasks set TaskPriority = 0");

      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('ChartColorTheme', 'Urban')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('DefaultBreakDuration', '30')");
    }

    public void UpgradeTo58()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('WorkCompletion', 'Time')");
    }

    public void UpgradeTo59()
    {
      var color = System.Drawing.Color.FromName("AntiqueWhite");
      // The named colour is converted into a signed ARGB integer, which is then concatenated
      // straight into the SQL as a number.
      int argbColour = color.ToArgb();

      // The row is inserted with IsSystem set to 1.
      ExecuteUpdate(@"INSERT INTO TaskTypes (Name, ArgbColour, IsSystem) VALUES ('Dismissed', " + argbColour + ", 1)");
    }

    public void UpgradeTo60()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('DismissedTaskAgrbColour', '-332841')");
    }

    public void UpgradeTo61()
    {
      var color = System.Drawing.Color.FromName("NavajoWhite");
      int argbColour = color.ToArgb();

      // The same ARGB integer goes into both the Break task type and the BreakTaskAgrbColour
      // setting, so the two stay equal when this step runs.
      ExecuteUpdate(@"INSERT INTO TaskTypes (Name, ArgbColour, IsSystem) VALUES ('Break', " + argbColour + ", 1)");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('BreakTaskAgrbColour', '" + argbColour + "')");
    }

    public void UpgradeTo62()
    {
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('EmailAddress', '')");
      ExecuteUpdate(@"INSERT INTO DitUserSettings (SettingKey, SettingValue) VALUES ('AndroidPinCode', '')");
      // This replaces whatever SerialNumber held, including the empty value from UpgradeTo35, with
      // this fixed value.
      ExecuteUpdate(@"update DitUserSettings set SettingValue = 'XXXX-XXXX-XXXX-XXXX-XXXX-XXXX' where SettingKey ='SerialNumber'");
    }
  }
}
