/*
 * Base DTO for task lists. It keeps the task type's ArgbColour and an ExternalEntryId, declares
 * Description, TaskTypeId and SortOrder as virtual so subclasses can back them with their own
 * fields, and offers static ordering helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.DTO;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    public class TaskSummary : GenericBaseDTO, ITaskSummary
    {
        private int _ArgbColour;
        private string _ExternalEntryId;

        [RootPropertyName("TaskType")]
        [ManyToOneProperty("ArgbColour")]
        [Sort(2)]
        public virtual int ArgbColour
        {
            get { return _ArgbColour; }
            set
            {
                _ArgbColour = value;
            }
        }

        [Sort(10)]
        [RootPropertyName("ExternalEntryId")]
        public virtual string ExternalEntryId
        {
            get { return _ExternalEntryId; }
            set { _ExternalEntryId = value; }
        }

        public virtual void ConvertToDataRowView(DataRowView dataRowView)
        {
            dataRowView["Id"] = Id;
            dataRowView["ArgbColour"] = ArgbColour;
        }

        public virtual string Description { get; set; }

        public virtual int TaskTypeId { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Orders by TaskTypeId ascending, then by SortOrder descending, because s1 and s2 are
        /// swapped for the second key. With equal types, SortOrder 5 sorts before SortOrder 1.
        /// </summary>
        public static int ComparerWithCurrentInitiativeFirst(TaskSummary s2,TaskSummary s1)
        {
            int temp = s2.TaskTypeId.CompareTo(s1.TaskTypeId);
            if (temp == 0)
            {
                int last = s1.SortOrder.CompareTo(s2.SortOrder);
                return last;
            }
            return temp;
        }

        /// <summary>
        /// Moves every task whose type is not CurrentInitiative to the end of the list, keeping
        /// their relative order, so CurrentInitiative tasks lead in their existing order. Cast
        /// throws InvalidCastException if any element is not a TaskSummary.
        /// </summary>
        public static void Sort(IList list)
        {
            // Materialised with ToList before the list is changed, because removing from the list
            // while still enumerating it would break the enumeration.
            IList<TaskSummary> taskSummaries =
                Enumerable.ToList(Enumerable.Where(list.Cast<TaskSummary>(), task => task.TaskTypeId != (int)DitEnums.TaskTypes.CurrentInitiative));

            foreach (TaskSummary s in taskSummaries)
            {
                list.Remove(s);
            }
            foreach (TaskSummary s in taskSummaries)
            {
                list.Add(s);
            }
        }
    }
}
