/*
 * Holds one row of completion statistics: a date, a sort position, counts of completed and
 * uncompleted tasks as longs, and an untyped list of related items. It has no behaviour, so
 * whoever builds it fills every field.
 */
using System;
using System.Collections;
using NConstruct.Server.Common.Attributes.Validation;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class CompletenessTask
    {
        private int _SortIndex;
        private long _Completed;
        private long _Uncompleted;
        private DateTime _Date;
        /// <summary>
        /// Starts as an empty ArrayList, so items can be added without creating a list first.
        /// </summary>
        private IList _CompletenessTaskList = new ArrayList();

        public int SortIndex
        {
            get { return _SortIndex; }
            set { _SortIndex = value; }
        }

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public IList CompletenessTaskList
        {
            get { return _CompletenessTaskList; }
            set { _CompletenessTaskList = value; }
        }

        public long Completed
        {
            get { return _Completed; }
            set { _Completed = value; }
        }

        public long Uncompleted
        {
            get { return _Uncompleted; }
            set { _Uncompleted = value; }
        }
    }
}
