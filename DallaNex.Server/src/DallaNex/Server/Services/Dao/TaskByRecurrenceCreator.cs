/*
 * Creates missing task rows for recurring appointments on a given date and the day after. Each
 * public method first calls GetDateAndRecurrences, which files every appointment under a (date,
 * recurrence id) key in instance fields and returns the pairs that already have tasks. The method
 * then saves a task through TasksDao for each filed key not in that list. GenerateTasks also skips
 * keys that have a matching DeletedOccurrencesEntity; GenerateOutlookTasks does not. The fields
 * are never cleared, so keys from earlier calls on the same instance are walked again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace DallaNex.Server.Services.Dao
{
    public class TaskByRecurrenceCreator
    {
        protected static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof (TaskByRecurrenceCreator));

        private readonly ISession _Session;
        /// <summary>
        /// Holds the distinct recurrence ids from both appointment collections and becomes the IN
        /// list of the existing-task query.
        /// </summary>
        private readonly IList _RecurrenceIds = new ArrayList();
        /// <summary>
        /// Holds the first appointment seen for each key; the dictionary lookups and the Contains
        /// check against existing tasks both rely on DateAndRecurrence's equality members.
        /// </summary>
        private readonly Dictionary<DateAndRecurrence, Appointment> _DateAndRecurrenceToAppointmentMap =
            new Dictionary<DateAndRecurrence, Appointment>();

        public TaskByRecurrenceCreator( ISession session )
        {
            _Session = session;
        }

        public void GenerateTasks( AppointmentBaseCollection appointments,
                                   AppointmentBaseCollection tomorrowsAppointments, DateTime date )
        {
            // get all the existing tasks
            var existingTasks = GetDateAndRecurrences( date, appointments, tomorrowsAppointments );

            // try and generate any tasks from the selected appointment collection
            foreach( var entry in _DateAndRecurrenceToAppointmentMap )
            {
                // make sure that the task for this recurrence does not already exist
                if( !existingTasks.Contains( entry.Key ) )
                {
                    // A new TasksDao is created for each missing key, and all of them share this
                    // session.
                    var tasksDao = new TasksDao( _Session );

                    // Looks for a deletion record with the same recurrence Id and exactly the same
                    // OccurrenceDate, time part included. Any hit means the occurrence is not
                    // created again.
                    ICriteria criteria = _Session.CreateCriteria( typeof ( DeletedOccurrencesEntity ) );
                    criteria.CreateAlias( "ActionRecurrence", "ActionRecurrence" );

                    criteria.Add( Restrictions.Eq( "ActionRecurrence.Id", entry.Key.RecurrenceId ) );
                    criteria.Add( Restrictions.Eq( "OccurrenceDate", entry.Key.Date ) );

                    var result = criteria.List();

                    if( result.Count == 0 )
                        tasksDao.SaveNewTask( entry.Key.RecurrenceId, entry.Value.Description, entry.Key.Date );

                    else
                    {
                        Log.Debug(string.Format("Recurrent task with Description: {0} / for day {1} was deleted and does not have to be created again.", entry.Value.Description, entry.Key.Date));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the map and the id list, then queries tasks dated tomorrow with any recurrence, or
        /// dated today with one of the gathered recurrences. Each result is projected into a
        /// DateAndRecurrence.
        /// </summary>
        private IList GetDateAndRecurrences( DateTime date, IEnumerable<Appointment> appointments,
                                             IEnumerable<Appointment> tomorrowsAppointments )
        {
            // AddDays keeps the time of day, so date's time part carries into both the keys and
            // the query.
            DateTime tomorrow = date.AddDays( 1 );

            foreach( Appointment appointment in appointments )
            {
                // Unboxing the custom field throws if the value is null or not a boxed int.
                int recurrenceId =
                    (int)
                    appointment.CustomFields[ RecurrenceManager.RecurrenceIdFieldName ];

                var temp = new DateAndRecurrence( date, recurrenceId );

                // Keeps the first appointment for a key. For example, two appointments with
                // recurrence 7 today yield a single (date, 7) entry.
                if( !_DateAndRecurrenceToAppointmentMap.ContainsKey( temp ) )
                {
                    _DateAndRecurrenceToAppointmentMap.Add( temp, appointment );
                }

                if( !_RecurrenceIds.Contains( recurrenceId ) )
                {
                    _RecurrenceIds.Add( recurrenceId );
                }
            }

            foreach( Appointment appointment in tomorrowsAppointments )
            {
                int recurrenceId =
                    (int)appointment.CustomFields[ RecurrenceManager.RecurrenceIdFieldName ];

                var temp = new DateAndRecurrence( tomorrow, recurrenceId );

                if( !_DateAndRecurrenceToAppointmentMap.ContainsKey( temp ) )
                {
                    _DateAndRecurrenceToAppointmentMap.Add( temp, appointment );
                }

                if( !_RecurrenceIds.Contains( recurrenceId ) )
                {
                    _RecurrenceIds.Add( recurrenceId );
                }
            }

            Conjunction selection = Restrictions.Conjunction();

            ICriteria criteria = _Session.CreateCriteria( typeof( TasksEntity ) );
            criteria.CreateAlias( "WorkingDay", "WorkingDay" );
            criteria.CreateAlias( "ActionRecurrence", "ActionRecurrence" );

            criteria.SetProjection(
                Projections.ProjectionList().Add(
                    Projections.Alias(
                        Projections.Property( "WorkingDay.WorkingDate" ),
                        "Date" ) ).Add(
                            Projections.Alias(
                                Projections.Property( "ActionRecurrence.Id" ),
                                "RecurrenceId" ) ) );

            selection.Add( Restrictions.Eq( "WorkingDay.WorkingDate", date ) );
            selection.Add( Restrictions.In( "ActionRecurrence.Id", _RecurrenceIds ) );

            Disjunction disjunction = Restrictions.Disjunction();
            // Tomorrow's tasks match whatever their recurrence, because this branch has no id
            // filter.
            disjunction.Add( Restrictions.Eq( "WorkingDay.WorkingDate", tomorrow ) );
            disjunction.Add( selection );

            criteria.Add(disjunction);
            // The aliases Date and RecurrenceId must match settable members of DateAndRecurrence
            // for the transformer to fill them.
            criteria.SetResultTransformer( new AliasToBeanResultTransformer( typeof( DateAndRecurrence ) ) );

            return criteria.List();
        }

    public void GenerateOutlookTasks(AppointmentBaseCollection appointments,
        AppointmentBaseCollection tomorrowsAppointments, DateTime date)
    {
        // get all the existing tasks
        var existingTasks = GetDateAndRecurrences(date, appointments, tomorrowsAppointments);

        // try and generate any tasks from the selected appointment collection
        foreach (var entry in _DateAndRecurrenceToAppointmentMap)
        {
            // make sure that the task for this recurrence does not already exist
            if (!existingTasks.Contains(entry.Key))
            {
                var tasksDao = new TasksDao(_Session);
                    // Here every missing key is saved, with no deleted-occurrence lookup, unlike
                    // GenerateTasks.
                    tasksDao.SaveNewOutlookTask(entry.Key.RecurrenceId, entry.Value.Description, entry.Key.Date);
            }
        }
    }
    }
}
