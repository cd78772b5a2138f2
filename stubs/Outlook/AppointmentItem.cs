// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook): appointment items,
// recurrence patterns and their exceptions, read from an element of the calendar file (the format
// is described in Application.cs). Written from the callers in this repository (OutlookManager,
// OutlookSynchronizer); only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    #region Enumerations

    public enum OlRecurrenceState
    {
        olApptNotRecurring = 0,
        olApptMaster = 1,
        olApptOccurrence = 2,
        olApptException = 3
    }

    public enum OlRecurrenceType
    {
        olRecursDaily = 0,
        olRecursWeekly = 1,
        olRecursMonthly = 2,
        olRecursMonthNth = 3,
        olRecursYearly = 5,
        olRecursYearNth = 6
    }

    [Flags]
    public enum OlDaysOfWeek
    {
        olSunday = 1,
        olMonday = 2,
        olTuesday = 4,
        olWednesday = 8,
        olThursday = 16,
        olFriday = 32,
        olSaturday = 64
    }

    #endregion

    /// <summary>
    /// An appointment of the calendar.
    /// </summary>
    public class _AppointmentItem
    {
        private readonly RecurrencePattern _RecurrencePattern;

        /// <summary>
        /// Reads an Appointment element, or an Exception element of <paramref name="master"/>, whose
        /// values are then the defaults.
        /// </summary>
        internal _AppointmentItem(XElement element, _AppointmentItem master, string entryId)
        {
            EntryID = Text(element, "EntryID", master == null ? entryId : master.EntryID);
            Subject = Text(element, "Subject", master == null ? string.Empty : master.Subject);
            Location = Text(element, "Location", master == null ? string.Empty : master.Location);
            Organizer = Text(element, "Organizer", master == null ? string.Empty : master.Organizer);
            Body = Text(element, "Body", master == null ? string.Empty : master.Body);
            AllDayEvent = bool.Parse(Text(element, "AllDayEvent", master == null ? "false" : master.AllDayEvent.ToString()));
            Start = Date(element, "Start", master == null ? (DateTime?) null : master.Start);
            End = Date(element, "End", master == null ? Start : master.End);
            RecurrenceState = master == null ? OlRecurrenceState.olApptNotRecurring : OlRecurrenceState.olApptException;

            XElement recurrence = master == null ? element.Element("Recurrence") : null;
            if (recurrence != null)
            {
                _RecurrencePattern = new RecurrencePattern(recurrence, this);
                RecurrenceState = OlRecurrenceState.olApptMaster;
            }
        }

        #region Properties

        public string EntryID { get; private set; }

        public string MessageClass
        {
            get { return "IPM.Appointment"; }
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }

        public string Subject { get; private set; }

        public string Location { get; private set; }

        public string Organizer { get; private set; }

        public string Body { get; private set; }

        public bool AllDayEvent { get; private set; }

        public bool IsRecurring
        {
            get { return _RecurrencePattern != null; }
        }

        public OlRecurrenceState RecurrenceState { get; private set; }

        #endregion

        /// <summary>
        /// The recurrence pattern of a recurring appointment.
        /// </summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            // Unlike Outlook, where GetRecurrencePattern on an appointment that does not recur
            // creates and returns a new pattern for it, this stub throws instead, so callers here
            // must check IsRecurring before asking for the pattern.
            if (_RecurrencePattern == null)
            {
                throw new InvalidOperationException("The appointment " + EntryID + " does not recur.");
            }
            return _RecurrencePattern;
        }

        #region Reading

        internal static string Text(XElement element, string name, string defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : attribute.Value;
        }

        internal static int Number(XElement element, string name, int defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? defaultValue : int.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        internal static DateTime Date(XElement element, string name, DateTime? defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            if (attribute == null && defaultValue == null)
            {
                throw new FormatException("The calendar file lacks " + name + " in " + element + ".");
            }
            return attribute == null ? defaultValue.Value : DateTime.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        #endregion
    }

    public class AppointmentItem : _AppointmentItem
    {
        internal AppointmentItem(XElement element, _AppointmentItem master, string entryId)
            : base(element, master, entryId)
        {
        }
    }

    /// <summary>
    /// How an appointment recurs. PatternStartDate and PatternEndDate are the first and the last
    /// day of the pattern; a pattern with no end date ends on 1 January 4501. StartTime and
    /// EndTime hold only the appointment's start and end time of day, on 30 December 1899.
    /// </summary>
    public class RecurrencePattern
    {
        internal RecurrencePattern(XElement element, _AppointmentItem master)
        {
            RecurrenceType = (OlRecurrenceType) Enum.Parse(typeof (OlRecurrenceType), _AppointmentItem.Text(element, "Type", null));
            Interval = _AppointmentItem.Number(element, "Interval", 1);
            DayOfWeekMask = (OlDaysOfWeek) Enum.Parse(typeof (OlDaysOfWeek), _AppointmentItem.Text(element, "DayOfWeekMask", "0"));
            DayOfMonth = _AppointmentItem.Number(element, "DayOfMonth", 0);
            MonthOfYear = _AppointmentItem.Number(element, "MonthOfYear", 0);
            Instance = _AppointmentItem.Number(element, "Instance", 0);
            PatternStartDate = _AppointmentItem.Date(element, "PatternStartDate", master.Start.Date).Date;
            NoEndDate = element.Attribute("PatternEndDate") == null;
            if (NoEndDate != (element.Attribute("Occurrences") == null))
            {
                throw new FormatException("PatternEndDate and Occurrences come together in " + element + ".");
            }
            PatternEndDate = NoEndDate ? new DateTime(4501, 1, 1) : _AppointmentItem.Date(element, "PatternEndDate", null).Date;
            Occurrences = _AppointmentItem.Number(element, "Occurrences", 0);
            StartTime = new DateTime(1899, 12, 30) + master.Start.TimeOfDay;
            EndTime = new DateTime(1899, 12, 30) + master.End.TimeOfDay;
            Duration = (int) (master.End - master.Start).TotalMinutes;
            Exceptions = new Exceptions(element.Elements("Exception").Select(e => new Exception(e, master)).ToList());
        }

        #region Properties

        public OlRecurrenceType RecurrenceType { get; private set; }

        public int Interval { get; private set; }

        public OlDaysOfWeek DayOfWeekMask { get; private set; }

        public int DayOfMonth { get; private set; }

        public int MonthOfYear { get; private set; }

        public int Instance { get; private set; }

        public DateTime PatternStartDate { get; private set; }

        public DateTime PatternEndDate { get; private set; }

        public bool NoEndDate { get; private set; }

        public int Occurrences { get; private set; }

        public DateTime StartTime { get; private set; }

        public DateTime EndTime { get; private set; }

        /// <summary>
        /// Length of each occurrence in minutes.
        /// </summary>
        public int Duration { get; private set; }

        public Exceptions Exceptions { get; private set; }

        #endregion
    }

    /// <summary>
    /// The occurrences of a pattern that were deleted or changed.
    /// </summary>
    public class Exceptions : IEnumerable
    {
        private readonly List<Exception> _Exceptions;

        internal Exceptions(List<Exception> exceptions)
        {
            _Exceptions = exceptions;
        }

        public IEnumerator GetEnumerator()
        {
            return _Exceptions.GetEnumerator();
        }
    }

    /// <summary>
    /// A deleted or changed occurrence; a changed one has the changed AppointmentItem.
    /// </summary>
    public class Exception
    {
        internal Exception(XElement element, _AppointmentItem master)
        {
            OriginalDate = _AppointmentItem.Date(element, "OriginalDate", null);
            Deleted = bool.Parse(_AppointmentItem.Text(element, "Deleted", "false"));
            if (!Deleted)
            {
                AppointmentItem = new AppointmentItem(element, master, null);
            }
        }

        public DateTime OriginalDate { get; private set; }

        public bool Deleted { get; private set; }

        public AppointmentItem AppointmentItem { get; private set; }
    }
}
