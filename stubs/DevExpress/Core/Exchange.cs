// Stand-in for the DevExpress XtraScheduler exchange classes (DevExpress.XtraScheduler.Exchange,
// .Outlook, .Outlook.Native): the import synchronizer that matches outside appointments to stored ones
// by a foreign id field, the one that imports the Outlook calendar, its event arguments, and the
// Outlook helpers the client calls.
// Written from the callers in this repository; only the members they use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DevExpress.XtraScheduler.Exchange
{
    public enum SynchronizeOperation
    {
        Create = 0,
        Replace = 1,
        Delete = 2
    }

    /// <summary>
    /// Gives the outside id an appointment is linked to.
    /// </summary>
    public interface IGetAppointmentForeignId
    {
        object GetForeignId(Appointment apt);
    }

    public class AppointmentSynchronizingEventArgs : CancelEventArgs
    {
        public AppointmentSynchronizingEventArgs(Appointment appointment, SynchronizeOperation operation)
        {
            Appointment = appointment;
            Operation = operation;
        }

        public Appointment Appointment { get; private set; }
        public SynchronizeOperation Operation { get; private set; }
    }

    public class AppointmentSynchronizedEventArgs : EventArgs
    {
        public AppointmentSynchronizedEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; private set; }
    }

    public delegate void AppointmentSynchronizingEventHandler(object sender, AppointmentSynchronizingEventArgs e);

    public delegate void AppointmentSynchronizedEventHandler(object sender, AppointmentSynchronizedEventArgs e);

    /// <summary>
    /// Imports outside appointments into a storage. Each outside appointment whose foreign id is
    /// not yet in the storage is created, one already there is replaced, and a stored appointment
    /// whose foreign id the outside source no longer has is deleted. Every step raises
    /// AppointmentSynchronizing (which may cancel it) and then AppointmentSynchronized.
    /// </summary>
    public abstract class AppointmentImportSynchronizer : IGetAppointmentForeignId
    {
        private readonly SchedulerStorageBase _Storage;

        protected AppointmentImportSynchronizer(SchedulerStorageBase storage)
        {
            _Storage = storage;
        }

        public event AppointmentSynchronizingEventHandler AppointmentSynchronizing;

        public event AppointmentSynchronizedEventHandler AppointmentSynchronized;

        /// <summary>
        /// Name of the custom field that holds the outside id of a stored appointment.
        /// </summary>
        public string ForeignIdFieldName { get; set; }

        public SchedulerStorageBase Storage
        {
            get { return _Storage; }
        }

        public object GetForeignId(Appointment apt)
        {
            return apt.CustomFields[ForeignIdFieldName];
        }

        public void Synchronize()
        {
            var sourceIds = new List<object>();
            foreach (KeyValuePair<object, Appointment> pair in LoadSourceAppointments())
            {
                sourceIds.Add(pair.Key);
                Appointment stored = FindByForeignId(pair.Key);
                Appointment imported = pair.Value;

                if (stored == null)
                {
                    if (!RaiseSynchronizing(imported, SynchronizeOperation.Create, pair.Key))
                        continue;
                    imported.CustomFields[ForeignIdFieldName] = pair.Key;
                    _Storage.Appointments.Add(imported);
                }
                else
                {
                    imported.CustomFields[ForeignIdFieldName] = pair.Key;
                    if (!RaiseSynchronizing(imported, SynchronizeOperation.Replace, pair.Key))
                        continue;
                    _Storage.Appointments.Remove(stored);
                    _Storage.Appointments.Add(imported);
                }
                RaiseSynchronized(imported);
            }

            var storedLinked = new List<Appointment>();
            for (int i = 0; i < _Storage.Appointments.Count; i++)
            {
                object id = GetForeignId(_Storage.Appointments[i]);
                if (id != null && !sourceIds.Contains(id))
                    storedLinked.Add(_Storage.Appointments[i]);
            }
            foreach (Appointment apt in storedLinked)
            {
                if (!RaiseSynchronizing(apt, SynchronizeOperation.Delete, null))
                    continue;
                _Storage.Appointments.Remove(apt);
                RaiseSynchronized(apt);
            }
        }

        /// <summary>
        /// The outside appointments to import, keyed by their outside id.
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<object, Appointment>> LoadSourceAppointments();

        /// <summary>
        /// Event arguments for one step; an outside source gives its own kind with the outside
        /// object of the appointment.
        /// </summary>
        protected virtual AppointmentSynchronizingEventArgs CreateSynchronizingEventArgs(Appointment apt, SynchronizeOperation operation, object foreignId)
        {
            return new AppointmentSynchronizingEventArgs(apt, operation);
        }

        private Appointment FindByForeignId(object id)
        {
            for (int i = 0; i < _Storage.Appointments.Count; i++)
            {
                if (Equals(GetForeignId(_Storage.Appointments[i]), id))
                    return _Storage.Appointments[i];
            }
            return null;
        }

        private bool RaiseSynchronizing(Appointment apt, SynchronizeOperation operation, object foreignId)
        {
            AppointmentSynchronizingEventArgs e = CreateSynchronizingEventArgs(apt, operation, foreignId);
            if (AppointmentSynchronizing != null)
                AppointmentSynchronizing(this, e);
            return !e.Cancel;
        }

        private void RaiseSynchronized(Appointment apt)
        {
            if (AppointmentSynchronized != null)
                AppointmentSynchronized(this, new AppointmentSynchronizedEventArgs(apt));
        }
    }
}

namespace DevExpress.XtraScheduler.Outlook
{
    using DevExpress.XtraScheduler.Exchange;

    /// <summary>
    /// Synchronizing arguments that also carry the Outlook appointment item being imported.
    /// </summary>
    public class OutlookAppointmentSynchronizingEventArgs : AppointmentSynchronizingEventArgs
    {
        public OutlookAppointmentSynchronizingEventArgs(Appointment appointment, SynchronizeOperation operation, object outlookAppointment)
            : base(appointment, operation)
        {
            OutlookAppointment = outlookAppointment;
        }

        public object OutlookAppointment { get; private set; }
    }

    /// <summary>
    /// Imports the appointments of the Outlook default calendar (of the Outlook stand-in), keyed by
    /// their entry id. A recurring item becomes a pattern; its exceptions are not imported. The
    /// synchronizing arguments carry the Outlook item (none for a delete).
    /// </summary>
    public class OutlookImportSynchronizer : AppointmentImportSynchronizer
    {
        private readonly Dictionary<object, Microsoft.Office.Interop.Outlook.AppointmentItem> _Items = new Dictionary<object, Microsoft.Office.Interop.Outlook.AppointmentItem>();

        public OutlookImportSynchronizer(SchedulerStorageBase storage)
            : base(storage)
        {
        }

        protected override IEnumerable<KeyValuePair<object, Appointment>> LoadSourceAppointments()
        {
            _Items.Clear();
            var appointments = new List<KeyValuePair<object, Appointment>>();
            var application = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            foreach (Microsoft.Office.Interop.Outlook.AppointmentItem item in application.GetNamespace("MAPI")
                .GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar).Items)
            {
                _Items[item.EntryID] = item;
                appointments.Add(new KeyValuePair<object, Appointment>(item.EntryID, CreateAppointment(item)));
            }
            return appointments;
        }

        protected override AppointmentSynchronizingEventArgs CreateSynchronizingEventArgs(Appointment apt, SynchronizeOperation operation, object foreignId)
        {
            Microsoft.Office.Interop.Outlook.AppointmentItem item = null;
            if (foreignId != null)
                _Items.TryGetValue(foreignId, out item);
            return new OutlookAppointmentSynchronizingEventArgs(apt, operation, item);
        }

        private static Appointment CreateAppointment(Microsoft.Office.Interop.Outlook.AppointmentItem item)
        {
            var apt = new Appointment(item.IsRecurring ? AppointmentType.Pattern : AppointmentType.Normal);
            apt.Start = item.Start;
            apt.End = item.End;
            apt.AllDay = item.AllDayEvent;
            apt.Subject = item.Subject;
            apt.Location = item.Location;
            apt.Description = item.Body;
            if (item.IsRecurring)
                InitRecurrenceInfo(apt.RecurrenceInfo, item.GetRecurrencePattern(), item.AllDayEvent);
            return apt;
        }

        /// <summary>
        /// The Outlook day mask and instance number share their values with WeekDays and
        /// WeekOfMonth; a pattern with an end keeps both its last day and its occurrence count.
        /// </summary>
        private static void InitRecurrenceInfo(RecurrenceInfo info, Microsoft.Office.Interop.Outlook.RecurrencePattern pattern, bool allDay)
        {
            info.Start = allDay ? pattern.PatternStartDate : pattern.PatternStartDate + pattern.StartTime.TimeOfDay;
            info.Duration = TimeSpan.FromMinutes(pattern.Duration);
            info.Range = pattern.NoEndDate ? RecurrenceRange.NoEndDate : RecurrenceRange.OccurrenceCount;
            if (!pattern.NoEndDate)
            {
                info.End = pattern.PatternEndDate;
                info.OccurrenceCount = pattern.Occurrences;
            }
            switch (pattern.RecurrenceType)
            {
                case Microsoft.Office.Interop.Outlook.OlRecurrenceType.olRecursDaily:
                    info.Type = RecurrenceType.Daily;
                    break;
                case Microsoft.Office.Interop.Outlook.OlRecurrenceType.olRecursWeekly:
                    info.Type = RecurrenceType.Weekly;
                    break;
                case Microsoft.Office.Interop.Outlook.OlRecurrenceType.olRecursMonthly:
                case Microsoft.Office.Interop.Outlook.OlRecurrenceType.olRecursMonthNth:
                    info.Type = RecurrenceType.Monthly;
                    break;
                default:
                    info.Type = RecurrenceType.Yearly;
                    break;
            }
            info.Periodicity = info.Type == RecurrenceType.Yearly ? 1 : pattern.Interval;
            info.WeekDays = info.Type == RecurrenceType.Daily ? WeekDays.EveryDay : (WeekDays)pattern.DayOfWeekMask;
            info.WeekOfMonth = (WeekOfMonth)pattern.Instance;
            info.DayNumber = pattern.DayOfMonth;
            info.Month = pattern.MonthOfYear;
        }
    }

    /// <summary>
    /// Outlook calendar lookups.
    /// </summary>
    public static class OutlookExchangeHelper
    {
        /// <summary>
        /// Path of the Outlook default calendar. Opening it throws when Outlook (here: the
        /// calendar file of the Outlook stand-in) cannot be reached.
        /// </summary>
        public static string[] GetOutlookCalendarPaths()
        {
            var application = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            Microsoft.Office.Interop.Outlook.MAPIFolder calendar = application.GetNamespace("MAPI")
                .GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderCalendar);
            return calendar != null ? new[] { DefaultCalendarPath } : new string[0];
        }

        /// <summary>
        /// The stand-in Outlook has a single calendar, the default one.
        /// </summary>
        private const string DefaultCalendarPath = @"\\Personal Folders\Calendar";
    }
}

namespace DevExpress.XtraScheduler.Outlook.Native
{
    /// <summary>
    /// COM helpers for Outlook objects.
    /// </summary>
    public static class OutlookUtils
    {
        /// <summary>
        /// Releases a COM object; anything else (or null) is left alone.
        /// </summary>
        public static void ReleaseOutlookObject(object obj)
        {
            if (obj != null && Marshal.IsComObject(obj))
                Marshal.ReleaseComObject(obj);
        }
    }
}
