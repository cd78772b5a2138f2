/*
 * Keeps one shared instance that loads recurrence patterns and externally linked tasks through
 * NHibernate into DevExpress scheduler storages. Each load runs an HQL query and turns each entity
 * whose id is not in that load's own id set into an appointment. It records the id and adds the
 * new appointments to the storage in one BeginUpdate/EndUpdate batch. The id sets last across
 * calls on the instance, so repeated loads add only entities not seen before. RemoveOccurrence and
 * AddRecurrencePatternId edit the set used by LoadRecurrencePatternsOnInit. FindAppointment
 * matches appointments by the recurrence id custom field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Common.Core.Collections;
using NHibernate;
using DitEnums = DallaNex.Server.Data.Enumerations.DitEnums;

namespace DallaNex.Server.Common
{
    public class DitSchedulerStorage
    {
        /// <summary>
        /// Creates the instance on the first call and returns that same object afterward, so every
        /// caller going through here shares the same id sets.
        /// </summary>
        public static DitSchedulerStorage GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new DitSchedulerStorage();
            }

            return _Instance;
        }
        /// <summary>
        /// Returns the first appointment whose recurrence id custom field equals id, or null when
        /// none does, scanning the storage linearly. Equals compares boxed values, so the stored
        /// field and id must have the same type: a boxed int 5 does not equal a boxed long 5.
        /// </summary>
        public static Appointment FindAppointment(AppointmentStorage appointments, object id)
        {
            for (int I = 0; I < appointments.Count; I++)
            {
                Appointment apt = appointments[I];
                if (apt.CustomFields[RecurrenceManager.RecurrenceIdFieldName] != null && apt.CustomFields[RecurrenceManager.RecurrenceIdFieldName].Equals(id))
                    return apt;
            }
            return null;
        }
        /// <summary>
        /// Same scan over a plain list, except that null entries are skipped instead of
        /// dereferenced.
        /// </summary>
        public static Appointment FindAppointment(IList<Appointment> appointments, object id)
        {
            for (int I = 0; I < appointments.Count; I++)
            {
                Appointment apt = appointments[I];
                if (apt != null && apt.CustomFields[RecurrenceManager.RecurrenceIdFieldName] != null && apt.CustomFields[RecurrenceManager.RecurrenceIdFieldName].Equals(id))
                    return apt;
            }
            return null;
        }

        /// <summary>
        /// Removes, inside an update batch, the pattern appointment whose recurrence id field
        /// equals recurrenceId. It then forgets the id so the next LoadRecurrencePatternsOnInit may
        /// add that pattern again. The id is dropped even when no matching appointment was found.
        /// </summary>
        public void RemoveOccurrence(SchedulerStorage ditSchedulerStorage, Appointment apt, int recurrenceId)
        {
            ditSchedulerStorage.BeginUpdate();
            AppointmentStorage apts = ditSchedulerStorage.Appointments;
            Appointment patternApt = FindAppointment(apts, recurrenceId);

            if (patternApt != null)
            {
                ditSchedulerStorage.Appointments.Remove(patternApt);
            }
            ditSchedulerStorage.EndUpdate();

            if (_RecurrencePatternsIdsSet.Contains(recurrenceId))
                _RecurrencePatternsIdsSet.Remove(recurrenceId);
        }

        /// <summary>
        /// Records a pattern put into the storage outside the loads, so a later load does not add
        /// that recurrence again.
        /// </summary>
        public void AddRecurrencePatternId(int recurrenceId)
        {
            _RecurrencePatternsIdsSet.Add(recurrenceId);
        }

        /// <summary>
        /// Returns the query's entities, but only those whose id is not yet in the set become new
        /// pattern appointments.
        /// </summary>
        public IList LoadRecurrencePatternsOnInit(ISession session, DateTime date, SchedulerStorage ditSchedulerStorage)
        {
            // Archived patterns and the external ones (loaded into the Outlook storage) are left out.
            string hql = @"select a from ActionRecurrencesEntity a where (a.RecurrenceDateInterval.ToDate >= :selectedDate 
              or (a.RecurrenceRange =:RecurrenceRange and a.RecurrenceDateInterval.FromDate <= :selectedDateAndTomorrow)) and a.ExternalRecurrenceId is null and a.IsArchived = 0";
            IQuery q = session.CreateQuery(hql);
            // With date on day D, the first branch keeps patterns ending on or after D. The second
            // keeps no-end patterns starting by D+1, so one that starts the next day is loaded
            // already.
            q.SetDateTime("selectedDateAndTomorrow", date.AddDays(1));
            q.SetDateTime("selectedDate", date);
            // The range is compared as the enum's name text, so the stored column must hold that
            // name.
            q.SetString("RecurrenceRange", DitEnums.RecurrenceRanges.NoEndDate.ToString());

            AppointmentTransformer transformer = AppointmentTransformer.GetInstance();
            IList<Appointment> appointments = new List<Appointment>();
            IList ret = new ActionableList<ActionRecurrencesEntity>(recurrence =>
            {
                // An id already in the set, from an earlier load or from AddRecurrencePatternId,
                // is skipped so this load does not add a second appointment for that pattern.
                if (!_RecurrencePatternsIdsSet.Contains((int)recurrence.Id))
                {
                    Appointment ap = transformer.CreateRecurrentPatternAppointment(ditSchedulerStorage, recurrence);
                    _RecurrencePatternsIdsSet.Add((int)recurrence.Id);
                    appointments.Add(ap);
                }
            });

            // Running the query fills ret, and the lambda above decides which rows become
            // appointments.
            q.List(ret);

            Appointment[] apCopy = appointments.ToArray();

            // The new appointments go in as one range between BeginUpdate and EndUpdate, so the
            // storage handles a single batch.
            ditSchedulerStorage.BeginUpdate();
            ditSchedulerStorage.Appointments.AddRange(apCopy);
            ditSchedulerStorage.EndUpdate();

            return ret;
        }


        /// <summary>
        /// Plain query with no id tracking and no change to any storage. Unlike
        /// LoadRecurrencePatternsOnInit, it keeps external and archived patterns, and it bounds the
        /// no-end start by date itself rather than the next day.
        /// </summary>
        public IList LoadRecurrences(ISession session, DateTime date)
        {
            string hql = @"select a from ActionRecurrencesEntity a where a.RecurrenceDateInterval.ToDate >= :selectedDate 
              or (a.RecurrenceRange =:RecurrenceRange and a.RecurrenceDateInterval.FromDate <= :selectedDate )";
            IQuery q = session.CreateQuery(hql);
            q.SetDateTime("selectedDate", date);
            q.SetString("RecurrenceRange", DitEnums.RecurrenceRanges.NoEndDate.ToString());

            IList ret = q.List();

            return ret;
        }

        /// <summary>
        /// Builds normal appointments for externally linked tasks whose working date is on or after
        /// date, skipping task ids already loaded. It hands them to
        /// LoadOutlookRecurrencePatternsOnInit, which adds them to the storage. The list returned
        /// is that call's pattern list, not the tasks.
        /// </summary>
        public IList LoadOutlookNormalTasksAndRecurrencePatternsOnInit(ISession session, DateTime date, SchedulerStorage ditSchedulerStorage)
        {
            string hql = @"select a from TasksEntity a where a.WorkingDay.WorkingDate >= :selectedDate 
              and a.ExternalEntryId IS NOT NULL";
            IQuery q = session.CreateQuery(hql);
            q.SetDateTime("selectedDate", date);

            AppointmentTransformer appointmentTransformer = AppointmentTransformer.GetInstance();
            IList<Appointment> taskAppointments = new List<Appointment>();
            IList ret = new ActionableList<TasksEntity>(task =>
            {
                if (!_OutlookTaskIdsSet.Contains((int)task.Id))
                {
                    Appointment apt = appointmentTransformer.CreateNormalAppointment(ditSchedulerStorage, task);
                    _OutlookTaskIdsSet.Add((int)task.Id);
                    taskAppointments.Add(apt);
                }
            });

            q.List(ret);

            return this.LoadOutlookRecurrencePatternsOnInit(session, ditSchedulerStorage, taskAppointments);
        }

        /// <summary>
        /// Loads every external pattern with no date or archive filter, deduplicated by its own id
        /// set. It then adds the given task appointments and the new pattern appointments in one
        /// update batch, tasks first.
        /// </summary>
        public IList LoadOutlookRecurrencePatternsOnInit(ISession session, SchedulerStorage ditSchedulerStorage, IEnumerable<Appointment> taskAppointments)
        {
            string hql = @"select a from ActionRecurrencesEntity a where a.ExternalRecurrenceId is not null";
            IQuery q = session.CreateQuery(hql);

            AppointmentTransformer appointmentTransformer = AppointmentTransformer.GetInstance();
            IList<Appointment> appointments = new List<Appointment>();
            IList ret = new ActionableList<ActionRecurrencesEntity>(recurrence =>
            {
                if (!_OutlookSynchronizationPatternsIdsSet.Contains((int)recurrence.Id))
                {
                    Appointment ap = appointmentTransformer.CreateRecurrentPatternAppointment(ditSchedulerStorage, recurrence);
                    _OutlookSynchronizationPatternsIdsSet.Add((int)recurrence.Id);
                    appointments.Add(ap);
                }
            });

            q.List(ret);

            Appointment[] tskApts = taskAppointments.ToArray();
            Appointment[] patternApts = appointments.ToArray();

            ditSchedulerStorage.BeginUpdate();
            AppointmentStorage appointmentsStorage = ditSchedulerStorage.Appointments;
            appointmentsStorage.AddRange(tskApts);
            appointmentsStorage.AddRange(patternApts);
            ditSchedulerStorage.EndUpdate();

            return ret;
        }

        /// <summary>
        /// Date-filtered form of the external pattern load, into the Outlook storage; its id set is
        /// not the init load's (the synchronization storage), so each storage gets every pattern.
        /// </summary>
        public IList LoadOutlookRecurrencePatterns(ISession session, DateTime date, SchedulerStorage ditSchedulerStorage)
        {
            string hql = @"select a from ActionRecurrencesEntity a where a.ExternalRecurrenceId is not null and (a.RecurrenceDateInterval.ToDate >= :selectedDate 
              or (a.RecurrenceRange =:RecurrenceRange and a.RecurrenceDateInterval.FromDate <= :selectedDateAndTomorrow)) and a.IsArchived = 0";
            // Same date window as LoadRecurrencePatternsOnInit, limited to external, unarchived
            // patterns.
            IQuery q = session.CreateQuery(hql);
            q.SetDateTime("selectedDateAndTomorrow", date.AddDays(1));
            q.SetDateTime("selectedDate", date);
            q.SetString("RecurrenceRange", DitEnums.RecurrenceRanges.NoEndDate.ToString());

            AppointmentTransformer appointmentTransformer = AppointmentTransformer.GetInstance();
            IList<Appointment> appointments = new List<Appointment>();
            IList ret = new ActionableList<ActionRecurrencesEntity>(recurrence =>
            {
                if (!_OutlookRecurrencePatternsIdsSet.Contains((int)recurrence.Id))
                {
                    Appointment ap = appointmentTransformer.CreateRecurrentPatternAppointment(ditSchedulerStorage, recurrence);
                    _OutlookRecurrencePatternsIdsSet.Add((int)recurrence.Id);
                    appointments.Add(ap);
                }
            });

            q.List(ret);

            Appointment[] patternApts = appointments.ToArray();

            ditSchedulerStorage.BeginUpdate();
            AppointmentStorage appointmentsStorage = ditSchedulerStorage.Appointments;
            appointmentsStorage.AddRange(patternApts);
            ditSchedulerStorage.EndUpdate();

            return ret;
        }

        /// <summary>
        /// Each set belongs to one load path and holds the entity ids already turned into
        /// appointments. None is cleared here, and only RemoveOccurrence takes ids out, from this
        /// first set.
        /// </summary>
        private ICollection<int> _RecurrencePatternsIdsSet = new HashSet<int>();
        private ICollection<int> _OutlookRecurrencePatternsIdsSet = new HashSet<int>();
        private ICollection<int> _OutlookTaskIdsSet = new HashSet<int>();
        private ICollection<int> _OutlookSynchronizationPatternsIdsSet = new HashSet<int>();
        private static DitSchedulerStorage _Instance;
    }
}
