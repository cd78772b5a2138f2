// Stand-in for the DevExpress XtraScheduler model (DevExpress.XtraScheduler): appointments, recurrence
// rules and the scheduler storage, with GetAppointments expanding recurring patterns into occurrences.
// Written from the callers in this repository; only the members they use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraScheduler
{
    #region Enumerations

    public enum AppointmentType
    {
        Normal = 0,
        Pattern = 1,
        Occurrence = 2,
        ChangedOccurrence = 3,
        DeletedOccurrence = 4
    }

    public enum RecurrenceRange
    {
        NoEndDate = 0,
        OccurrenceCount = 1,
        EndByDate = 2
    }

    public enum RecurrenceType
    {
        Daily = 0,
        Weekly = 1,
        Monthly = 2,
        Yearly = 3
    }

    /// <summary>
    /// Days of the week as bit flags; the values are stored in the database and match the Outlook
    /// day-of-week mask.
    /// </summary>
    [Flags]
    public enum WeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        WeekendDays = Sunday | Saturday,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        EveryDay = WeekendDays | WorkDays
    }

    /// <summary>
    /// Which matching day of a month a monthly or yearly rule takes; None means the rule uses
    /// DayNumber. The values are stored in the database and match the Outlook instance number.
    /// </summary>
    public enum WeekOfMonth
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5
    }

    /// <summary>
    /// First day of the week shown by recurrence editors; System means the culture's setting.
    /// </summary>
    public enum FirstDayOfWeek
    {
        System = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }

    #endregion

    /// <summary>
    /// Named values attached to an appointment; an unknown name reads as null.
    /// </summary>
    public class CustomFieldCollection
    {
        private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                object value;
                return _Values.TryGetValue(name, out value) ? value : null;
            }
            set { _Values[name] = value; }
        }

        internal void CopyFrom(CustomFieldCollection source)
        {
            foreach (KeyValuePair<string, object> pair in source._Values)
            {
                _Values[pair.Key] = pair.Value;
            }
        }
    }

    /// <summary>
    /// Recurrence rule of a pattern appointment. Start is the first day (and the time of day of
    /// every occurrence), End the last day of an end-by-date range.
    /// </summary>
    public class RecurrenceInfo
    {
        public RecurrenceInfo()
        {
            Start = DateTime.Today;
            End = Start.AddDays(1);
            Duration = TimeSpan.Zero;
            Range = RecurrenceRange.NoEndDate;
            Type = RecurrenceType.Daily;
            Periodicity = 1;
            OccurrenceCount = 1;
            DayNumber = 1;
            Month = 1;
            WeekDays = WeekDays.Monday;
            WeekOfMonth = WeekOfMonth.None;
        }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get; set; }
        public RecurrenceRange Range { get; set; }
        public RecurrenceType Type { get; set; }
        public int Periodicity { get; set; }
        public int OccurrenceCount { get; set; }
        public int DayNumber { get; set; }
        public int Month { get; set; }
        public WeekDays WeekDays { get; set; }
        public WeekOfMonth WeekOfMonth { get; set; }

        #region Occurrence dates

        /// <summary>
        /// Days the rule falls on, in order, from Start up to and including lastDay, stopping
        /// earlier when the range ends (occurrence count or end date, both counted from Start).
        /// </summary>
        internal IEnumerable<DateTime> GetOccurrenceDates(DateTime lastDay)
        {
            DateTime first = Start.Date;
            int step = Math.Max(1, Periodicity);
            int count = 0;

            for (int period = 0; ; period += step)
            {
                // Candidate days of this period (a day, a week, a month or a year from Start).
                DateTime periodStart;
                List<DateTime> days = GetDaysOfPeriod(first, period, step, out periodStart);
                if (days == null || periodStart > lastDay)
                {
                    yield break;
                }

                foreach (DateTime day in days)
                {
                    if (day < first)
                        continue;
                    if (day > lastDay)
                        yield break;
                    if (Range == RecurrenceRange.EndByDate && day > End.Date)
                        yield break;
                    if (Range == RecurrenceRange.OccurrenceCount && count >= OccurrenceCount)
                        yield break;

                    count++;
                    yield return day;
                }
            }
        }

        /// <summary>
        /// Days of the period that starts 'period' units after Start, or null when that period
        /// lies past the last representable date. periodStart is the first day of the period.
        /// </summary>
        private List<DateTime> GetDaysOfPeriod(DateTime first, int period, int step, out DateTime periodStart)
        {
            var days = new List<DateTime>();
            periodStart = DateTime.MaxValue;
            try
            {
                switch (Type)
                {
                    case RecurrenceType.Daily:
                        // "Every weekday" is kept as WorkDays with the step ignored; otherwise every
                        // step-th day.
                        if (WeekDays == WeekDays.WorkDays)
                        {
                            DateTime day = first.AddDays(period / step);
                            periodStart = day;
                            if (HasDay(WeekDays, day))
                                days.Add(day);
                        }
                        else
                        {
                            periodStart = first.AddDays(period);
                            days.Add(periodStart);
                        }
                        break;
                    case RecurrenceType.Weekly:
                        {
                            // Weeks start on the culture's first day of the week; the week holding
                            // Start is period 0. No chosen day means Start's own weekday.
                            DayOfWeek firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                            int offset = ((int)first.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
                            DateTime weekStart = first.AddDays(-offset).AddDays(7 * period);
                            periodStart = weekStart;
                            WeekDays weekDays = WeekDays != 0 ? WeekDays : ToWeekDays(first.DayOfWeek);
                            for (int i = 0; i < 7; i++)
                            {
                                DateTime day = weekStart.AddDays(i);
                                if (HasDay(weekDays, day))
                                    days.Add(day);
                            }
                        }
                        break;
                    case RecurrenceType.Monthly:
                        {
                            DateTime monthStart = new DateTime(first.Year, first.Month, 1).AddMonths(period);
                            periodStart = monthStart;
                            AddDayOfMonth(days, monthStart.Year, monthStart.Month);
                        }
                        break;
                    case RecurrenceType.Yearly:
                        periodStart = new DateTime(first.Year + period, 1, 1);
                        AddDayOfMonth(days, first.Year + period, Math.Min(12, Math.Max(1, Month)));
                        break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
            return days;
        }

        /// <summary>
        /// Adds the rule's day of the given month: DayNumber (the month's last day when the month is
        /// shorter) when WeekOfMonth is None, else the first..fourth or last day matching WeekDays.
        /// </summary>
        private void AddDayOfMonth(List<DateTime> days, int year, int month)
        {
            int daysInMonth = DateTime.DaysInMonth(year, month);
            if (WeekOfMonth == WeekOfMonth.None)
            {
                days.Add(new DateTime(year, month, Math.Min(daysInMonth, Math.Max(1, DayNumber))));
                return;
            }

            var matching = new List<DateTime>();
            for (int d = 1; d <= daysInMonth; d++)
            {
                DateTime day = new DateTime(year, month, d);
                if (HasDay(WeekDays, day))
                    matching.Add(day);
            }

            int index = WeekOfMonth == WeekOfMonth.Last ? matching.Count - 1 : (int)WeekOfMonth - 1;
            if (index >= 0 && index < matching.Count)
                days.Add(matching[index]);
        }

        private static bool HasDay(WeekDays weekDays, DateTime day)
        {
            return (weekDays & ToWeekDays(day.DayOfWeek)) != 0;
        }

        private static WeekDays ToWeekDays(DayOfWeek dayOfWeek)
        {
            return (WeekDays)(1 << (int)dayOfWeek);
        }

        #endregion
    }

    /// <summary>
    /// A scheduler appointment. A pattern keeps its start and duration in its RecurrenceInfo; an
    /// occurrence reads the rule of its pattern; a normal appointment has no rule.
    /// </summary>
    public class Appointment
    {
        private readonly AppointmentType _Type;
        private readonly RecurrenceInfo _RecurrenceInfo;
        private readonly Appointment _Pattern;
        private readonly CustomFieldCollection _CustomFields = new CustomFieldCollection();
        private DateTime _Start;
        private TimeSpan _Duration;
        private bool _AllDay;

        public Appointment(AppointmentType type)
        {
            _Type = type;
            if (type == AppointmentType.Pattern)
            {
                _RecurrenceInfo = new RecurrenceInfo();
            }
            else
            {
                _Start = DateTime.Today;
            }
        }

        /// <summary>
        /// Occurrence of a pattern on the given start, with the pattern's texts and custom fields.
        /// </summary>
        internal Appointment(Appointment pattern, DateTime start)
            : this(AppointmentType.Occurrence)
        {
            _Pattern = pattern;
            _Start = start;
            _Duration = pattern.Duration;
            _AllDay = pattern.AllDay;
            Subject = pattern.Subject;
            Description = pattern.Description;
            Location = pattern.Location;
            _CustomFields.CopyFrom(pattern.CustomFields);
        }

        public AppointmentType Type
        {
            get { return _Type; }
        }

        public bool IsRecurring
        {
            get { return _Type != AppointmentType.Normal; }
        }

        public RecurrenceInfo RecurrenceInfo
        {
            get { return _Pattern != null ? _Pattern.RecurrenceInfo : _RecurrenceInfo; }
        }

        public CustomFieldCollection CustomFields
        {
            get { return _CustomFields; }
        }

        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }

        public DateTime Start
        {
            get { return _RecurrenceInfo != null ? _RecurrenceInfo.Start : _Start; }
            set
            {
                if (_RecurrenceInfo != null)
                    _RecurrenceInfo.Start = value;
                else
                    _Start = value;
            }
        }

        public TimeSpan Duration
        {
            get { return _RecurrenceInfo != null ? _RecurrenceInfo.Duration : _Duration; }
            set
            {
                if (value < TimeSpan.Zero)
                    value = TimeSpan.Zero;
                if (_RecurrenceInfo != null)
                    _RecurrenceInfo.Duration = value;
                else
                    _Duration = value;
            }
        }

        /// <summary>
        /// Setting End keeps Start and changes the duration; an end before the start gives zero.
        /// </summary>
        public DateTime End
        {
            get { return Start + Duration; }
            set { Duration = value - Start; }
        }

        /// <summary>
        /// Turning AllDay on widens the appointment to whole days (at least one).
        /// </summary>
        public bool AllDay
        {
            get { return _AllDay; }
            set
            {
                _AllDay = value;
                if (value)
                {
                    DateTime end = End;
                    DateTime start = Start.Date;
                    DateTime endDay = end == end.Date ? end : end.Date.AddDays(1);
                    Start = start;
                    End = endDay > start ? endDay : start.AddDays(1);
                }
            }
        }

        /// <summary>
        /// True when the appointment overlaps [start, end); an appointment of no length counts
        /// when it starts inside the interval.
        /// </summary>
        internal bool Intersects(DateTime start, DateTime end)
        {
            DateTime aptStart = Start;
            DateTime aptEnd = End;
            if (aptEnd == aptStart)
                return aptStart >= start && aptStart < end;
            return aptStart < end && aptEnd > start;
        }

        /// <summary>
        /// Occurrences of this pattern that overlap [start, end).
        /// </summary>
        internal IEnumerable<Appointment> GetOccurrences(DateTime start, DateTime end)
        {
            TimeSpan timeOfDay = _RecurrenceInfo.Start.TimeOfDay;
            foreach (DateTime day in _RecurrenceInfo.GetOccurrenceDates(end.Date))
            {
                var occurrence = new Appointment(this, day + timeOfDay);
                if (occurrence.Intersects(start, end))
                    yield return occurrence;
            }
        }
    }

    /// <summary>
    /// A list of appointments, as returned by SchedulerStorage.GetAppointments.
    /// </summary>
    public class AppointmentBaseCollection : Collection<Appointment>
    {
    }

    /// <summary>
    /// Maps a custom field name to a data member. The stand-in keeps no data source, so the
    /// mappings are only recorded; custom fields work with or without them.
    /// </summary>
    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member)
        {
            Name = name;
            Member = member;
        }

        public string Name { get; set; }
        public string Member { get; set; }
    }

    public class AppointmentCustomFieldMappingCollection : Collection<AppointmentCustomFieldMapping>
    {
    }

    /// <summary>
    /// The appointments held by a scheduler storage.
    /// </summary>
    public class AppointmentStorage
    {
        private readonly List<Appointment> _Items = new List<Appointment>();
        private readonly AppointmentCustomFieldMappingCollection _CustomFieldMappings = new AppointmentCustomFieldMappingCollection();

        public int Count
        {
            get { return _Items.Count; }
        }

        public Appointment this[int index]
        {
            get { return _Items[index]; }
        }

        public AppointmentCustomFieldMappingCollection CustomFieldMappings
        {
            get { return _CustomFieldMappings; }
        }

        public int Add(Appointment appointment)
        {
            _Items.Add(appointment);
            return _Items.Count - 1;
        }

        public void AddRange(Appointment[] appointments)
        {
            _Items.AddRange(appointments);
        }

        public void Remove(Appointment appointment)
        {
            _Items.Remove(appointment);
        }
    }

    /// <summary>
    /// Component base of scheduler storages.
    /// </summary>
    public class SchedulerStorageBase : Component, ISupportInitialize
    {
        private readonly AppointmentStorage _Appointments = new AppointmentStorage();
        private int _UpdateLevel;

        public AppointmentStorage Appointments
        {
            get { return _Appointments; }
        }

        public bool EnableReminders { get; set; }

        public Appointment CreateAppointment(AppointmentType type)
        {
            return new Appointment(type);
        }

        /// <summary>
        /// An importer of the Outlook default calendar into this storage.
        /// </summary>
        public Exchange.AppointmentImportSynchronizer CreateOutlookImportSynchronizer()
        {
            return new Outlook.OutlookImportSynchronizer(this);
        }

        /// <summary>
        /// Batches changes; the stand-in raises no change notifications, so only the nesting is
        /// kept.
        /// </summary>
        public void BeginUpdate()
        {
            _UpdateLevel++;
        }

        public void EndUpdate()
        {
            if (_UpdateLevel > 0)
                _UpdateLevel--;
        }

        /// <summary>
        /// Normal and changed appointments overlapping [start, end), followed by the occurrences
        /// of every pattern that overlap it, ordered by start.
        /// </summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end)
        {
            var found = new List<Appointment>();
            for (int i = 0; i < _Appointments.Count; i++)
            {
                Appointment apt = _Appointments[i];
                if (apt.Type == AppointmentType.Pattern)
                    found.AddRange(apt.GetOccurrences(start, end));
                else if (apt.Type != AppointmentType.DeletedOccurrence && apt.Intersects(start, end))
                    found.Add(apt);
            }

            var result = new AppointmentBaseCollection();
            foreach (Appointment apt in found)
            {
                int index = result.Count;
                while (index > 0 && result[index - 1].Start > apt.Start)
                    index--;
                result.Insert(index, apt);
            }
            return result;
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }
    }

    /// <summary>
    /// The scheduler storage used by the program.
    /// </summary>
    public class SchedulerStorage : SchedulerStorageBase
    {
    }
}
