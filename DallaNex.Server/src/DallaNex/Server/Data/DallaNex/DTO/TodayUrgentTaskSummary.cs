/*
 * Defines a serializable list row for a task: a today/urgent task summary and a working-day report
 * variant of it. The summary keeps each value in its own private field, and its attributes give,
 * per property, a root property name, edit width, visibility, editability and a sort position.
 * WorkingDayReportTask adds a flag for whether the task is on the closed or the urgent list, with
 * a localized caption derived from it.
 */
#region

using System;
using System.Drawing;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using DallaNex.Server.Data.DallaNex.Entity;

#endregion

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [Serializable]
    [RootEntityType(typeof (TasksEntity))]
    public class TodayUrgentTaskSummary : TaskSummary, ICompletable
    {
        private string _Description;
        private int? _DurationMinutes;
        private bool _IsCompleted;
        private string _TaskGroup;
        private int _TaskPriority;

        /// <summary>
        /// Leaves every field at its default: Description and TaskGroup null, DurationMinutes null,
        /// IsCompleted false, TaskPriority 0.
        /// </summary>
        public TodayUrgentTaskSummary()
        {
        }

        /// <summary>
        /// Sets the backing fields directly, so only id, duration and completion are filled.
        /// </summary>
        public TodayUrgentTaskSummary(int id, int? durationMinutes, bool isCompleted)
        {
            _Id = id;
            _DurationMinutes = durationMinutes;
            _IsCompleted = isCompleted;
        }

        /// <summary>
        /// Overriding with a new backing field replaces the base's auto-property storage, so every
        /// read and write of Description, even through a TaskSummary reference, uses _Description.
        /// </summary>
        [RootPropertyName("Description")]
          [EditControlWidth(200)]
        [Editable]
          [UseMemoField]
        [Visible]
        [Sort(1)]
        public override string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

          /// <summary>
          /// The type is nullable, so a row can carry no duration at all, as the three-argument
          /// constructor allows.
          /// </summary>
          [Sort(2)]
        [EditControlWidth(50,true)]
         [GridColumnImageIndex(0)]
        [HideCaption]
        [GridColumnImageAlignment(StringAlignment.Center)]
        [HorzAlignment(NConstruct.Server.Common.Core.Enums.CoreEnums.HorzAlignment.Center)]
          [RootPropertyName("DurationMinutes")]
          [Editable]
          [Visible]
        public int? DurationMinutes
        {
            get { return _DurationMinutes; }
            set { _DurationMinutes = value; }
        }

          [EditControlWidth(50, true)]
        [GridColumnImageIndex(1)]
          [Visible]
          [HideCaption]
        [Sort(3)]
          [RootPropertyName("IsCompleted")]
        [Editable]
        [GridColumnImageAlignment(StringAlignment.Center)]
        public bool IsCompleted
        {
            get { return _IsCompleted; }
            set { _IsCompleted = value; }
        }

        [RootPropertyName("TaskGroup")]
        [Editable]
        [Visible]
        [EditControlWidth(50)]
        [Sort(5)]
        public string TaskGroup
        {
            get { return _TaskGroup; }
            set { _TaskGroup = value; }
        }

        [RootPropertyName("TaskPriority")]
          [EditControlWidth(30)]
        [Editable]
          [Visible]
        [Sort(6)]
        public int TaskPriority
        {
            get { return _TaskPriority; }
            set { _TaskPriority = value; }
        }
    }

    /// <summary>
    /// Report row that also records whether the task belongs to the closed or the urgent list.
    /// </summary>
    public class WorkingDayReportTask : TodayUrgentTaskSummary
    {
        /// <summary>
        /// Until IsInsideClosedList is first set, the flag is false but the caption is still null,
        /// because only the setter fills it.
        /// </summary>
        private bool _IsInsideClosedList;
        private string _IsInsideClosedListGroupValue;

        public WorkingDayReportTask()
        {
            
        }

        /// <summary>
        /// This auto-property gives its own storage to SortOrder, and
        /// ComparerWithCurrentInitiativeFirst reads SortOrder virtually, so it sees this value.
        /// </summary>
        public override int SortOrder { get; set; }

        public string IsInsideClosedListGroupValue
        {
            get { return _IsInsideClosedListGroupValue; }
            set { _IsInsideClosedListGroupValue = value; }
        }

        /// <summary>
        /// Setting this also sets the localized group caption, so both values always agree.
        /// </summary>
        public bool IsInsideClosedList
        {
            get { return _IsInsideClosedList; }
            set
            {
                // The caption is looked up on each set, using key "ClosedList" for true and
                // "UrgentList" for false, so it follows the localization in effect at that moment.
                IsInsideClosedListGroupValue = value
                                                   ? NConstruct.Server.Common.Core.Localization.LocalizationManager.GetLocalizedText("ClosedList")
                                                   : NConstruct.Server.Common.Core.Localization.LocalizationManager.GetLocalizedText("UrgentList"); 
                _IsInsideClosedList = value;
            }
        }
    }
}
