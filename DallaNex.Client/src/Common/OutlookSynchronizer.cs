/*
 * Imports calendar appointments into planner tasks. It first loads the existing tasks into a
 * synchronization storage, then runs the DevExpress import synchronizer with two event handlers
 * attached. For each appointment, the synchronizing handler drops past or out-of-horizon items,
 * then creates one task per covered day, deletes a task and its occurrences, or queues a
 * replacement. The synchronized handler then links the newly created task ids to the appointment's
 * entry id, or carries out the queued replacement. The handlers share _ExternalEntryId,
 * _CurrentTasksIds and _AppointmentsToReplace, and the synchronized handler clears the two sets so
 * no state carries over to the next appointment. ProgressView must be set before Synchronize runs,
 * since every step reports through it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Exchange;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Outlook.Native;
using DallaNex.Client.Controls.Forms;
using log4net;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Data.Core.Utils;
using Iesi.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;
using DallaNex.Server.Common;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Common
{
    public class OutlookSynchronizer : IOutlookSynchronizer
    {
        #region Private members

        protected static readonly ILog Log = LogManager.GetLogger(typeof(OutlookSynchronizer));

        /// <summary>
        /// Storage the existing planner tasks are loaded into before the import; on delete the
        /// occurrence is removed here and from _OutlookSchedulerStorage.
        /// </summary>
        private readonly SchedulerStorageBase _OutlookSynchronizationSchedulerStorage;
        private readonly SchedulerStorageBase _OutlookSchedulerStorage;
        private readonly AppointmentImportSynchronizer _DxSynchronizer;
        private readonly WorkingDayForm _Parent;
        private readonly IClientUserSettings _UserSettings;
        /// <summary>
        /// Ids of tasks created while handling the current appointment, linked to its entry id and
        /// cleared in OnAppointmentSynchronized; the set ignores a repeated id.
        /// </summary>
        private readonly Iesi.Collections.Generic.ISet<int> _CurrentTasksIds = new HashedSet<int>();
        /// <summary>
        /// Outlook item queued by a Replace operation and consumed in OnAppointmentSynchronized,
        /// where the set is cleared after each appointment.
        /// </summary>
        private readonly Iesi.Collections.Generic.ISet<Outlook._AppointmentItem> _AppointmentsToReplace = new HashedSet<Outlook._AppointmentItem>();
        /// <summary>
        /// Entry id of the appointment being handled; null means no linked planner task yet, which
        /// makes CreateTaskOrRecurrentPattern create rather than update.
        /// </summary>
        private string _ExternalEntryId;
        /// <summary>
        /// Step number passed to ReportProgress; it only grows, by one after loading and by one per
        /// appointment examined.
        /// </summary>
        private int _ProgresCounter;

        private readonly int _ImportFromOutlookBehaviourOption;
        private readonly bool _ImportNewTasksAndReplaceExisting;
        private readonly bool _FullSynchronizationWithAddUpdateDelete;
        /// <summary>
        /// Static cache shared by every instance; it stays null until the first read and is set to
        /// an empty array after a failed read.
        /// </summary>
        private static string[] _OutlookCalendarPaths = null;

        #endregion

        public OutlookSynchronizer(SchedulerStorageBase outlookSynchronizationSchedulerStorage, 
            SchedulerStorageBase outlookSchedulerStorage, 
            WorkingDayForm parent, 
            IClientUserSettings userSettings, 
            AppointmentImportSynchronizer dxSynchronizer)
        {
            _OutlookSynchronizationSchedulerStorage = outlookSynchronizationSchedulerStorage;
            _OutlookSchedulerStorage = outlookSchedulerStorage;
            _Parent = parent;
            _UserSettings = userSettings;
            _DxSynchronizer = dxSynchronizer;
            // Settings are read once here, so changing them during a run has no effect on this
            // instance.
            _ImportFromOutlookBehaviourOption = _UserSettings.GetImportFromOutlookBehaviourOption();
            _ImportNewTasksAndReplaceExisting = _UserSettings.ImportNewTasksAndReplaceExisting();
            _FullSynchronizationWithAddUpdateDelete = _UserSettings.FullSynchronizationWithAddUpdateDelete();
        }

        #region IOutlookSynchronizer Members

        public OutlookSyncProgressForm ProgressView { get; set; }

        public DoWorkEventArgs DoWorkEventArgs { get; set; }

        public static string[] OutlookCalendarPaths
        {
            get
            {
                // Only a non-empty cache counts as a hit, so an empty array left by a failure
                // makes the next read query the helper again.
                if (_OutlookCalendarPaths != null && _OutlookCalendarPaths.Length > 0) return _OutlookCalendarPaths; 

                try
                {
                    Log.Info("Trying to get outlook calendar paths...");
                    _OutlookCalendarPaths = OutlookExchangeHelper.GetOutlookCalendarPaths();
                    // Logs only the first path, or ERROR PATH when the helper returned null or
                    // nothing; that result is still cached and returned, and because it is empty
                    // the next read retries.
                    Log.Info("Successfully got outlook calendar paths: " + (
                        _OutlookCalendarPaths != null && _OutlookCalendarPaths.Length > 0
                            ? _OutlookCalendarPaths[0]
                            : "ERROR PATH"));
                }
                catch (Exception x)
                {
                    Log.Info(x.Message + x.StackTrace);
                    _OutlookCalendarPaths = new string[0];
                    // The technical details go only to the log; the caller gets a localized
                    // message.
                    throw new ClientApplicationException(LocalizationManager.GetLocalizedText("OutlookCalendarPathsExceptionMsg"));
                }

                return _OutlookCalendarPaths;
            }
        }

        public void Synchronize()
        {
            ProgressView.ReportProgress(_ProgresCounter, " > Loading outlook tasks...");
            Log.Info(" > Loading outlook tasks...");
            // The constructor takes SchedulerStorageBase but this call needs SchedulerStorage, so
            // any other subclass throws InvalidCastException here.
            DitRemote.GetInstance().LoadOutlookTasksToStorage(DateTime.Today, (SchedulerStorage)_OutlookSynchronizationSchedulerStorage);
            Log.Info(" > Outlook tasks loaded...");
            ProgressView.ReportProgress(++_ProgresCounter, " > Outlook tasks loaded...");

            // Must be set before Synchronize so that GetForeignId in both handlers reads the entry
            // id field.
            _DxSynchronizer.ForeignIdFieldName = RecurrenceManager.EntryIdFieldName;
            _DxSynchronizer.AppointmentSynchronizing += OnAppointmentSynchronizing;
            _DxSynchronizer.AppointmentSynchronized += OnAppointmentSynchronized;

            var currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Raises OnAppointmentSynchronizing and then OnAppointmentSynchronized for each
                // appointment the importer processes.
                _DxSynchronizer.Synchronize();
            }
            finally
            {
                // Restored in finally so the wait cursor does not stay if the import throws.
                Cursor.Current = currentCursor;
            }
        }
        #endregion

        private void OnAppointmentSynchronizing(object sender, AppointmentSynchronizingEventArgs e)
        {
            // Assumes the Outlook importer raised the event; other argument types would throw
            // InvalidCastException.
            var outlookAppointmentSynchronizingEventArgs = ((OutlookAppointmentSynchronizingEventArgs)e);
            var appointment = e.Appointment;

            // Drops the time of day, e.g. a start of 3 May 14:30 gives 3 May 00:00; this day
            // drives the filter and is the first day the create loop covers.
            var dateTime = new DateTime(
                appointment.Start.Year, appointment.Start.Month, appointment.Start.Day, 0, 0, 0, 0);

            Log.Info("Calling CanAppointmentBeSynchronized...");
            var canBeSynchronized = CanAppointmentBeSynchronized(appointment, dateTime);

            if ( ! canBeSynchronized)
            {
                var isRecurring = ExceptionHandler.Eat(() => appointment.IsRecurring);

                if (isRecurring)
                {
                    ProgressView.ReportProgress(++_ProgresCounter, " > Ignoring inactive/past recurrent event: [" + dateTime.ToShortDateString() + "/" + appointment.Subject + "]");
                }
                else
                {
                    ProgressView.ReportProgress(++_ProgresCounter, " > Ignoring past event: [" + dateTime.ToShortDateString() + "/" + appointment.Subject + "]");
                }
                // Cancelling tells the importer to skip this appointment, so it is neither
                // created, deleted nor replaced.
                outlookAppointmentSynchronizingEventArgs.Cancel = true;
                return;
            }

            ProgressView.ReportProgress(++_ProgresCounter, " > Synchronizing event: [" + dateTime.ToShortDateString() + "/" + appointment.Subject + "]");
            Log.Info("Calling GetForeignId...");
            // Stored in the field for CreateTaskOrRecurrentPattern and the later handler; it is
            // null for appointments not yet linked to a task.
            _ExternalEntryId = ((IGetAppointmentForeignId)sender).GetForeignId(appointment) as string;

            switch (e.Operation)
            {
                case SynchronizeOperation.Create:
                {
                    Log.Info(string.Format("Create AppointmentSynchronizing {0} {1}", _ExternalEntryId ?? " / ", appointment.Subject));
                    var outlookAppointment = (Outlook._AppointmentItem)outlookAppointmentSynchronizingEventArgs.OutlookAppointment;
                    // The formatted text is cut to 950 characters before it is stored.
                    var formattedMessage = StringUtils.Truncate(
                        OutlookManager.FormatMessage(appointment.Start, appointment.End, appointment.Subject,
                                                appointment.Location, outlookAppointment.Organizer, appointment.AllDay), 950);
                    // The task type is chosen once from the start day and reused for every day of
                    // a multi-day appointment.
                    var taskTypeAction = GetTaskTypeAction(dateTime);
                    // The end minus 1 ms keeps a day that is only touched at midnight out of the
                    // loop. Start 3 May 09:00 and end 5 May 00:00 gives 3 and 4 May. 10:00–11:00
                    // on 3 May gives one pass. Start equal to end at 3 May 00:00 gives none.
                    for (var dt = dateTime; dt.CompareTo(appointment.End.AddMilliseconds(-1)) < 0; dt = dt.AddDays(1.0))
                        CreateTaskOrRecurrentPattern(appointment, dt, formattedMessage, taskTypeAction);
                    break;
                }
                // Deletes are acted on only under full synchronization; otherwise no case matches
                // and the operation is ignored.
                case SynchronizeOperation.Delete when _FullSynchronizationWithAddUpdateDelete:
                {
                    Log.Info(string.Format("Delete AppointmentSynchronizing {0} {1}", _ExternalEntryId ?? " / ", appointment.Subject));
                    var id = DitRemote.GetInstance().DeleteTaskAndRecurrencePattern(_ExternalEntryId, appointment);
                    // A zero id is taken as nothing deleted; otherwise the occurrence is removed
                    // from both storages so their views drop it without a reload.
                    if (id != 0)
                    {
                        DitSchedulerStorage.GetInstance().RemoveOccurrence((SchedulerStorage)_OutlookSynchronizationSchedulerStorage,
                                                                              appointment, id);
                        DitSchedulerStorage.GetInstance().RemoveOccurrence((SchedulerStorage)_OutlookSchedulerStorage,
                                                                              appointment, id);
                    }
                    break;
                }
                case SynchronizeOperation.Replace:
                {
                    Log.Info(string.Format("Replace AppointmentSynchronizing {0} {1}", _ExternalEntryId ?? " / ", appointment.Subject));
                    // The replace is only queued here, and is carried out in
                    // OnAppointmentSynchronized once the importer has finished with the
                    // appointment.
                    if (_ImportNewTasksAndReplaceExisting || _FullSynchronizationWithAddUpdateDelete)
                    {
                        var outlookAppointment = (Outlook._AppointmentItem)outlookAppointmentSynchronizingEventArgs.OutlookAppointment;
                        _AppointmentsToReplace.Add(outlookAppointment);
                    }
                    break;
                }
            }
        }

        private void OnAppointmentSynchronized(object sender, AppointmentSynchronizedEventArgs e)
        {
            var appointment = e.Appointment;
            _ExternalEntryId = ((IGetAppointmentForeignId)sender).GetForeignId(e.Appointment) as string;

            // Linking created tasks takes precedence; a queued replace runs only when no task was
            // created for this appointment.
            if (_CurrentTasksIds.Count > 0)
            {
                var appointmentType = appointment.Type;
                foreach (var taskId in _CurrentTasksIds)
                {
                    // With a null entry id the created tasks stay unlinked, but the ids are still
                    // cleared below.
                    if (_ExternalEntryId != null)
                    {
                        DitRemote.GetInstance().UpdateOutlookTaskWithExternalEntryId(taskId, _ExternalEntryId, appointmentType);
                    }
                }
            }
            else if (_AppointmentsToReplace.Count > 0)
            {
                // The synchronizing event adds at most one item and both sets are cleared per
                // appointment, so the first element is the one queued for this appointment.
                var outlookAppointment = _AppointmentsToReplace.ToList()[0];

                var formattedMessage = StringUtils.Truncate(OutlookManager.FormatMessage(appointment.Start, 
                    appointment.End, appointment.Subject, appointment.Location, 
                    outlookAppointment.Organizer, appointment.AllDay), 950);

                var appointmentStarDate = new DateTime(appointment.Start.Year, appointment.Start.Month,
                    appointment.Start.Day, 0, 0, 0, 0);

                // Same day loop as in the Create case: one replace call per covered day, all with
                // the same text and entry id.
                for (var dt = appointmentStarDate; dt.CompareTo(appointment.End.AddMilliseconds(-1)) < 0; dt = dt.AddDays(1.0))
                    DitRemote.GetInstance().ReplaceTaskOrRecurrentPattern(appointment, dt, formattedMessage, _ExternalEntryId);
            }

            // Clearing here means the next appointment's handlers start with empty sets.
            _CurrentTasksIds.Clear();
            _AppointmentsToReplace.Clear();
        }

        private DitEnums.TaskTypeAction GetTaskTypeAction(DateTime dateTime)
        {
            DitEnums.TaskTypeAction taskTypeToCreate;
            // AlwaysImportToClosedList gives Today and AlwaysImportToUrgentList gives Urgent. Any
            // other value asks the remote side whether that day's list is closed and picks Urgent
            // if it is.
            if (_ImportFromOutlookBehaviourOption.Equals((int) DitEnums.ImportFromOutlookBehaviourOptions.AlwaysImportToClosedList))
            {
                taskTypeToCreate = DitEnums.TaskTypeAction.Today;
                
            }
            else if (_ImportFromOutlookBehaviourOption.Equals((int) DitEnums.ImportFromOutlookBehaviourOptions.AlwaysImportToUrgentList))
            {
                taskTypeToCreate = DitEnums.TaskTypeAction.Urgent;
            }
            else
            {
                var listClosed = DitRemote.GetInstance().IsListClosed(dateTime);
                taskTypeToCreate = listClosed
                    ? DitEnums.TaskTypeAction.Urgent
                    : DitEnums.TaskTypeAction.Today;
            }
            return taskTypeToCreate;
        }

        private void CreateTaskOrRecurrentPattern(Appointment appointment, DateTime dateTime, string formattedMessage,
            DitEnums.TaskTypeAction taskTypeAction)
        {
            var type = appointment.Type;
            var isRecurrencePattern = true;
            // Changed or deleted occurrences pass false, while every other type, including
            // non-recurring appointments, passes true.
            if (type == AppointmentType.DeletedOccurrence || type == AppointmentType.ChangedOccurrence) isRecurrencePattern = false;
            if (_ExternalEntryId == null)
            {
                // The available minutes are read from the parent form at the moment each task is
                // created.
                var id = DitRemote.GetInstance().CreateTaskOrRecPattern(appointment, dateTime,
                    formattedMessage, isRecurrencePattern, taskTypeAction, _Parent.GetAvailableMinutes());
                // The id is linked to the appointment's entry id once the importer raises
                // AppointmentSynchronized.
                _CurrentTasksIds.Add(id);  
            }
            else
            {
                // An update records no id, so OnAppointmentSynchronized has nothing to link for
                // this appointment.
                DitRemote.GetInstance().UpdateOutlookTask(_ExternalEntryId, appointment, formattedMessage);
            }
        }

        private bool CanAppointmentBeSynchronized(Appointment appointment, DateTime dateTime)
        {
            var canBeSynchronized = true;
            var isRecurring = ExceptionHandler.Eat(() => appointment.IsRecurring);
            if (isRecurring)
            {
                var recurrenceEnd = appointment.RecurrenceInfo.End;
                // A series passes if it ends today or later, or if it has no end date and started
                // on or before today; the horizon setting is not applied to series.
                canBeSynchronized = recurrenceEnd.CompareTo(DateTime.Today) >= 0 ||
                    appointment.RecurrenceInfo.Range == RecurrenceRange.NoEndDate && appointment.RecurrenceInfo.Start.CompareTo(DateTime.Today) <= 0;
            }
            else
            {
                //Only future events or the ones taking place today can be synchronized
                canBeSynchronized = dateTime.CompareTo(DateTime.Today) >= 0;

                // The horizon excludes its end day. For Week with today 3 May, days up to 9 May
                // pass. Month uses AddMonths, so 31 Jan gives a limit of the last day of February.
                // Any other scope value keeps only the not-in-the-past check.
                var importTaskOption = _UserSettings.SynchronizationScope();
                if (importTaskOption.Equals((int)DitEnums.SynchronizationScopes.NextWeek))
                {
                    var weekLater = DateTime.Today.AddDays(7);
                    canBeSynchronized &= dateTime.CompareTo(weekLater) < 0;
                }
                else if (importTaskOption.Equals((int)DitEnums.SynchronizationScopes.NextMonth))
                {
                    var monthLater = DateTime.Today.AddMonths(1);
                    canBeSynchronized &= dateTime.CompareTo(monthLater) < 0;
                }
                else if (importTaskOption.Equals((int)DitEnums.SynchronizationScopes.Next3Months))
                {
                    var quarterLater = DateTime.Today.AddMonths(3);
                    canBeSynchronized &= dateTime.CompareTo(quarterLater) < 0;
                }
            }
            return canBeSynchronized;
        }

        private static string FormatAppointmentString(Appointment apt)
        {
            // Gives e.g. [Normal] Review for a normal appointment with that subject, and the text
            // Null for a null reference.
            return apt == null ? "Null" : string.Format("[{0}] {1}", apt.Type, apt.Subject);
        }
    }
}
