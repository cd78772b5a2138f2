/*
 * Maps a recurrence rule for repeating tasks: a type and range, optional day, week, month and
 * periodicity numbers, an occurrence count, a date interval and a default duration. It holds the
 * tasks linked to the rule and its deleted occurrences, both as sets that are changed in place.
 * CreateArchiveRecurrence copies the rule's settings into a new entity. IsArchived and
 * ExternalRecurrenceId sit beside the attributed fields without any attributes.
 */
using System;
using Iesi.Collections.Generic;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Data.Core.Entity;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Server.Data.DallaNex.Entity
{
    /// <summary>
    /// ActionRecurrencesEntity is an NHibernate generated class that we 
    /// manually decorated with NConstruct attributes to make it easier to 
    /// build UI mockups.
    /// </summary>
	[Serializable]
	[Default( "Name" )]
	[PrimaryKeyType( typeof( int ) )]
	[LayoutOrientation( "ShowBasicDataAboveTabs" )]
	public class ActionRecurrencesEntity : GenericBaseEntity
    {
		public const string ActionRecurrencesEntityName = "ActionRecurrencesEntity";
	    public const string ActionRecurrencesTasksFK1Property = "ActionRecurrencesTasksFK1";
	    public const string NameProperty = "Name";
	    public const string DayNumberProperty = "DayNumber";
	    public const string OccurrenceCountProperty = "OccurrenceCount";
	    public const string RecurrenceTypeProperty = "RecurrenceType";
	    public const string PeriodicityProperty = "Periodicity";
	    public const string WeekDaysProperty = "WeekDays";
	    public const string MonthNumberProperty = "MonthNumber";
	    public const string WeekOfMonthProperty = "WeekOfMonth";
	    /// <summary>
	    /// These dotted paths name the FromDate and ToDate parts of the RecurrenceDateInterval
	    /// component, not properties of this class.
	    /// </summary>
	    public const string RecurrenceDateIntervalFromDateProperty = "RecurrenceDateInterval.FromDate";
	    public const string RecurrenceDateIntervalToDateProperty = "RecurrenceDateInterval.ToDate";
	    public const string RecurrenceRangeProperty = "RecurrenceRange";

	    /// <summary>
	    /// Both sets are readonly and created empty, so they are never null and have no setters;
	    /// their contents change, never the set itself.
	    /// </summary>
	    private readonly ISet<TasksEntity> _ActionRecurrencesTasksFK1 = new HashedSet<TasksEntity>();
	    private readonly ISet<DeletedOccurrencesEntity> _DeletedOccurrences = new HashedSet<DeletedOccurrencesEntity>();

	    private string _Name;
	    private int? _DayNumber;
	    private int _OccurrenceCount;
	    private DitEnums.RecurrenceTypes _RecurrenceType;
	    private int? _Periodicity;
	    private int? _WeekDays;
	    private int? _MonthNumber;
	    private int? _WeekOfMonth;

	    /// <summary>
	    /// Starts as a new DateInterval, so the component exists even before a range is assigned;
	    /// the setter can still replace it.
	    /// </summary>
	    private DateInterval _RecurrenceDateInterval = new DateInterval();

	    private int? _DurationMinutes;

	    private DitEnums.RecurrenceRanges _RecurrenceRange;

	    private string _ExternalRecurrenceId;
	    private bool _IsArchived;

	    public ActionRecurrencesEntity CreateArchiveRecurrence()
	    {
	        // The copy gets every rule setting except the Id and IsArchived, which starts false;
	        // its task and deleted-occurrence sets start empty. For example, a rule with
	        // OccurrenceCount 5 and three linked tasks yields a copy with OccurrenceCount 5, the
	        // same range and no tasks.
	        return new ActionRecurrencesEntity
	        {
	            DayNumber = DayNumber,
	            Name = Name,
	            OccurrenceCount = OccurrenceCount,
	            RecurrenceType = RecurrenceType,
	            RecurrenceDateInterval = RecurrenceDateInterval,
	            RecurrenceRange = RecurrenceRange,
	            Periodicity = Periodicity,
	            WeekDays = WeekDays,
	            MonthNumber = MonthNumber,
	            WeekOfMonth = WeekOfMonth,
	            DurationMinutes = DurationMinutes,
	            ExternalRecurrenceId = ExternalRecurrenceId
	        };
	    }

	    /// <summary>
	    /// Carries no attributes, so none of the Visible, Sort or filter handling applies to it.
	    /// </summary>
	    public bool IsArchived
	    {
	        get { return _IsArchived; }
	        set { _IsArchived = value; }
	    }

	    /// <summary>
	    /// Copied by CreateArchiveRecurrence and, like IsArchived, carries no attributes.
	    /// </summary>
	    public string ExternalRecurrenceId
	    {
	        get { return _ExternalRecurrenceId; }
	        set { _ExternalRecurrenceId = value; }
	    }

	    [Sort( 1 )]
        public virtual ISet<TasksEntity> ActionRecurrencesTasksFK1
        {
            get { return _ActionRecurrencesTasksFK1; }
        }

        [Sort( 2 )]
        public virtual ISet<DeletedOccurrencesEntity> DeletedOccurrences
        {
            get { return _DeletedOccurrences; }
        }

        [Visible]
        [FilterableField]
        [Sort( 3 )]
        [FieldLength( 500 )]
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Nullable like Periodicity, WeekDays, MonthNumber and WeekOfMonth, so a rule may leave it
        /// unset. OccurrenceCount, by contrast, is a required plain int that stays 0 until set.
        /// </summary>
        [Visible]
        [FilterableField]
        [Sort( 4 )]
        [FieldLength( 4 )]
        public virtual int? DayNumber
        {
            get { return _DayNumber; }
            set { _DayNumber = value; }
        }

        [Required]
        [Visible]
        [FilterableField]
        [Sort( 5 )]
        [FieldLength( 4 )]
        public virtual int OccurrenceCount
        {
            get { return _OccurrenceCount; }
            set { _OccurrenceCount = value; }
        }

        /// <summary>
        /// Required, with a field length of 20, the same as RecurrenceRange. These two enum fields
        /// are the only ones given FilterableField(true).
        /// </summary>
        [Required]
        [Visible]
        [Sort( 6 )]
        [FilterableField( true )]
        [FieldLength( 20 )]
        public virtual DitEnums.RecurrenceTypes RecurrenceType
        {
            get { return _RecurrenceType; }
            set { _RecurrenceType = value; }
        }

        [Visible]
        [Sort( 7 )]
        [FilterableField]
        [FieldLength( 4 )]
        public virtual int? Periodicity
        {
            get { return _Periodicity; }
            set { _Periodicity = value; }
        }

        [Visible]
        [Sort( 8 )]
        [FilterableField]
        [FieldLength( 4 )]
        public virtual int? WeekDays
        {
            get { return _WeekDays; }
            set { _WeekDays = value; }
        }

        [Visible]
        [FilterableField]
        [Sort( 9 )]
        [FieldLength( 4 )]
        public virtual int? MonthNumber
        {
            get { return _MonthNumber; }
            set { _MonthNumber = value; }
        }

        [Visible]
        [FilterableField]
        [Sort( 10 )]
        [FieldLength( 4 )]
        public virtual int? WeekOfMonth
        {
            get { return _WeekOfMonth; }
            set { _WeekOfMonth = value; }
        }

        /// <summary>
        /// FieldLength 0 and the lack of FilterableField set it apart from the scalar fields; its
        /// parts are named by the two dotted constants above.
        /// </summary>
        [Visible]
        [Sort( 11 )]
        [FieldLength( 0 )]
        public virtual DateInterval RecurrenceDateInterval
        {
            get { return _RecurrenceDateInterval; }
            set { _RecurrenceDateInterval = value; }
        }

        [Required]
        [Visible]
        [Sort( 12 )]
        [FilterableField( true )]
        [FieldLength( 20 )]
        public virtual DitEnums.RecurrenceRanges RecurrenceRange
        {
            get { return _RecurrenceRange; }
            set { _RecurrenceRange = value; }
        }

        /// <summary>
        /// Nullable and copied into archive recurrences. No range is checked, so zero or negative
        /// minutes pass.
        /// </summary>
        [Visible]
        [FilterableField]
        [Sort( 13 )]
        [FieldLength( 4 )]
        public virtual int? DurationMinutes
        {
            get { return _DurationMinutes; }
			set { _DurationMinutes = value; }
		}
	}
}
