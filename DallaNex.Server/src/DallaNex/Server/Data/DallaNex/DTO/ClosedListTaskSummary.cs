/*
 * Describes one task in a closed task list as a serializable DTO rooted in TasksEntity, extending
 * TaskSummary with group, priority, duration and completion values. Each property pairs a private
 * backing field with NConstruct attributes that name the TasksEntity property it maps to and set
 * its ordering and editing options. Description, TaskTypeId and SortOrder override the base
 * members so that they read and write this class's own fields.
 */
using System;
using System.Drawing;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Attributes.Validation;
using DallaNex.Server.Data.DallaNex.Entity;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [Serializable]
    [RootEntityType(typeof (TasksEntity))]
    public class ClosedListTaskSummary : TaskSummary, ICompletable
    {
        private string _Description;

        private string _TaskGroup;
        private int? _DurationMinutes;
        private bool _IsCompleted;
        private int _TaskTypeId;
        private int _SortOrder;
        private int _TaskPriority;

        public ClosedListTaskSummary()
        {
        }

        /// <summary>
        /// Sets only the id, duration and completion flag. Every other field keeps its default, so
        /// TaskTypeId is 0 and Description and TaskGroup are null until assigned.
        /// </summary>
        public ClosedListTaskSummary(int id, int? durationMinutes, bool isCompleted)
        {
            _Id = id;
            _DurationMinutes = durationMinutes;
            _IsCompleted = isCompleted;
        }

        [EditControlWidth(50)]
          [Visible]
          [Editable]
        [UseMruEdit]
        [Sort(5)]
        [RootPropertyName("TaskGroup")]
        public string TaskGroup
        {
            get { return _TaskGroup; }
            set { _TaskGroup = value; }
        }

        [Editable]
        [Visible]
        [SpinEdit(100)]
        [EditControlWidth(30)]
        [RootPropertyName("TaskPriority")]
        [Sort(6)]
        public int TaskPriority
        {
            get { return _TaskPriority; }
            set { _TaskPriority = value; }
       }

        /// <summary>
        /// Overrides the base auto-property with its own field, so a value set through a
        /// TaskSummary reference to this object lands in _Description and the base property's
        /// storage stays unused.
        /// </summary>
        [Sort(1)]
        [RootPropertyName("Description")]
        [EditControlWidth(200)]
        [Editable]
        [UseMemoField]
        [Visible]
        public override string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Nullable, so a null duration means no value is set; the constructor passes it through
        /// unchanged.
        /// </summary>
        [HideCaption]
        [EditControlWidth(50, true)]
        [GridColumnImageIndex(0)]
        [GridColumnImageAlignment(StringAlignment.Center)]
        [RootPropertyName("DurationMinutes")]
        [HorzAlignment(NConstruct.Server.Common.Core.Enums.CoreEnums.HorzAlignment.Center)]
        [Visible]
        [Editable]
        [SpinEdit(1440)]
        [Sort(2)]
        public int? DurationMinutes
        {
            get { return _DurationMinutes; }
            set { _DurationMinutes = value; }
        }

        [Sort(3)]
        [Visible]
        [Editable]
        [HideCaption]
        [RootPropertyName("IsCompleted")]
        [GridColumnImageAlignment(StringAlignment.Center)]
        [EditControlWidth(50, true)]
        [GridColumnImageIndex(1)]
        public bool IsCompleted
        {
            get { return _IsCompleted; }
            set { _IsCompleted = value; }
        }
        
        /// <summary>
        /// Marked Required and linked through ManyToOneProperty to the Name of TaskTypesEntity via
        /// TaskType, while the id itself is kept in _TaskTypeId.
        /// </summary>
        [Editable]
        [Visible]
        [Sort(2)]
        [UseImageEditable]
        [Required]
        [GridColumnImageAlignment(StringAlignment.Center)]
        [RootPropertyName("TaskType")]
        [ManyToOneProperty("Name", typeof (TaskTypesEntity), "TaskType")]
        [EditControlWidth(50,true)]
        [GridColumnImageIndex(2)]
        [HideCaption]
        public override int TaskTypeId
        {
            get { return _TaskTypeId; }
            set { _TaskTypeId = value;}
        }

        /// <summary>
        /// Unlike the other properties it carries no attributes and only redirects the base
        /// SortOrder to _SortOrder.
        /// </summary>
        public override int SortOrder
        {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }
    }
}
