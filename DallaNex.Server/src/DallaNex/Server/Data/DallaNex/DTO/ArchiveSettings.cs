/*
 * Holds archive options and converts the composite ones to and from stored text: a date as
 * day_month_year, a day-count setting as date;count, and an age setting as count;Period name. Each
 * Get/Parse pair round-trips, and each Get method returns a default for null or empty text.
 */
using System;
using DallaNex.Server.Common;
using DitEnums = DallaNex.Server.Data.Enumerations.DitEnums;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class ArchiveSettings
    {
        private bool _PromptBeforeExecutingArchive;
        private bool _PermanentlyDeleteOldTasks;
        private Tuple<DateTime, int> _NumberOfDaysAfterExecutingArchive;
        private Tuple<int, DitEnums.Period> _ArchiveTasksOlderThanPeriod;
        private string _MoveOldTasksToArhiveLocation;

        public bool PromptBeforeExecutingArchive
        {
            get { return _PromptBeforeExecutingArchive; }
            set { _PromptBeforeExecutingArchive = value; }
        }

        public bool PermanentlyDeleteOldTasks
        {
            get { return _PermanentlyDeleteOldTasks; }
            set { _PermanentlyDeleteOldTasks = value; }
        }

        public Tuple<DateTime, int> NumberOfDaysAfterExecutingArchive
        {
            get => _NumberOfDaysAfterExecutingArchive;
            set => _NumberOfDaysAfterExecutingArchive = value;
        }

        public static string ParseDateToString(DateTime date)
        {
            // Writes the parts without zero padding: day 5 of month 3 gives "5_3_" followed by the
            // year.
            return $"{date.Day.ToString()}_{date.Month.ToString()}_{date.Year.ToString()}";
        }

        /// <summary>
        /// Inverse of ParseDateToString, reading the parts as day, month and year, and giving today
        /// for null or empty input. Fewer than three parts throws IndexOutOfRangeException, and
        /// non-numeric parts throw FormatException.
        /// </summary>
        public static DateTime ParseToDate(string date)
        {
            if (string.IsNullOrEmpty(date))
                return DateTime.Today;

            string[] parts = date.Split(Convert.ToChar("_"));

            return new DateTime(Convert.ToInt32(parts[2]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[0]));
        }

        /// <summary>
        /// Splits "date;count", with today and 14 as the default for empty text. The date part goes
        /// through ParseToDate, so the same input rules apply.
        /// </summary>
        public static Tuple<DateTime, int> GetNumberOfDaysAfterExecutingArchive(string numberOfDaysAfterExecutingArchive)
        {
            if (string.IsNullOrEmpty(numberOfDaysAfterExecutingArchive))
                return new Tuple<DateTime, int>(DateTime.Today, 14);

            string[] parts = numberOfDaysAfterExecutingArchive.Split(Convert.ToChar(";"));
            return new Tuple<DateTime, int>(ParseToDate(parts[0]), Convert.ToInt32(parts[1]));
        }

        public static string ParseToNumberOfDaysAfterExecutingArchiveString(Tuple<DateTime, int> numberOfDaysAfterExecutingArchive)
        {
            return $"{ParseDateToString(numberOfDaysAfterExecutingArchive.Item1)};{numberOfDaysAfterExecutingArchive.Item2}";
        }

        public Tuple<int, DitEnums.Period> ArchiveTasksOlderThanPeriod
        {
            get => _ArchiveTasksOlderThanPeriod;
            set => _ArchiveTasksOlderThanPeriod = value;
        }

        public string MoveOldTasksToArhiveLocation
        {
            get
            {
                // The first read replaces the %APPDATA% token with the working folder and keeps
                // the result, so later reads skip the replacement. A value must be set first,
                // because Contains is called on the field.
                if (_MoveOldTasksToArhiveLocation.Contains(@"%APPDATA%"))
                {
                    _MoveOldTasksToArhiveLocation = _MoveOldTasksToArhiveLocation.Replace(@"%APPDATA%", DitDesktopApplication.GetDitWorkingFolder());
                }
                return _MoveOldTasksToArhiveLocation;
            }
            set => _MoveOldTasksToArhiveLocation = value;
        }

        /// <summary>
        /// Parses "count;Name" with Enum.Parse, which matches names case-sensitively and throws for
        /// unknown names, so "3;Months" gives 3 and Months. Empty input defaults to 6 months.
        /// </summary>
        public static Tuple<int, DitEnums.Period> GetArchiveTasksOlderThanPeriod(string archiveTasksOlderThanPeriod)
        {
            if (string.IsNullOrEmpty(archiveTasksOlderThanPeriod))
                return new Tuple<int, DitEnums.Period>(6, DitEnums.Period.Months);

            string[] parts = archiveTasksOlderThanPeriod.Split(Convert.ToChar(";"));
            return new Tuple<int, DitEnums.Period>(Convert.ToInt32(parts[0]), (DitEnums.Period)Enum.Parse(typeof(DitEnums.Period), parts[1]));
        }

        public static string ParseToArchiveTasksOlderThanPeriodString(Tuple<int, DitEnums.Period> archiveTasksOlderThanPeriod)
        {
            // Item2 formats as the enum name, so the output parses back through
            // GetArchiveTasksOlderThanPeriod.
            return $"{archiveTasksOlderThanPeriod.Item1};{archiveTasksOlderThanPeriod.Item2}";
        }
    }
}
