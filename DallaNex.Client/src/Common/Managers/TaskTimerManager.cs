/*
 * Runs a countdown for one selected task on the working-day form and mirrors the remaining time in
 * the form caption and a digital gauge. A start handler stops any running countdown, reads the id,
 * description and estimated minutes of the single selected row, and starts a WinForms timer. Each
 * tick adds the paused time to the remaining time. It then either refreshes the display or, once
 * time is used up, stops, flashes the window and shows a message. Pause and Resume maintain the
 * paused total, and StopTaskTimer returns the display to idle.
 */
namespace DallaNex.Client.Common.Managers
{
  using System;
  using System.Windows.Forms;

  using DevExpress.XtraGrid.Views.Base;

  using DallaNex.Client.Common.Extensions;
  using DallaNex.Client.Controls.Forms;
  using DallaNex.Server.Extensions;

  using NConstruct.Client.Common;
  using NConstruct.Client.Common.Presentation.Exceptions;
  using NConstruct.Client.Controls.Dx.Core.Controls;
  using NConstruct.Server.Common.Core.Localization;
  using NConstruct.Server.Data.Core.Utils;

  public class TaskTimerManager
  {
    #region Constants and Fields

    public DateTime StartTime;

    public DateTime PauseTime;

    /// <summary>
    /// Sum of all paused intervals for the current countdown. It is added to the remaining time on
    /// every tick and cleared by StopTaskTimer.
    /// </summary>
    public TimeSpan TotalTimePaused;

    private readonly WorkingDayForm _View;

    private string _TimedTaskDescription;

    private int _TimedTaskId;

    private readonly Timer _TaskTimer;

    /// <summary>
    /// Holds the moment the estimate runs out, which is the start time plus the estimated minutes.
    /// </summary>
    private DateTime _TaskTimerStartTime;

    #endregion

    #region Instance Members

    public decimal TimedTaskId
    {
      get
      {
        return _TimedTaskId;
      }
    }

    #endregion

    #region Constructors

    public TaskTimerManager(WorkingDayForm view)
    {
      _View = view;

      _TaskTimer = new Timer();
      // A 200 ms interval refreshes the caption and gauge five times per second.
      _TaskTimer.Interval = 200;
      _TaskTimer.Tick += OnTaskTimerTick;
    }

    #endregion

    #region Public Methods

    #region Event Handlers

    private void OnTaskTimerTick(object sender, EventArgs e)
    {
      ExceptionEventHandler.Run(RaiseOnTaskTimerTick, sender, e);
    }

    public void StopTaskTimer()
    {
      _TaskTimer.Stop();
      _View.SetFormCaption();
      _View.ResetTaskTimerGauge();

      _TimedTaskId = 0;
      TotalTimePaused = default(TimeSpan);

      _View.PauseButtonsEnabled(false);
      _View.ResumeButtonsEnabled(false);
    }

    #region Timed by The Today Task

    public void OnStartTodayTaskTimerClick(object sender, EventArgs e)
    {
      // Stopping first clears the previous task id and paused total, so they do not carry over
      // into the new countdown.
      StopTaskTimer();

      // Only a single selected row starts a timer. With zero or several rows the manager stays
      // stopped.
      if (_View.TodayTasksGridView.GetSelectedRows().Length == 1)
      {
        object id = _View.TodayTasksGridView.GetSelectedRowCellValue("Id");
        if (id != null)
        {
          _TimedTaskId = (int)id;
        }

        object taskDescription = _View.TodayTasksGridView.GetSelectedRowCellValue("Description");
        SetTimedTaskDescription(taskDescription);

        object taskDurationSelectedRow = _View.TodayTasksGridView.GetSelectedRowCellValue("DurationMinutes");
        StartTaskTimer(taskDurationSelectedRow);
      }
    }

    private void SetTimedTaskDescription(object taskDescription)
    {
      if (taskDescription != null)
      {
        // Example: for a task described as Report, this yields ('Report' on ...) followed by the
        // form's OldDate as a long date, using the translated word for on.
        _TimedTaskDescription = string.Format("('{0}' " + Translate("on") + " {1})", taskDescription, _View.OldDate.ToLongDateString());
      }
    }

    #endregion

    #region Timed by The Backlog Task

    public void OnStartUnplannedTaskTimerClick(object sender, EventArgs e)
    {
      StopTaskTimer();

      if (_View.UnplannedTasksGridView.GetSelectedRows().Length == 1)
      {
        object id = _View.UnplannedTasksGridView.GetSelectedRowCellValue("Id");
        if (id != null)
        {
          _TimedTaskId = (int)id;
        }

        object taskDescription = _View.UnplannedTasksGridView.GetSelectedRowCellValue("Description");
        SetTimedTaskDescription(taskDescription);

        object taskDurationSelectedRow = _View.UnplannedTasksGridView.GetSelectedRowCellValue("DurationMinutes");
        StartTaskTimer(taskDurationSelectedRow);
      }
    }

    #endregion

    private void StartTaskTimer(object durationMinutes)
    {
      // A null duration leaves the timer stopped. Otherwise the value must be a boxed int, or the
      // cast throws.
      if (durationMinutes != null)
      {
        _View.SetTaskTimerDigitalGaugeTooltip(_TimedTaskDescription);

        // Example: a 30-minute estimate started at 10:00 expires at 10:30.
        _TaskTimerStartTime = DateTime.Now.AddMinutes((int)durationMinutes);
        StartTime = DateTime.Now;
        _TaskTimer.Start();

        _View.PauseButtonsEnabled(true);
      }
    }

    public TimeSpan GetTimeDifference()
    {
      return _TaskTimerStartTime.Subtract(DateTime.Now);
    }

    public void ShowTaskTimerExpiredMessage()
    {
      MessageBox.Show(
        string.Format(Translate("Estimatedtimeexpired"), _TimedTaskDescription),
        Translate("Information"),
        MessageBoxButtons.OK,
        MessageBoxIcon.Asterisk);
    }

    private void RaiseOnTaskTimerTick(object sender, EventArgs e)
    {
      TimeSpan timeDifference = GetTimeDifference();
      // Adding the paused total moves the expiry later. A 30-minute estimate with 5 minutes paused
      // ends 35 minutes after start.
      timeDifference = timeDifference.Add(TotalTimePaused);

      // A non-negative seconds component keeps the countdown running. A negative one stops it,
      // flashes the window and reports expiry.
      if (timeDifference.Seconds >= 0)
      {
        var timerCaption = timeDifference.GetTimerCaptionFromTimeSpan();
        _View.SetTaskTimerDigitalGauge = timeDifference.GetTimerCaptionFromTimeSpan();
        _View.SetFormCaption("[" + timerCaption + "] - " + _View.GetDefaultFormCaption());
      }
      else
      {
        StopTaskTimer();
        FlashWindow.Flash(_View);
        ShowTaskTimerExpiredMessage();
      }
    }

    public void Pause()
    {
      // Disabling the timer halts ticks. PauseTime records the moment so Resume can measure the
      // pause.
      _TaskTimer.Enabled = false;
      PauseTime = DateTime.Now;

      _View.PauseButtonsEnabled(false);
      _View.ResumeButtonsEnabled(true);
    }

    public void Resume()
    {
      // Example: pausing at 10:10 and resuming at 10:13 adds three minutes to the total, so the
      // display continues from where it stopped.
      TotalTimePaused = TotalTimePaused.Add(DateTime.Now.Subtract(PauseTime));
      _TaskTimer.Enabled = true;

      _View.ResumeButtonsEnabled(false);
      _View.PauseButtonsEnabled(true);
    }

    #endregion

    #endregion

    protected static string Translate(string key)
    {
      return LocalizationManager.GetLocalizedText(key);
    }
  }
}
