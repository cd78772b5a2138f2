/*
 * Moves old tasks and not-yet-archived recurrence patterns into the archive database, either when
 * the user starts it or on scheduled days after the user confirms. Both entry points load the
 * archive settings and make the archive file when it is missing (an error box stops the run when
 * it still is not there). They then check the archive schema version and query the candidates
 * into shared fields. When anything was found
 * they open a modal progress form built with this instance, and Execute walks those same fields,
 * sending each item to the remote archive calls. Execute therefore depends on settings and data
 * having been loaded first and on ProgressView having been set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Client.Common.AopInterceptors;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Client.Controls.Editors;
using log4net;
using DallaNex.Server.Data.Localization;
using DallaNex.Server.Services;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Client.Common;
using Itenso.TimePeriod;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Client.Common.ApplicationEngine;

namespace DallaNex.Client.Common.Managers
{
  public class Archivist : IArchivist
  {
    //Logger
    private static readonly ILog Log = LogManager.GetLogger(typeof (Archivist));

    //Dependancies
    private readonly WorkingDayForm _ParentWindow;
    /// <summary>
    /// Filled by Archive or ArchiveManually; GetDate, UpgradeDatabase and Execute read it, so they
    /// must run after one of those.
    /// </summary>
    private ArchiveSettings _ArchiveSettings;
    /// <summary>
    /// Running count passed to the progress view; it grows by one per archived task or pattern and
    /// is not reset here.
    /// </summary>
    private int _ProgresCounter;
    private readonly IRemote<TasksEntity> _TasksService;
    private readonly IRemote<ActionRecurrencesEntity> _ActionRecurrencesService;
    /// <summary>
    /// Candidates loaded before the progress form opens and consumed by Execute.
    /// </summary>
    private IList<TasksEntity> _Data;
    private IList<ActionRecurrencesEntity> _ActionRecurrencesData;
    private readonly IClientUserSettings _UserSettings = new ClientUserSettings();
    private readonly IDitRemote _Remote = DitRemote.GetInstance();

    //Constructor
    public Archivist(WorkingDayForm parentWindow)
    {
      _ParentWindow = parentWindow;
      _TasksService = Remote<TasksEntity>.GetInstance();
      _ActionRecurrencesService = Remote<ActionRecurrencesEntity>.GetInstance();
    }

    [HandleError]
    public void Archive()
    {
      _ArchiveSettings = _Remote.GetArchiveSettings();
      Tuple<DateTime, int> recurjingInterval = _ArchiveSettings.NumberOfDaysAfterExecutingArchive;
      DateTime startDate = recurjingInterval.Item1;
      // Archiving is offered only on a scheduled day: Item1 is the schedule start and Item2 the
      // interval in days, so a zero interval turns scheduled archiving off.
      if (recurjingInterval.Item2 > 0 && IsDayRecuringDay(startDate, DateTime.Today, recurjingInterval.Item2))
      {
        // The user must confirm; declining skips the whole run.
        bool result = SuperOptionMessageBox.ShowYesNoConfirmOptionMessage(_ParentWindow,
          LocalizationManager.GetLocalizedText(LocalizationKeys.PromptBeforeExecutingArchive.ToString()),
          DitEnums.UserSettingsKeys.PromptBeforeExecutingArchive);

        if (result)
        {
          CreateMissingArchive();
          if (!File.Exists(_ArchiveSettings.MoveOldTasksToArhiveLocation))
          {
            MessageBox.Show(Localize("FileDoesNotExist") + _ArchiveSettings.MoveOldTasksToArhiveLocation +
                            Environment.NewLine + Environment.NewLine +
                            Localize("ArchivingWillNotBePerformed"), Localize("Error"),
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
          UpgradeDatabase();
          // Only tasks whose working day lies strictly before the cutoff from GetDate are taken.
          _Data = _TasksService.GetData(task => task.WorkingDay.WorkingDate < GetDate());
          _ActionRecurrencesData = _ActionRecurrencesService.GetData(r => r.IsArchived == false);

          // The progress form is not shown when there is nothing to archive.
          if (_Data.Count > 0 || _ActionRecurrencesData.Count > 0)
          {
            new ArchiveProgressForm(true, this, _Data, _ActionRecurrencesData).ShowDialog();
          }
        }
      }
    }

    /// <summary>
    /// Makes the archive file when it does not exist, the way a new main database is made: the
    /// base schema (version 31), then the upgrade steps up to the version the application asks for.
    /// </summary>
    private void CreateMissingArchive()
    {
      string location = _ArchiveSettings.MoveOldTasksToArhiveLocation;
      if (!File.Exists(location))
      {
        string connectionString = ArchiveRepository.GetConnectionString(location);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(new SqlCeConnection(connectionString).DataSource)));
        new UpgradeTo0_0(connectionString).CreateBaseSchema();
        NcApplicationContext.ApplicationRequestedDbVersion = NcApplicationContext.LoadDbInfoFromXml();
        new DitDatabaseSchemaUpgradeManager(connectionString).UpdateSchema(31);
      }
    }

    private void UpgradeDatabase()
    {
      // Checks the archive database version through its connection string before any data is
      // written to it.
      DitDatabaseSchemaUpgradeManager upradeManager = new DitDatabaseSchemaUpgradeManager(ArchiveRepository.GetConnectionString(_ArchiveSettings.MoveOldTasksToArhiveLocation));
      upradeManager.CheckDatabaseVersion();
    }

    [HandleError]
    public void ArchiveManually()
    {
      _ArchiveSettings = _Remote.GetArchiveSettings();
      CreateMissingArchive();
      if (!File.Exists(_ArchiveSettings.MoveOldTasksToArhiveLocation))
      {
        MessageBox.Show(Localize("FileDoesNotExist") + _ArchiveSettings.MoveOldTasksToArhiveLocation +
                        Environment.NewLine + Environment.NewLine +
                        Localize("ArchivingWillNotBePerformed"), Localize("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      UpgradeDatabase();
      _Data = _TasksService.GetData(task => task.WorkingDay.WorkingDate < GetDate());
      _ActionRecurrencesData = _ActionRecurrencesService.GetData(r => r.IsArchived == false);

      if (_Data.Count > 0 || _ActionRecurrencesData.Count > 0)
      {
        new ArchiveProgressForm(false, this, _Data, _ActionRecurrencesData).ShowDialog();
      }
    }

    /// <summary>
    /// Computes the cutoff by subtracting the configured amount from today; for example 30 with
    /// Days gives today minus 30 days, and any unit other than Days or Months is treated as years.
    /// </summary>
    private DateTime GetDate()
    {
      Tuple<int, DitEnums.Period> archiveTimePeriod  = _ArchiveSettings.ArchiveTasksOlderThanPeriod;
      switch (archiveTimePeriod.Item2)
      {
        case DitEnums.Period.Days:
          return DateTime.Today.AddDays(-archiveTimePeriod.Item1);
        case DitEnums.Period.Months:
          return DateTime.Today.AddMonths(-archiveTimePeriod.Item1);
        default:
          return DateTime.Today.AddYears(-archiveTimePeriod.Item1);
      }
    }

    public void Execute()
    {
      ProgressView.ReportProgress(_ProgresCounter, Localize("ArchivingTasks"));
      Cursor oldCursor = Cursor.Current;
      // The previous cursor is saved so the finally block can restore it even if a remote archive
      // call throws.
      Cursor.Current = Cursors.WaitCursor;
      try
      {
        foreach (TasksEntity task in _Data)
        {
          WorkingDaysEntity workingDay = task.WorkingDay;
          // Tasks with no working day are labelled as backlog in the progress text.
          ProgressView.ReportProgress(++_ProgresCounter,
                                      Localize("TasksArchived") + "[" + task.Id + "/" +
                                      (workingDay == null ? Localize("Backlog") : workingDay.WorkingDate.ToShortDateString()) + "/" + task.Description + "]");

          _Remote.ArhiveTask(task, _ArchiveSettings);
        }
        ProgressView.ReportProgress(_ProgresCounter,Localize("ArchivingRecurrencePatterns"));
        foreach (ActionRecurrencesEntity pattern in _ActionRecurrencesData)
        {
          ProgressView.ReportProgress(++_ProgresCounter,
                                      Localize("RecurrencePatternsArchived") + "[" + pattern.Id + "/" + pattern.Name + "]");
          _Remote.ArhiveRecurrencePattern(pattern, _ArchiveSettings);
        }
      }
      finally
      {
        Cursor.Current = oldCursor;
      }
    }

    public ArchiveProgressForm ProgressView { get; set; }
    public DoWorkEventArgs DoWorkEventArgs { get; set; }

    /// <summary>
    /// Returns true only when test is strictly after start and the whole days between them divide
    /// evenly by the interval; with interval 7, start plus 14 days gives 14 % 7 = 0 and counts,
    /// while start itself never does.
    /// </summary>
    public bool IsDayRecuringDay(DateTime start, DateTime test, int recuringInterval)
    {
      if (test>start && recuringInterval>0  )
      {
        DateDiff period = new DateDiff(start, test);
        return (period.Days % recuringInterval == 0);
      }
      return false;
    }

    protected string Localize(string key)
    {
      return LocalizationManager.GetLocalLocalizedText(key);
    }
  }
}
