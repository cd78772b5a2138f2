/*
 * Wraps the task list of a working-day report together with three totals: planned, completed and
 * realised. The list is fixed at construction, while the totals can be set afterwards.
 */
using System.Collections.Generic;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Common.Attributes.Controls;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class WorkingDayReportSummary
    {
        readonly IList<WorkingDayReportTask> _List = new List<WorkingDayReportTask>();

        public WorkingDayReportSummary(IList<WorkingDayReportTask> list)
        {
            // The passed reference replaces the empty default list, so a null argument leaves List
            // null.
            _List = list;
        }

        public IList<WorkingDayReportTask> List { get { return _List; } }

        public int Planned
        {
            get;
            set;
        }

        public int Completed
        {
            get;
            set;
        }

        public int Realised
        {
            get;
            set;
        }
    }
}
