/*
 * Carries one recurrence pattern as a serializable data object mapped to ActionRecurrencesEntity.
 * Each property names its entity path through RootPropertyName and its display order through Sort.
 * The constructor sets every value into a private field, and the plain properties read and write
 * those fields directly. The two enum values are exposed as EnumObject pairs of value and name,
 * and their setters drop any input, so they can only be set through the constructor. The end date
 * read back depends on the range kind, which hides any stored end date for patterns marked as
 * having none.
 */
using NConstruct.Server.Common.Attributes;
using DallaNex.Server.Data.DallaNex.Entity;
using System;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Data.Core.Entity;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Server.Data.DallaNex.DTO {
        
    [Serializable]
    [RootEntityType(typeof(ActionRecurrencesEntity))]
    public class ActionRecurrencesDTO : GenericBaseDTO {

        #region Private members

        private string _Name;
        private Nullable<int> _DayNumber;
        private int _OccurrenceCount;
        private DitEnums.RecurrenceTypes _RecurrenceType;
        private Nullable<int> _Periodicity;
        private Nullable<int> _WeekDays;
        private Nullable<int> _MonthNumber;
        private Nullable<int> _WeekOfMonth;
        private Nullable<DateTime> _RecurrenceDateIntervalFromDate;
        private Nullable<DateTime> _RecurrenceDateIntervalToDate;
        /// <summary>
        /// Besides backing the RecurrenceRange property, this value decides what
        /// RecurrenceDateIntervalToDate returns.
        /// </summary>
        private DitEnums.RecurrenceRanges _RecurrenceRange;

        #endregion
																		        				        
	    #region Constructors
		    
        /// <summary>
        /// Copies every argument one-to-one into its field, with no checks, and passes id to the
        /// base Id property. Null is accepted for name and for every nullable part.
        /// </summary>
        public ActionRecurrencesDTO(int id,
                                    string name,
                                    Nullable<int> dayNumber,
                                    int occurrenceCount,
                                    DitEnums.RecurrenceTypes recurrenceType,
                                    Nullable<int> periodicity,
                                    Nullable<int> weekDays,
                                    Nullable<int> monthNumber,
                                    Nullable<int> weekOfMonth,
                                    Nullable<DateTime> recurrenceDateIntervalFromDate,
                                    Nullable<DateTime> recurrenceDateIntervalToDate,
                                    DitEnums.RecurrenceRanges recurrenceRange) {
            this.Id = id;
            _Name = name;
            _DayNumber = dayNumber;
            _OccurrenceCount = occurrenceCount;
            _RecurrenceType = recurrenceType;
            _Periodicity = periodicity;
            _WeekDays = weekDays;
            _MonthNumber = monthNumber;
            _WeekOfMonth = weekOfMonth;
            _RecurrenceDateIntervalFromDate = recurrenceDateIntervalFromDate;
            _RecurrenceDateIntervalToDate = recurrenceDateIntervalToDate;
            _RecurrenceRange = recurrenceRange;
        }


	    #endregion

		#region Properties


        [Visible]
        [Sort(2)]
        [RootPropertyName("Name")]
        public virtual string Name {
            get { return _Name; }
            set {
                _Name = value; }
        }


        [RootPropertyName("DayNumber")]
        [Sort(3)]
        public virtual Nullable<int> DayNumber {
            get { return _DayNumber; }
            set {
                _DayNumber = value; }
        }


        [Sort(4)]
        [RootPropertyName("OccurrenceCount")]
        public virtual int OccurrenceCount {
            get { return _OccurrenceCount; }
            set {
                _OccurrenceCount = value; }
        }



        /// <summary>
        /// Builds a new EnumObject on each read: a stored value X gives Id X and Name from
        /// X.ToString(). The empty setter ignores anything assigned, so writing this property back
        /// leaves the stored type unchanged.
        /// </summary>
        [RootPropertyName("RecurrenceType")]
        [Visible]
        [Sort(5)]
        public virtual EnumObject RecurrenceType { 
                get {
                    DitEnums.RecurrenceTypes enumRecurrenceType = this._RecurrenceType;
                    return new EnumObject() { Id = enumRecurrenceType, Name = enumRecurrenceType.ToString() };
                } 
                set { }
            }

        [Sort(6)]
        [RootPropertyName("Periodicity")]
        public virtual Nullable<int> Periodicity {
            get { return _Periodicity; }
            set {
                _Periodicity = value; }
        }


        [Sort(7)]
        [RootPropertyName("WeekDays")]
        public virtual Nullable<int> WeekDays {
            get { return _WeekDays; }
            set {
                _WeekDays = value; }
        }


        [Sort(8)]
        [RootPropertyName("MonthNumber")]
        public virtual Nullable<int> MonthNumber {
            get { return _MonthNumber; }
            set {
                _MonthNumber = value; }
        }


        [RootPropertyName("WeekOfMonth")]
        [Sort(9)]
        public virtual Nullable<int> WeekOfMonth {
            get { return _WeekOfMonth; }
            set {
                _WeekOfMonth = value; }
        }

        [Sort(10)]
        [Visible]
        [RootPropertyName("RecurrenceDateInterval.FromDate")]
        public virtual Nullable<DateTime> RecurrenceDateIntervalFromDate {
            get { return _RecurrenceDateIntervalFromDate; }
            set {
                _RecurrenceDateIntervalFromDate = value; }
        }

        [Sort(11)]
        [Visible]
        [RootPropertyName("RecurrenceDateInterval.ToDate")]
        public virtual Nullable<DateTime> RecurrenceDateIntervalToDate {
            // With range NoEndDate this returns DateTime.MinValue whatever was stored. For
            // example, a pattern built with a to-date and NoEndDate still reads back MinValue.
            // Under any other range the stored value comes back unchanged, including null. The
            // setter always stores the value as given.
            get { 
                if (this._RecurrenceRange.Equals(DitEnums.RecurrenceRanges.NoEndDate)) {
                    return DateTime.MinValue;
                }
                return _RecurrenceDateIntervalToDate; 
            }
            set {
                _RecurrenceDateIntervalToDate = value; }
        }


        /// <summary>
        /// Has the same shape as RecurrenceType: each read builds a fresh EnumObject, and
        /// assignments are ignored.
        /// </summary>
        [Visible]
        [Sort(12)]
        [RootPropertyName("RecurrenceRange")]
        public virtual EnumObject RecurrenceRange { 
                get {
                    DitEnums.RecurrenceRanges enumRecurrenceType = this._RecurrenceRange;
                    return new EnumObject() { Id = enumRecurrenceType, Name = enumRecurrenceType.ToString() };
                }
                set { }
            }
        #endregion

        #region Fields
        /// <summary>
        /// Each constant holds the name of the property it is named after. Renaming a property
        /// leaves its constant stale unless it is changed too.
        /// </summary>
        public const string ActionRecurrencesDTOName = "ActionRecurrencesDTO";
        public const string DataKeyNames = "";
        public const string NamePropertyName = "Name";
        public const string DayNumberPropertyName = "DayNumber";
        public const string OccurrenceCountPropertyName = "OccurrenceCount";
        public const string RecurrenceTypePropertyName = "RecurrenceType";
        public const string PeriodicityPropertyName = "Periodicity";
        public const string WeekDaysPropertyName = "WeekDays";
        public const string MonthNumberPropertyName = "MonthNumber";
        public const string WeekOfMonthPropertyName = "WeekOfMonth";
        public const string RecurrenceDateIntervalFromDatePropertyName = "RecurrenceDateIntervalFromDate";
        public const string RecurrenceDateIntervalToDatePropertyName = "RecurrenceDateIntervalToDate";
        public const string RecurrenceRangePropertyName = "RecurrenceRange";
        #endregion

    }
}
