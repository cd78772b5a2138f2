/*
 * Event data carrying a single date interval, set once in the constructor and exposed read-only to
 * handlers.
 */
using System;
using NConstruct.Server.Data.Core.Components;

namespace DallaNex.Client.Controls.Forms
{
    public class DateIntervalEventArgs : EventArgs
    {
        private readonly DateInterval _DateInterval;

        public DateIntervalEventArgs(DateInterval dateInterval)
        {
            _DateInterval = dateInterval;
        }

        public DateInterval DateInterval
        {
            get { return _DateInterval; }
        }
    }
}
