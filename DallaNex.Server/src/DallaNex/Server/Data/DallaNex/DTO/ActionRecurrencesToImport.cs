/*
 * Recurrence DTO used for imports. It adds only a parameterless constructor with fixed starting
 * values and passes everything else through to the ActionRecurrencesDTO constructor.
 */
using System;
using DallaNex.Server.Data.Enumerations;

namespace DallaNex.Server.Data.DallaNex.DTO {
    
    [Serializable]
    [NConstruct.Server.Common.Attributes.RootEntityType(typeof(global::DallaNex.Server.Data.DallaNex.Entity.ActionRecurrencesEntity))]
    public class ActionRecurrencesToImport : ActionRecurrencesDTO {

	    #region Constructors
		    
        public ActionRecurrencesToImport(int id,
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
                                         DitEnums.RecurrenceRanges recurrenceRange)
            : base(id, name, dayNumber, occurrenceCount, recurrenceType, periodicity, weekDays, monthNumber, weekOfMonth, recurrenceDateIntervalFromDate, recurrenceDateIntervalToDate, recurrenceRange) {
        }

        /// <summary>
        /// The defaults are id 0, no name, type None, zero periodicity, weekdays, month and week, a
        /// start of today, no end date and range OccurrenceCount. Because that range is not
        /// NoEndDate, RecurrenceDateIntervalToDate reads back null until it is set.
        /// </summary>
        public ActionRecurrencesToImport() : this(0, null, null, 0, DitEnums.RecurrenceTypes.None, 0, 0, 0, 0, DateTime.Today, null, DitEnums.RecurrenceRanges.OccurrenceCount) {}
        #endregion

    }
}
