/*
 * A serializable transfer object over TasksEntity that carries a task's scalar fields with
 * flattened values from its working day, task type and recurrence. The constructor fills every
 * backing field in one call. Each public property pairs a RootPropertyName with Sort and Visible
 * attributes, so the Sort numbers 1 through 7, not the order of members in the class, give the
 * sequence. Scalar properties point at entity properties through the *PropertyName constants. The
 * three reference properties use literal association names plus a ManyToOneProperty.
 */
using System;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.DTO;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [ Serializable ]
    [ RootEntityType( typeof ( TasksEntity ) ) ]
    public class TasksDTO : GenericBaseDTO
    {
        public const string TasksDTOName = "TasksDTO";
        public const string DataKeyNames = "";

        // Property names
        public const string WorkingDayIdPropertyName = "WorkingDayId";
        public const string TaskTypeNamePropertyName = "TaskTypeName";
        public const string ActionRecurrenceNamePropertyName = "ActionRecurrenceName";
        public const string DescriptionPropertyName = "Description";
        public const string UrgencyTypePropertyName = "UrgencyType";
        public const string DurationMinutesPropertyName = "DurationMinutes";
        public const string IsCompletedPropertyName = "IsCompleted";
        public const string IsInsideClosedListPropertyName = "IsInsideClosedList";

        #region Private Variables

        private string _Description;
        private int? _DurationMinutes;
        private bool _IsCompleted;
        private bool _IsInsideClosedList;

        /// <summary>
        /// Typed as object, so whatever the caller passes for the working day Id is stored without
        /// conversion.
        /// </summary>
        private object _WorkingDayId;
        private string _TaskTypeName;
        private string _ActionRecurrenceName;

        /// <summary>
        /// Sets Id on the base type and every backing field directly, so any overrides of the
        /// virtual setters do not run here. This is the only constructor declared, so the class
        /// gets no implicit parameterless one.
        /// </summary>
        public TasksDTO( int id, string description, int? durationMinutes, bool isCompleted, bool isInsideClosedList,
                         object workingDayId, string taskTypeName, string actionRecurrenceName )
        {
            Id = id;
            _Description = description;
            _DurationMinutes = durationMinutes;
            _IsCompleted = isCompleted;
            _IsInsideClosedList = isInsideClosedList;
            _WorkingDayId = workingDayId;
            _TaskTypeName = taskTypeName;
            _ActionRecurrenceName = actionRecurrenceName;
        }

        #endregion

        #region Public Properties


        [ RootPropertyName( DescriptionPropertyName ) ]
        [ Sort( 4 ) ]
        [ Visible ]
        public virtual string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// Nullable, so a task may have no duration; a null is kept unchanged.
        /// </summary>
        [ RootPropertyName( DurationMinutesPropertyName ) ]
        [ Sort( 5 ) ]
        [ Visible ]
        public virtual int? DurationMinutes
        {
            get
            {
                return _DurationMinutes;
            }
            set
            {
                _DurationMinutes = value;
            }
        }

        [ RootPropertyName( IsCompletedPropertyName ) ]
        [ Sort( 6 ) ]
        [ Visible ]
        public virtual bool IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
            set
            {
                _IsCompleted = value;
            }
        }

        [ RootPropertyName( IsInsideClosedListPropertyName ) ]
        [ Sort( 7 ) ]
        [ Visible ]
        public virtual bool IsInsideClosedList
        {
            get
            {
                return _IsInsideClosedList;
            }
            set
            {
                _IsInsideClosedList = value;
            }
        }

        /// <summary>
        /// Unlike the scalar properties, RootPropertyName here names the WorkingDay association,
        /// and ManyToOneProperty selects its Id; Sort 1 puts it first.
        /// </summary>
        [ RootPropertyName( "WorkingDay" ) ]
        [ ManyToOneProperty( "Id" ) ]
        [ Sort( 1 ) ]
        [ Visible ]
        public virtual object WorkingDayId
        {
            get
            {
                return _WorkingDayId;
            }
            set
            {
                _WorkingDayId = value;
            }
        }

        /// <summary>
        /// Takes the related task type's Name rather than its Id, and is sorted second.
        /// </summary>
        [ RootPropertyName( "TaskType" ) ]
        [ ManyToOneProperty( "Name" ) ]
        [ Sort( 2 ) ]
        [ Visible ]
        public virtual string TaskTypeName
        {
            get
            {
                return _TaskTypeName;
            }
            set
            {
                _TaskTypeName = value;
            }
        }

        [ RootPropertyName( "ActionRecurrence" ) ]
        [ ManyToOneProperty( "Name" ) ]
        [ Sort( 3 ) ]
        [ Visible ]
        public virtual string ActionRecurrenceName
        {
            get
            {
                return _ActionRecurrenceName;
            }
            set
            {
                _ActionRecurrenceName = value;
            }
        }

        #endregion
    }
}
