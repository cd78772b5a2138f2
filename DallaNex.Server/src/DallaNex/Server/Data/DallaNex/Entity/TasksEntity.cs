/*
 * Persistent task that links a task to its working day, its task type and an optional recurrence
 * pattern, with UI and validation metadata supplied by attributes. Description is the only
 * property whose setter checks its input. Besides plain accessors, it offers an AutoMapper
 * conversion to BacklogTaskSummary. It also has two factory methods that build new, unsaved tasks
 * from this one: a backlog copy detached from day and recurrence, and an archive copy bound to a
 * given working day.
 */
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Common.Attributes;
using System;
using DallaNex.Server.Data.DallaNex.DTO;
using AutoMapper;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Common.Core.Exceptions;

namespace DallaNex.Server.Data.DallaNex.Entity {
        
    [Serializable]
    [Default("Description")]
    [LayoutOrientation("ShowBasicDataAboveTabs")]
    [PrimaryKeyType(typeof(int))]
    public class TasksEntity : GenericBaseEntity {

        #region Private members

        private WorkingDaysEntity _WorkingDay;
        private TaskTypesEntity _TaskType;
        private ActionRecurrencesEntity _ActionRecurrence;
        private string _Description;
        private Nullable<int> _DurationMinutes;
        private bool _IsCompleted;
        private bool _IsInsideClosedList;
        private int _SortOrder;
        private string _ExternalEntryId;
        private string _TaskGroup;
        private int _TaskPriority;

        #endregion

        #region Properties

        public virtual int TaskPriority
        {
            get { return _TaskPriority; }
            set { _TaskPriority = value; }
        }

        public virtual string TaskGroup
        {
            get { return _TaskGroup;  }
            set { _TaskGroup = value; }
        }

        /// <summary>
        /// Ties the task to an entry of an external calendar. The Outlook tasks DAO finds tasks by
        /// this value, and several tasks can share it, one per day of a multi-day entry.
        /// </summary>
        public virtual string ExternalEntryId
        {
            get { return _ExternalEntryId; }
            set { _ExternalEntryId = value; }
        }


        [ManyToOneProperty("Id", false)]
        [Sort(1)]
        [Visible]
        [FilterableField]
        public virtual WorkingDaysEntity WorkingDay {
            get { return _WorkingDay; }
            set {
                _WorkingDay = value; }
        }


        [ManyToOneProperty("Id", false)]
        [Sort(2)]
        [Visible, Required]
        [FilterableField]
        public virtual TaskTypesEntity TaskType {
            get { return _TaskType; }
            set { _TaskType = value; }
        }


        [Visible]
        [Sort(3)]
        [ManyToOneProperty("Id", false)]
        [FilterableField]
        public virtual ActionRecurrencesEntity ActionRecurrence {
            get { return _ActionRecurrence; }
            set { _ActionRecurrence = value; }
        }


        /// <summary>
        /// The attributes mark it required with a 500-character limit. The setter itself rejects
        /// only null, throwing BusinessException with key DescriptionRequired, and leaves length to
        /// the FieldLength metadata.
        /// </summary>
        [FilterableField]
        [Visible]
        [Sort(4)]
        [Required]
        [FieldLength(500)]
        public virtual string Description {
            get { return _Description; }
            set {
                if (value == null) {
                    throw new BusinessException("DescriptionRequired", "Description must not be null.");
                }
                _Description = value; }
        }


        [FieldLength(4)]
        [FilterableField]
        [Visible]
        [Sort(5)]
        public virtual Nullable<int> DurationMinutes {
            get { return _DurationMinutes; }
            set { _DurationMinutes = value; }
        }


        [FilterableField]
        [Visible]
        [Sort(6)]
        [Required]
        public virtual bool IsCompleted {
            get { return _IsCompleted; }
            set { _IsCompleted = value; }
        }


        [Required]
        [Visible]
        [Sort(7)]
        [FilterableField]
        public virtual bool IsInsideClosedList {
            get { return _IsInsideClosedList; }
            set { _IsInsideClosedList = value; }
        }


        /// <summary>
        /// Position of the task within its list, marked as the list index. Unlike the other
        /// properties, it is not virtual.
        /// </summary>
        [ListIndex]
        public int SortOrder {
            get { return _SortOrder; }
            set { _SortOrder = value; }
        }

        #endregion

        #region Conversion

        /// <summary>
        /// Registers the TasksEntity-to-BacklogTaskSummary map in AutoMapper's static configuration
        /// on every call, then maps this entity. Properties with matching names, such as
        /// Description, are copied into a new summary.
        /// </summary>
        public BacklogTaskSummary ConvertToBacklogTaskSummary() {
            Mapper.CreateMap<TasksEntity, BacklogTaskSummary>();
            var backlogTaskSummary = Mapper.Map<TasksEntity, BacklogTaskSummary>(this);
            return backlogTaskSummary;
        }

        #endregion

        #region Factory methods

        /// <summary>
        /// Returns a fresh, unfinished backlog copy with the given sort order: no working day, no
        /// recurrence and not in a closed list. ExternalEntryId is not copied.
        /// </summary>
        public TasksEntity NormalBacklogTaskClone(TaskTypesEntity taskTypesEntity, int sortOrder) {
            // TaskType comes from the argument, not from this task.
            var t = new TasksEntity {
                Description = this.Description,
                DurationMinutes = this.DurationMinutes,
                IsCompleted = false,
                TaskType = taskTypesEntity,
                ActionRecurrence = null,
                WorkingDay = null,
                IsInsideClosedList = false,
                SortOrder = sortOrder,
                TaskGroup = this.TaskGroup,
				TaskPriority = this.TaskPriority};
            return  t;
        }


        /// <summary>
        /// Copies every stored value, including completion state, sort order and ExternalEntryId.
        /// It drops the recurrence and binds the copy to the given working day, so the copy no
        /// longer belongs to any pattern. Nothing is saved here.
        /// </summary>
        public TasksEntity CreateArchiveTask(WorkingDaysEntity workingDay) {
            var t = new TasksEntity {                
                                Description = this.Description,
                                DurationMinutes = this.DurationMinutes,
                                IsCompleted = this.IsCompleted,
                                TaskType = this.TaskType,
                                ActionRecurrence = null,
                                WorkingDay = workingDay,
                                IsInsideClosedList = this.IsInsideClosedList,
                                SortOrder = this.SortOrder,
                                ExternalEntryId = this.ExternalEntryId,
                                TaskGroup = this.TaskGroup,
								TaskPriority = this.TaskPriority};
            return t;
        }

        #endregion
    }
}
