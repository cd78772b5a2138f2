// Stand-in for the Itenso Time Period library (Itenso.TimePeriod): the difference between two
// dates. Written from the callers in this repository (Archivist.IsDayRecuringDay); only the members
// they use.
using System;

namespace Itenso.TimePeriod
{
    /// <summary>
    /// The difference from a first date to a second date.
    /// </summary>
    public class DateDiff
    {
        private readonly TimeSpan _Difference;

        public DateDiff(DateTime date1, DateTime date2)
        {
            _Difference = date2 - date1;
        }

        /// <summary>
        /// Whole days from the first date to the second (negative when the second is earlier).
        /// </summary>
        public int Days
        {
            get { return _Difference.Days; }
        }
    }
}
