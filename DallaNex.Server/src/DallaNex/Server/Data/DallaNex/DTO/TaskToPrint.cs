/*
 * Flattens one task into a row for printing: working date, group, id, description and duration. It
 * also gives read-only text forms of the date and the duration.
 */
using System;
using NConstruct.Server.Data.Core.Utils;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class TaskToPrint
    {
        private DateTime _WorkingDate;
        private string _TaskGroup;
        private int _Id;
        private int _DurationMinutes;
        private string _Description;

        public TaskToPrint()
        {
        }

        /// <summary>
        /// Uses ToShortDateString, so the text follows the current culture. If WorkingDate was
        /// never set, it formats DateTime.MinValue, 1 January 0001.
        /// </summary>
        public string WorkingDateText
        {
            get { return _WorkingDate.ToShortDateString(); }
        }

        public DateTime WorkingDate
        {
            get { return _WorkingDate; }
            set { _WorkingDate = value; }
        }

        public string TaskGroup
        {
            get { return _TaskGroup; }
            set { _TaskGroup = value; }
        }

        /// <summary>
        /// Leaves WorkingDate at its default, so it must be set separately before WorkingDateText
        /// gives a real date.
        /// </summary>
        public TaskToPrint( string group, int id, string description, int durationMinutes )
        {
            _TaskGroup = group;
            _Id = id;
            _Description = description;
            _DurationMinutes = durationMinutes;
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public int DurationMinutes
        {
            get { return _DurationMinutes; }
            set { _DurationMinutes = value; }
        }

        /// <summary>
        /// Recomputed on every read from DurationMinutes through DateTimeUtils.GetTimeFromMinutes.
        /// </summary>
        public string DurationString
        {
            get
            {
                string duration = DateTimeUtils.GetTimeFromMinutes( _DurationMinutes );
                return duration;
            }
        }
    }
}
