/*
 * Holds counts of completed and uncompleted tasks together with an untyped IList of records, and
 * has no logic of its own.
 */
using System.Collections;
using DallaNex.Server.Services.Dao;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class TaskCompleteness
    {
        public int SumOfCompletedTasks { get; set; }

        public int SumOfUncompletedTasks { get; set; }

        public IList RecordList { get; set; }
    }
}
