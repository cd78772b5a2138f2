/*
 * Event data that adds a list of group names, a summary-only flag and include options to the date
 * interval carried by its base class. All values are fixed at construction and exposed read-only.
 */
using System.Collections.Generic;
using DallaNex.Server.Data.DallaNex.DTO;
using NConstruct.Server.Data.Core.Components;

namespace DallaNex.Client.Controls.Forms
{
    public class DateIntervalAndGroupsEventArgs : DateIntervalEventArgs
    {
        private readonly IList<string> _Groups;
        private readonly bool _ShowOnlySummaryData;
        private readonly IncludeOptions _IncludeOptions;

        /// <summary>
        /// The groups list is kept by reference, not copied, so later changes the caller makes to
        /// it show through Groups.
        /// </summary>
        public DateIntervalAndGroupsEventArgs(DateInterval dateInterval, IList<string> groups, bool showOnlySummaryData, IncludeOptions includeOptions) : base(dateInterval)
        {
            _Groups = groups;
            _ShowOnlySummaryData = showOnlySummaryData;
            _IncludeOptions = includeOptions;
        }

        public IList<string> Groups
        {
            get { return _Groups; }
        }

        public bool ShowOnlySummaryData
        {
            get { return _ShowOnlySummaryData; }
        }

        public IncludeOptions IncludeOptions
        {
            get { return _IncludeOptions; }
        }
    }
}
