/*
 * Imports appointments from the default Outlook calendar into the planner as tasks, using Outlook
 * COM interop. TryImport (at startup) and StartSynchronizingWithOutlook (on request) first get an
 * Outlook Application through CreateApplicationObject, which attaches to a running Outlook or
 * starts one. They then open a modal progress form that is handed this manager; a manual run at
 * a synchronization level other than ImportNewTasksOnly opens the two-way OutlookSynchronizer's
 * progress form instead.
 * SynhronizeWithOutlook needs Appointments, AppointmentsCount, ProgressView and DoWorkEventArgs
 * set beforehand; it filters each item with CanAppointmentBeSynchronized and passes the ones it
 * keeps to ProcessAppointment, which sends them to DitRemote. _ApplicationObject, the progress
 * counter and the behaviour option are shared across calls, and ApplicationQuit releases the COM
 * object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Outlook.Native;
using DallaNex.Client.Common.AopInterceptors;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Outlook;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.Utils;
using DallaNex.Server.Data.Enumerations;
using log4net;
using Microsoft.Office.Interop.Outlook;
using Application=Microsoft.Office.Interop.Outlook.Application;
using Exception=Microsoft.Office.Interop.Outlook.Exception;

namespace DallaNex.Client.Common
{
    /// <summary>
    /// Holds one Outlook Application COM reference in _ApplicationObject for its lifetime;
    /// ApplicationQuit must run to release it.
    /// </summary>
    public class OutlookManager : IOutlookManager
    {
        private readonly WorkingDayForm _Parent;
        private readonly IClientUserSettings _UserSettings;
        private Application _ApplicationObject;


        /// <summary>
        /// Running count of reported items, used as the progress value;
        /// StartSynchronizingWithOutlook resets it to zero, TryImport does not.
        /// </summary>
        private int _ProgresCounter;
        private static readonly ILog _Log = LogManager.GetLogger(typeof (OutlookManager));
        /// <summary>
        /// Decides the kind of task created: 0 always creates a task, 2 always creates a finished
        /// task, and any other value depends on whether the day's list is closed (see
        /// GetTaskTypeAction).
        /// </summary>
        private int _ImportFromOutlookBehaviourOption;

        public OutlookManager(WorkingDayForm parentWindow)
        {
            _Parent = parentWindow;
            _UserSettings = parentWindow.UserSettings;

            // Read once here and read again in StartSynchronizingWithOutlook, so a manual run
            // picks up a setting changed since construction.
            _ImportFromOutlookBehaviourOption = _UserSettings.GetImportFromOutlookBehaviourOption();
        }

        /// <summary>
        /// Checked by SynhronizeWithOutlook before it enumerates Appointments; zero means nothing
        /// is processed.
        /// </summary>
        public int AppointmentsCount { get; set; }
        public Items Appointments { get; set; }

        public OutlookImportProgressForm ProgressView { get; set; }
        /// <summary>
        /// Set by the caller before SynhronizeWithOutlook runs, since cancellation writes Cancel
        /// and Result into it.
        /// </summary>
        public DoWorkEventArgs DoWorkEventArgs { get; set; }

        [HandleError]
        public void TryImport()
        {
            // Does nothing unless the user chose to import at startup.
            if (_UserSettings.AlwaysImportOutlookTasksAtStartup())
            {
                // The splash screen is stopped so the modal progress dialog can show, and it is
                // restarted afterwards whether or not Outlook could be reached.
                NcSplashScreen.Stop();
                CreateApplicationObject();
                // Null when the ActiveX installer check was declined or attaching failed without
                // an exception, and then no dialog opens.
                if (_ApplicationObject != null)
                {
                    var progressForm = new OutlookImportProgressForm(_Parent, _UserSettings, this);
                    progressForm.ShowDialog();
                }
                NcSplashScreen.StartOnStartUp(typeof (StartupSplashScreen));
            }
        }

        [HandleError]
        public void StartSynchronizingWithOutlook()
        {
            _ProgresCounter = 0;
            _ImportFromOutlookBehaviourOption = _UserSettings.GetImportFromOutlookBehaviourOption();

            CreateApplicationObject();
            if (_ApplicationObject != null)
            {
                // Only adding new tasks keeps this import; the other synchronization levels run the
                // two-way synchronizer on the main window's synchronization storage.
                var progressForm = _UserSettings.ImportNewTasksOnly()
                    ? (XtraForm) new OutlookImportProgressForm(_Parent, _UserSettings, this)
                    : new OutlookSyncProgressForm(_Parent, new OutlookSynchronizer(_Parent.OutlookSynchronizationSchedulerStorage, _Parent.OutlookSchedulerStorage,
                        _Parent, _UserSettings, _Parent.OutlookSynchronizationSchedulerStorage.CreateOutlookImportSynchronizer()));
                progressForm.ShowDialog();
            }
        }

        /// <summary>
        /// Restrict limits the default calendar folder to items whose message class is exactly
        /// IPM.Appointment.
        /// </summary>
        public Items GetAppointments()
        {
            MAPIFolder folder = _ApplicationObject.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
            return folder.Items.Restrict("[MessageClass]='IPM.Appointment'");
        }


        /// <summary>
        /// Runs inside the progress form's work; every item, whether skipped or imported, adds one
        /// to _ProgresCounter and reports one message.
        /// </summary>
        public void SynhronizeWithOutlook()
        {
            if (AppointmentsCount != 0)
            {
                foreach (AppointmentItem appointment in Appointments)
                {
                    // Cancellation is checked once per item, before any work on it, so an item
                    // already being processed is finished first.
                    if (ProgressView.CancellationPending())
                    {
                        DoWorkEventArgs.Cancel = true;
                        // Leaves the loop with Result false; when the loop ends normally this
                        // method sets no Result.
                        DoWorkEventArgs.Result = false; // Synchronization not completed - cancelled
                        break;
                    }

                    // Midnight of the start day; it is used in progress text and as the first day
                    // passed to ProcessAppointment.
                    DateTime convStartDate = new DateTime(appointment.Start.Year, appointment.Start.Month, appointment.Start.Day, 0, 0, 0);

                    if (!CanAppointmentBeSynchronized(appointment))
                    {
                        // The skip message tells recurring items from single past items;
                        // IsRecurring is read through ExceptionHandler.Eat so that a failing COM
                        // property read is handled there.
                        if (ExceptionHandler.Eat(()=>appointment.IsRecurring))
                            ProgressView.ReportProgress(_ProgresCounter += 1, LocalizationManager.GetLocalizedText("IgnoringInactivePastRecurrentEvent") + convStartDate.ToShortDateString() + "/" + appointment.Subject + "]");
                        else
                            ProgressView.ReportProgress(_ProgresCounter += 1, LocalizationManager.GetLocalizedText("IgnoringPastEvent") + convStartDate.ToShortDateString() + "/" + appointment.Subject + "]");
                    }
                    else
                    {
                        ProgressView.ReportProgress(_ProgresCounter += 1, LocalizationManager.GetLocalizedText("SynchronizingEvent") + convStartDate.ToShortDateString() + "/" + appointment.Subject + "]");
                        
                        ProcessAppointment(appointment, convStartDate);
                    }

                }
            }
        }


        /// <summary>
        /// Builds one description and task type for the appointment, then calls
        /// DitRemote.CreateTaskOrRecPattern once for each day that the loop below counts.
        /// </summary>
        private void ProcessAppointment(AppointmentItem appointment, DateTime startDate)
        {
            // The summary from FormatMessage is cut to at most 950 characters before it is sent.
            string desc =
                StringUtils.Truncate(FormatMessage(appointment.Start, appointment.End, appointment.Subject,
                                            appointment.Location, appointment.Organizer, appointment.AllDayEvent), 950);

            DitEnums.TaskTypeAction taskType = GetTaskTypeAction(startDate);

            // Outlook occurrences map to Occurrence, recurrence masters to Pattern, and everything
            // else stays Normal.
            AppointmentType aptType = AppointmentType.Normal;

            if (appointment.RecurrenceState == OlRecurrenceState.olApptOccurrence)
                aptType = AppointmentType.Occurrence;
            else if (appointment.RecurrenceState == OlRecurrenceState.olApptMaster)
                aptType = AppointmentType.Pattern;

            // Day cursor, starting at midnight of the start day. Example: start on the 15th at
            // 09:00 and end on the 15th at 10:00 gives one pass; an event from the 15th 00:00 to
            // the 17th 00:00 gives two passes (15th and 16th).
            DateTime convStartD = startDate;

            // if appointment ends on 16th of, it means that a valid (active) date is to 15th at 23:59:59 because of End Time
            while (convStartD.CompareTo(appointment.End.AddMilliseconds(-1)) < 0)
            {

                bool allDay = true;
                // aptType is set above only to Normal, Occurrence or Pattern, so allDay stays true
                // here.
                if (aptType == AppointmentType.DeletedOccurrence || aptType == AppointmentType.ChangedOccurrence) allDay = false;

                // A new scheduler Appointment is built for each pass and may be null if reading
                // the Outlook item failed (see CreateAppointment).
                Appointment apt = CreateAppointment(appointment);

                // The Outlook EntryID goes with the task, together with the minutes still
                // available from the parent form.
                DitRemote.GetInstance().CreateTaskOrRecPattern(appointment.EntryID, apt, convStartD, desc, allDay,taskType, _Parent.GetAvailableMinutes(),aptType);

                convStartD = convStartD.AddDays(1);
            }
        }


        private void HandleExceptions(AppointmentItem appointment)
        {
            if (appointment.IsRecurring)
            {
                Exceptions exceptions = appointment.GetRecurrencePattern().Exceptions;
                foreach (Exception exc in exceptions)
                {
                    if (exc.Deleted)
                    {
                        AppointmentItem item = exc.AppointmentItem;
                        DateTime dt = new DateTime(exc.OriginalDate.Year, exc.OriginalDate.Month, exc.OriginalDate.Day,
                                                   appointment.Start.Hour, appointment.Start.Month, appointment.Start.Second);
                    }
                    else
                    {
                        AppointmentItem item = exc.AppointmentItem;
                        DateTime dt = new DateTime(exc.OriginalDate.Year, exc.OriginalDate.Month, exc.OriginalDate.Day,
                                                   appointment.Start.Hour, appointment.Start.Month, appointment.Start.Second);
                    }
                }
            }
        }

        /// <summary>
        /// Options 0 and 2 fix the result; any other option asks DitRemote whether the list for
        /// that date is closed and returns FinishedTask if it is, Task if not.
        /// </summary>
        private DitEnums.TaskTypeAction GetTaskTypeAction(DateTime dateTime)
        {
            DitEnums.TaskTypeAction taskType;

            if (_ImportFromOutlookBehaviourOption.Equals(0))
                taskType = DitEnums.TaskTypeAction.Today;
            else if (_ImportFromOutlookBehaviourOption.Equals(2))
                taskType = DitEnums.TaskTypeAction.Urgent;
            else
            {
                bool isInactive = DitRemote.GetInstance().IsListClosed(dateTime);
                taskType = isInactive ? DitEnums.TaskTypeAction.Urgent : DitEnums.TaskTypeAction.Today;
            }

            return taskType;
        }


        /// <summary>
        /// Starts from the all-day template filled with start date, end date and a newline. For
        /// timed events it uses a second template with weekday, date, start time, end time and a
        /// newline instead. Then it appends Who, Subject and Location lines, each only when its
        /// value is non-empty.
        /// </summary>
        public static string FormatMessage(DateTime startDateTime, DateTime end, string subject, string location,
                                    string organizer, bool isAllDayEvent)
        {
            string appSummary = string.Format(LocalizationManager.GetLocalizedText("WhenAllDayEventMessage"),
                                              startDateTime.ToShortDateString(), end.ToShortDateString(), Environment.NewLine);

            if (!isAllDayEvent)
            {
                string startTime = startDateTime.ToShortTimeString();
                string endTime = end.ToShortTimeString();

                appSummary = string.Format(LocalizationManager.GetLocalizedText("WhenEventMessage"),
                                           new object[]{startDateTime.DayOfWeek, startDateTime.ToShortDateString(), startTime, endTime, Environment.NewLine});
            }


            if (!string.IsNullOrEmpty(organizer))
                appSummary += LocalizationManager.GetLocalizedText("Who") + organizer + Environment.NewLine;

            if (!string.IsNullOrEmpty(subject))
                appSummary += LocalizationManager.GetLocalizedText("Subject") + subject + Environment.NewLine;

            if (!string.IsNullOrEmpty(location))
                appSummary += LocalizationManager.GetLocalizedText("Location") + location + Environment.NewLine;

            return appSummary;
        }

        /// <summary>
        /// A recurring item passes if its pattern ends today or later, or if it has no end date and
        /// its start is not after today. A single item must start today or later and, depending on
        /// the scope setting, before an upper bound.
        /// </summary>
        public bool CanAppointmentBeSynchronized(AppointmentItem appointment)
        {
            var startDate = new DateTime(appointment.Start.Year, appointment.Start.Month, appointment.Start.Day, 0, 0, 0);
            
            bool canBeSynchronized;

            bool isRecurring = ExceptionHandler.Eat(() => appointment.IsRecurring);

            if (isRecurring)
            {
                RecurrencePattern pattern = appointment.GetRecurrencePattern();

                // Uses the non-short-circuit |, so both comparisons are always evaluated.
                canBeSynchronized = pattern.PatternEndDate.CompareTo(DateTime.Today) >= 0 |  (pattern.NoEndDate && pattern.StartTime.CompareTo(DateTime.Today) <= 0);
            }
            else
            {
                // Compares whole days, so an item that started earlier today still counts.
                canBeSynchronized = startDate.CompareTo(DateTime.Today) >= 0;

                int synchronizationScope = _UserSettings.SynchronizationScope();

                // Scope 0 is one week, 1 is one month and 2 is three months; any other value sets
                // no upper bound. Example: with today the 10th and scope 0, the bound is the 17th,
                // so an item on the 16th passes and one on the 17th does not.
                if (synchronizationScope.Equals(0))
                {
                    DateTime futureParam = DateTime.Today.AddDays(7);
                    // date between today and the futureParam
                    canBeSynchronized &= startDate.CompareTo(futureParam) < 0;
                }
                else if (synchronizationScope.Equals(1))
                {
                    DateTime futureParam = DateTime.Today.AddMonths(1);
                    // date between today and the futureParam
                    canBeSynchronized &= startDate.CompareTo(futureParam) < 0;
                }
                else if (synchronizationScope.Equals(2))
                {
                    DateTime futureParam = DateTime.Today.AddMonths(3);
                    // date between today and the futureParam
                    canBeSynchronized &= startDate.CompareTo(futureParam) < 0;
                }
            }

            return canBeSynchronized;
        }

        /// <summary>
        /// Returns null when the ActiveX installer check is declined or when a
        /// FileNotFoundException is logged. It throws ClientApplicationException when the user
        /// refuses to close a running Outlook that could not be reached, or when Outlook cannot be
        /// started.
        /// </summary>
        public Application CreateApplicationObject()
        {
            if (!CheckActiveXInstallerService())
            {
                return null;
            }

            // Cleared first so an earlier reference is never returned after a failed attach.
            _ApplicationObject = null;


            // Attaching to a running instance is tried only when an OUTLOOK process exists;
            // otherwise a new instance is created.
            Process[] p = Process.GetProcessesByName("OUTLOOK");
            if (p.Length > 0)
            {
                try
                {
                    // get the currently running instance of outlook
                    _ApplicationObject = Marshal.GetActiveObject("Outlook.Application") as Application;
                }
                catch (COMException ex)
                {
                    _Log.Error(ex);
                    string warning = LocalizationManager.GetLocalizedText("OutlookInstanceDetectedExceptionYesNoMsg");
                    DialogResult d = XtraMessageBox.Show(warning, LocalizationManager.GetLocalizedText("Warning"),
                                                         MessageBoxButtons.YesNo);

                    // Yes kills the first OUTLOOK process, polls every 100 ms until it exits,
                    // waits one more second, and then starts a fresh instance below.
                    if (d == DialogResult.Yes)
                    {
                        _Parent.Cursor = Cursors.WaitCursor;
                        p[0].Kill();
                        while (!p[0].HasExited)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        System.Threading.Thread.Sleep(1000);
                        _Parent.Cursor = Cursors.Default;
                    }
                    else
                        throw new ClientApplicationException(LocalizationManager.GetLocalizedText("CannotSynchronizeOutlookExceptionMsg"));

                    // open new instance
                    _ApplicationObject = CreateApplication();
                }
                catch (System.IO.FileNotFoundException ioExc)
                {
                    _Log.Error(ioExc); // absolutely unlikely - but log it
                }
            }

            else
            {
                try
                {
                    _ApplicationObject = CreateApplication();
                }
                catch (COMException ex)
                {
                    _Log.Error(ex);
                    throw new ClientApplicationException(LocalizationManager.GetLocalizedText("OutlookNotInstalledExceptionMsg"));
                }
            }

            return _ApplicationObject;
        }

        /// <summary>
        /// Operating system major versions below 6, and systems other than Windows NT (which have
        /// no such service), skip the check. Otherwise the user is asked
        /// again and again while the AxInstSV service is not running, until it runs (true) or they
        /// answer No (false).
        /// </summary>
        private bool CheckActiveXInstallerService()
        {
            if (Environment.OSVersion.Version.Major < 6 || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return true;
            }

            var controller = new ServiceController("AxInstSV");
            while (controller.Status != ServiceControllerStatus.Running)
            {
                DialogResult serviceRunningDia = MessageBox.Show(LocalizationManager.GetLocalizedText("AxInstSVServiceNotRunning"), LocalizationManager.GetLocalizedText("Question"),
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question);

                if (serviceRunningDia == DialogResult.No)
                {
                    return false;
                }
                // status from running service need to be refreshed

                controller = new ServiceController("AxInstSV");
            }

            return true;
        }

        /// <summary>
        /// Logs on to the MAPI namespace with the named profile and no dialog; if that throws, it
        /// logs on again showing the profile dialog. The namespace reference is dropped, and only
        /// the Application is returned.
        /// </summary>
        private static Application CreateApplication()
        {
            var outlookObj = new ApplicationClass();

            NameSpace nameSpace = outlookObj.GetNamespace("MAPI");
            try
            {
                nameSpace.Logon("Outlook", "", false, true);
            }
            catch (System.Exception)
            {
                nameSpace.Logon("", "", true, true);
            }

            nameSpace = null;

            return outlookObj;
        }

        public Application ApplicationObject
        {
            get { return _ApplicationObject ; }
        }

        /// <summary>
        /// Quits Outlook and fully releases the COM reference. The collect, wait-for-finalizers,
        /// collect sequence frees runtime callable wrappers still pending finalization.
        /// </summary>
        public void ApplicationQuit()
        {
            if (_ApplicationObject != null)
            {
                _ApplicationObject.Quit();
                Marshal.FinalReleaseComObject(_ApplicationObject);
                _ApplicationObject = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Any exception while building is swallowed and null is returned, so callers receive null
        /// instead of an error.
        /// </summary>
        protected internal virtual Appointment CreateAppointment(_AppointmentItem olApt)
        {
            try
            {
                var apt = CreateAppointment(olApt.IsRecurring);
                InitAppointmentProperties(apt, olApt);
                return apt;
            }
            catch
            {
            }

            return null;
        }
        /// <summary>
        /// A Pattern appointment carries RecurrenceInfo, which InitAppointmentPatternProperties
        /// fills; Normal does not.
        /// </summary>
        protected internal virtual Appointment CreateAppointment(bool pattern)
        {
            AppointmentType t = pattern ? AppointmentType.Pattern : AppointmentType.Normal;
            var apt = new Appointment(t);
            return apt;
        }

        protected internal virtual void InitAppointmentProperties(Appointment apt, _AppointmentItem olApt)
        {
            // AllDay is cleared before Start and End are assigned, so the times are set on a timed
            // appointment; the real all-day flag is applied afterwards.
            apt.AllDay = false;

            apt.Start = olApt.Start;
            apt.End = olApt.End;

            apt.AllDay = olApt.AllDayEvent;
            apt.Subject = olApt.Subject;
            apt.Location = olApt.Location;
            // A failed Body read leaves Description unset instead of aborting the whole
            // appointment.
            try
            {
                apt.Description = olApt.Body;
            }
            catch
            {
            }

            if (apt.Type == AppointmentType.Pattern)
                InitAppointmentPatternProperties(apt, olApt);
        }

        protected internal virtual RecurrencePattern GetOutlookRecurrencePattern(_AppointmentItem olApt)
        {
            return olApt.GetRecurrencePattern();
        }

        protected internal virtual void ReleaseOutlookObject(object obj)
        {
            OutlookUtils.ReleaseOutlookObject(obj);
        }

        /// <summary>
        /// The Outlook pattern object is released in finally, even when filling RecurrenceInfo
        /// throws. The pattern's Start and Duration are then copied from the filled info.
        /// </summary>
        protected internal virtual void InitAppointmentPatternProperties(Appointment pattern, _AppointmentItem olApt)
        {
            RecurrencePattern olPattern = GetOutlookRecurrencePattern(olApt);
            try
            {
                RecurrenceInfo rinfo = pattern.RecurrenceInfo;
                InitRecurrenceInfo(rinfo, olPattern, pattern.AllDay);

                pattern.Start = rinfo.Start;
                pattern.Duration = rinfo.Duration;
            }
            finally
            {
                ReleaseOutlookObject(olPattern);
                olPattern = null;
            }
        }

        /// <summary>
        /// Start is the pattern start date, plus the time of day of StartTime unless the pattern is
        /// all-day. Duration comes from minutes. A pattern with an end becomes a fixed occurrence
        /// count.
        /// </summary>
        protected internal virtual void InitRecurrenceInfo(RecurrenceInfo rinfo, RecurrencePattern olPattern, bool allDayPattern)
        {
            rinfo.Start = olPattern.PatternStartDate;
            if (!allDayPattern)
                rinfo.Start = rinfo.Start + olPattern.StartTime.TimeOfDay;
            rinfo.Duration = TimeSpan.FromMinutes(olPattern.Duration);

            if (olPattern.NoEndDate)
                rinfo.Range = RecurrenceRange.NoEndDate;
            else
            {
                rinfo.Range = RecurrenceRange.OccurrenceCount;
                rinfo.OccurrenceCount = olPattern.Occurrences;
            }
            switch (olPattern.RecurrenceType)
            {
                case OlRecurrenceType.olRecursDaily:
                    rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Daily;
                    rinfo.Periodicity = olPattern.Interval;
                    rinfo.WeekDays = WeekDays.EveryDay;
                    break;
                case OlRecurrenceType.olRecursWeekly:
                    int interval = olPattern.Interval;
                    // A weekly pattern with interval 0 is mapped to a daily recurrence on work
                    // days with periodicity 1.
                    if (interval == 0)
                    {
                        rinfo.Type = RecurrenceType.Daily;
                        rinfo.WeekDays = WeekDays.WorkDays;
                        rinfo.Periodicity = 1;
                    }
                    else
                    {
                        rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Weekly;
                        rinfo.Periodicity = olPattern.Interval;
                        // The Outlook day mask is cast straight to WeekDays, so the two must share
                        // the same bit layout; the same holds for Instance cast to WeekOfMonth
                        // below.
                        rinfo.WeekDays = (WeekDays)olPattern.DayOfWeekMask;
                    }
                    break;
                case OlRecurrenceType.olRecursMonthly:
                    rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Monthly;

                    rinfo.DayNumber = olPattern.DayOfMonth;
                    rinfo.Periodicity = olPattern.Interval;
                    // Day-of-month monthly recurrence; WeekOfMonth None makes DayNumber the
                    // deciding value.
                    rinfo.WeekOfMonth = WeekOfMonth.None;
                    break;
                case OlRecurrenceType.olRecursMonthNth:
                    rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Monthly;
                    rinfo.WeekOfMonth = (WeekOfMonth)olPattern.Instance;
                    rinfo.WeekDays = (WeekDays)olPattern.DayOfWeekMask;
                    rinfo.Periodicity = olPattern.Interval;
                    break;
                case OlRecurrenceType.olRecursYearly:
                    rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Yearly;
                    rinfo.Month = olPattern.MonthOfYear;
                    rinfo.DayNumber = olPattern.DayOfMonth;
                    // Yearly patterns always use periodicity 1, whatever Interval the Outlook
                    // pattern has.
                    rinfo.Periodicity = 1;
                    rinfo.WeekOfMonth = WeekOfMonth.None;
                    break;
                case OlRecurrenceType.olRecursYearNth:
                    rinfo.Type = DevExpress.XtraScheduler.RecurrenceType.Yearly;
                    rinfo.Month = olPattern.MonthOfYear;
                    rinfo.WeekOfMonth = (WeekOfMonth)olPattern.Instance;
                    rinfo.WeekDays = (WeekDays)olPattern.DayOfWeekMask;
                    rinfo.Periodicity = 1;
                    // Recurrence types not listed leave rinfo.Type as it was.
                    break;
            }
        }

        

        
    }
}
