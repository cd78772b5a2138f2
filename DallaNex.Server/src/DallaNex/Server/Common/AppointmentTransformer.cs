/*
 * Converts between scheduler appointments and the stored repeat-rule and task entities. Pattern
 * appointments are built from an ActionRecurrencesEntity, from an existing RecurrenceInfo, or as a
 * new one-day rule with a given duration. CreateActionRecurrence goes the other way and reads a
 * pattern's RecurrenceInfo and custom fields back into an entity. The recurrence id and external
 * entry id travel in appointment custom fields under the RecurrenceManager field names, which is
 * how an appointment is matched back to its database rows. Durations are kept in whole minutes and
 * split into hours and minutes to build a TimeSpan.
 */
using System;
using AutoMapper;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Settings;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Common
{
    public class AppointmentTransformer
    {
        /// <summary>
        /// Created on the first GetInstance call and then shared by every caller. The class holds
        /// no other state.
        /// </summary>
        private static AppointmentTransformer _Instance;
        public static AppointmentTransformer GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new AppointmentTransformer();
                
            }
            return _Instance;
        }

      /// <summary>
      /// Builds a Pattern appointment in the given storage and copies the entity's rule onto its
      /// RecurrenceInfo. Optional entity values that are null leave the scheduler's own value in
      /// place.
      /// </summary>
      public Appointment CreateRecurrentPatternAppointment(SchedulerStorage schedulerStorage, ActionRecurrencesEntity recurrence)
      {
          Appointment appointment = schedulerStorage.CreateAppointment(AppointmentType.Pattern);

          // The id is stored as a boxed int. The overload near the end unboxes it with an int
          // cast, so the stored type must stay int.
          appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int) recurrence.Id;

          appointment.CustomFields[RecurrenceManager.EntryIdFieldName] = recurrence.ExternalRecurrenceId;        

          appointment.Description = recurrence.Name;

          if (recurrence.DayNumber != null)
          {
              appointment.RecurrenceInfo.DayNumber = recurrence.DayNumber.Value;
          }

          if (recurrence.DurationMinutes != null)
          {
              // Nullable arithmetic keeps the result nullable, so ?? turns it back into an int.
              // For 95 minutes this gives 1 hour here and 35 minutes on the next line.
              int hours = recurrence.DurationMinutes / 60 ?? default(int);

              int minutes = recurrence.DurationMinutes % 60 ?? default(int);

              var time = new TimeSpan(hours, minutes, 0);
              appointment.Duration = time;
          }
          else
          {
              // Without a stored duration, the user's default task length setting is converted to
              // minutes and split the same way. For example, 90 becomes 1 hour 30 minutes.
              int minutes = Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));

              var time = new TimeSpan(minutes/60, minutes% 60, 0);

              appointment.Duration = time;
              
          }
          // A range value not listed here leaves the range the new appointment already had.
          switch (recurrence.RecurrenceRange)
          {
              case DitEnums.RecurrenceRanges.EndByDate:
                  appointment.RecurrenceInfo.Range = RecurrenceRange.EndByDate;
                  break;
              case DitEnums.RecurrenceRanges.NoEndDate:
                  appointment.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
                  break;
              case DitEnums.RecurrenceRanges.OccurrenceCount:
                  appointment.RecurrenceInfo.Range = RecurrenceRange.OccurrenceCount;
                  break;
          }

          // The interval dates are copied only for the three known ranges, and each date only when
          // it is present. Any other range value gets a fixed span from today to tomorrow instead.
          if (recurrence.RecurrenceRange.Equals(DitEnums.RecurrenceRanges.EndByDate) ||
              recurrence.RecurrenceRange.Equals(DitEnums.RecurrenceRanges.NoEndDate) ||
              recurrence.RecurrenceRange.Equals(DitEnums.RecurrenceRanges.OccurrenceCount))
          {
              if (recurrence.RecurrenceDateInterval != null)
              {
                  if (recurrence.RecurrenceDateInterval.FromDate != null)
                    appointment.RecurrenceInfo.Start = recurrence.RecurrenceDateInterval.FromDate.Value;
              }

              if (recurrence.RecurrenceDateInterval != null)
              {
                  if (recurrence.RecurrenceDateInterval.ToDate != null)
                      appointment.RecurrenceInfo.End = recurrence.RecurrenceDateInterval.ToDate.Value;
              }
          }
          else
          {
              appointment.RecurrenceInfo.Start = DateTime.Today;
              appointment.RecurrenceInfo.End = appointment.RecurrenceInfo.Start.AddDays(1);
          }

          if (recurrence.MonthNumber != null)
          {
              appointment.RecurrenceInfo.Month = recurrence.MonthNumber.Value;
          }

          appointment.RecurrenceInfo.OccurrenceCount = recurrence.OccurrenceCount;

          if (recurrence.Periodicity != null)
          {
              appointment.RecurrenceInfo.Periodicity = recurrence.Periodicity.Value;
          }

          switch (recurrence.RecurrenceType)
          {
              case DitEnums.RecurrenceTypes.Daily:
                  appointment.RecurrenceInfo.Type = RecurrenceType.Daily;
                  break;
              case DitEnums.RecurrenceTypes.Monthly:
                  appointment.RecurrenceInfo.Type = RecurrenceType.Monthly;
                  break;
              case DitEnums.RecurrenceTypes.Weekly:
                  appointment.RecurrenceInfo.Type = RecurrenceType.Weekly;
                  break;
              case DitEnums.RecurrenceTypes.Yearly:
                  appointment.RecurrenceInfo.Type = RecurrenceType.Yearly;
                  break;
          }

          // WeekDays and WeekOfMonth are stored as the integer values of the scheduler enums. The
          // casts here and in CreateActionRecurrence must therefore use the same numbering.
          if (recurrence.WeekDays.HasValue)
          {
              appointment.RecurrenceInfo.WeekDays = (WeekDays)recurrence.WeekDays.Value;
          }

          if (recurrence.WeekOfMonth.HasValue)
          {
              appointment.RecurrenceInfo.WeekOfMonth =(WeekOfMonth)recurrence.WeekOfMonth.Value;
          }


          return appointment;

      }

      

      /// <summary>
      /// Maps a pattern appointment back to an entity. The duration comes from the caller in
      /// minutes rather than from the appointment.
      /// </summary>
      public ActionRecurrencesEntity CreateActionRecurrence(Appointment appointment, int duration)
      {
          // The nested initializer sets FromDate and ToDate on the RecurrenceDateInterval instance
          // the entity already holds. The entity must create that interval itself, or this
          // statement throws.
          var actionRecurrence = new ActionRecurrencesEntity
          {
              Id = appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName],
              DayNumber = appointment.RecurrenceInfo.DayNumber,
              MonthNumber = appointment.RecurrenceInfo.Month,
              Name = appointment.Description,
              OccurrenceCount = appointment.RecurrenceInfo.OccurrenceCount,
              Periodicity = appointment.RecurrenceInfo.Periodicity,
              RecurrenceDateInterval = { FromDate = appointment.RecurrenceInfo.Start,
                                           ToDate =  appointment.RecurrenceInfo.End},
              DurationMinutes = duration
          };

          // A range not listed here leaves the entity's default range.
          switch (appointment.RecurrenceInfo.Range)
          {
              case RecurrenceRange.EndByDate:
                  actionRecurrence.RecurrenceRange = DitEnums.RecurrenceRanges.EndByDate;
                  break;
              case RecurrenceRange.NoEndDate:
                  actionRecurrence.RecurrenceRange = DitEnums.RecurrenceRanges.NoEndDate;
                  break;
              case RecurrenceRange.OccurrenceCount:
                  actionRecurrence.RecurrenceRange = DitEnums.RecurrenceRanges.OccurrenceCount;
                  break;
          }

          // When RecurrenceInfo is null, the type is marked None and WeekDays and WeekOfMonth keep
          // their entity defaults.
          if (appointment.RecurrenceInfo != null)
          {
              switch (appointment.RecurrenceInfo.Type)
              {
                  case RecurrenceType.Daily:
                      actionRecurrence.RecurrenceType = DitEnums.RecurrenceTypes.Daily;
                      break;
                  case RecurrenceType.Monthly:
                      actionRecurrence.RecurrenceType = DitEnums.RecurrenceTypes.Monthly;
                      break;
                  case RecurrenceType.Weekly:
                      actionRecurrence.RecurrenceType = DitEnums.RecurrenceTypes.Weekly;
                      break;
                  case RecurrenceType.Yearly:
                      actionRecurrence.RecurrenceType = DitEnums.RecurrenceTypes.Yearly;
                      break;
              }

              actionRecurrence.WeekDays = (int)appointment.RecurrenceInfo.WeekDays;
              actionRecurrence.WeekOfMonth = (int)appointment.RecurrenceInfo.WeekOfMonth; 
          }
          else
          {
              actionRecurrence.RecurrenceType = DitEnums.RecurrenceTypes.None;                
          }

          
          return actionRecurrence;
      }

      
#region Recurrence Appointments

        /// <summary>
        /// Copies every rule field from an existing RecurrenceInfo onto a new pattern, and the
        /// subject and description both take the same text. No custom fields are set, so the result
        /// carries no recurrence or entry id until one is added.
        /// </summary>
        public Appointment CreateRecurrentPatternAppointment(SchedulerStorage schedulerStorage, RecurrenceInfo recurrenceInfo, string description)
        {
            Appointment appointment = schedulerStorage.CreateAppointment(AppointmentType.Pattern);

            appointment.Subject = description;

            appointment.Description = description;

            appointment.RecurrenceInfo.DayNumber = recurrenceInfo.DayNumber;

            appointment.RecurrenceInfo.Duration = recurrenceInfo.Duration;

            appointment.RecurrenceInfo.Start  = recurrenceInfo.Start;

            appointment.RecurrenceInfo.End = recurrenceInfo.End;

            appointment.RecurrenceInfo.Month  = recurrenceInfo.Month;

            appointment.RecurrenceInfo.OccurrenceCount = recurrenceInfo.OccurrenceCount;

            appointment.RecurrenceInfo.Periodicity = recurrenceInfo.Periodicity;

            appointment.RecurrenceInfo.Range = recurrenceInfo.Range;

            appointment.RecurrenceInfo.Type = recurrenceInfo.Type;

            appointment.RecurrenceInfo.WeekDays  = recurrenceInfo.WeekDays;

            appointment.RecurrenceInfo.WeekOfMonth = recurrenceInfo.WeekOfMonth;

            return appointment;
        }

        /// <summary>
        /// Starts a new pattern with an end-by-date range from today to tomorrow. A 45-minute
        /// option gives a duration of 0 hours 45 minutes.
        /// </summary>
        public Appointment CreateNewRecurrentPatternAppointment(SchedulerStorage schedulerStorage, string description, Option<int> durationOption)
        {
            Appointment appointment = schedulerStorage.CreateAppointment(AppointmentType.Pattern);

            appointment.Subject = description;

            appointment.Description = description;

            var minutes = durationOption.GetValue();

            var duration = new TimeSpan(minutes / 60, minutes % 60, 0);

            appointment.Duration = duration;

            appointment.RecurrenceInfo.Range = RecurrenceRange.EndByDate;
            appointment.RecurrenceInfo.Start = DateTime.Today;
            appointment.RecurrenceInfo.End = DateTime.Today.AddDays(1);
            
            return appointment;
        }

        /// <summary>
        /// Writes the pattern's recurrence id onto the given appointment, which changes that
        /// appointment, so the mapping below reads it as the entity Id. The int cast throws if the
        /// pattern's field does not hold a boxed int.
        /// </summary>
        public ActionRecurrencesEntity CreateActionRecurrence(Appointment appointment, int duration, Appointment recurrencePattern)
        {
            appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int)recurrencePattern.CustomFields[RecurrenceManager.RecurrenceIdFieldName];
            return CreateActionRecurrence(appointment, duration);
        }
#endregion

        /// <summary>
        /// Builds a single appointment from a task that starts at the working day's date and lasts
        /// DurationMinutes, or zero minutes when that is null. For example, 30 minutes from 09:00
        /// ends at 09:30. The task's WorkingDay must be set.
        /// </summary>
        public Appointment CreateNormalAppointment(SchedulerStorage schedulerStorage, TasksEntity task)
        {
            Appointment appointment = schedulerStorage.CreateAppointment(AppointmentType.Normal);

            appointment.CustomFields[RecurrenceManager.EntryIdFieldName] = task.ExternalEntryId;

            appointment.Subject = task.Description;

            appointment.Description = task.Description;

            appointment.Start = task.WorkingDay.WorkingDate;

            appointment.End = task.WorkingDay.WorkingDate.AddMinutes(!task.DurationMinutes.HasValue ? 0 : task.DurationMinutes.Value);

            return appointment;
        }
    }
}
