/*
 * Defines a task DTO copied to and from a DataRowView through its Id and Description columns. It
 * also defines a plain holder for monthly planned and urgent task totals.
 */
#region Using Directives

using System;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Enums;
using DallaNex.Server.Data.DallaNex.Entity;
using System.Data;

#endregion

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [RootEntityType(typeof(TaskBase))]
    [Serializable]
    public class TaskBase : GenericBaseDTO
    {
        public TaskBase()
        {
            
        }

        /// <summary>
        /// The columns are cast directly, so a DBNull Description or a non-int Id throws
        /// InvalidCastException.
        /// </summary>
        public TaskBase(DataRowView rowView)
        {
            string description = (string)rowView["Description"];
            int id = (int)rowView["Id"];

            this.Id = id;
            this.Description = description;
        }

        [RootPropertyName("Description")]
        [UseMemoField]
        [Sort(1)]
        [EditControlWidth(100)]
        [Visible]
        [Editable]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Writes back only the two columns the row constructor reads.
        /// </summary>
        public virtual void ConvertToDataRowView(DataRowView dataRowView)
        {
            dataRowView["Id"] = this.Id;
            dataRowView["Description"] = this.Description;
        }

        private string _Description;
    }

    #region Aggregation classes

    /// <summary>
    /// Callers set every value; nothing here computes the averages or sums from RecordList.
    /// </summary>
    public class PlannedAndUrgentTasksMonthly
    {
        public decimal AvgRatioPlannedVsUrgentItems { get; set; }
        public decimal AvgRatioPlannedVsUrgentTime { get; set; }
        public int SumUrgentTasks { get; set; }
        public int SumPlannedTasks { get; set; }
        public int SumPlannedTaskTime { get; set; }
        public int SumUrgentTaskTime { get; set; }

        public System.Collections.IList RecordList { get; set; }
    }
    #endregion
}
