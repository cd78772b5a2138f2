/*
 * Keeps tasks in step with external calendar entries through one NHibernate session, finding them
 * by ExternalEntryId. Creation computes a duration in minutes from the appointment and creates the
 * task through TasksDao. For a recurring entry, when asked, it also builds an
 * ActionRecurrencesEntity with AppointmentTransformer and writes that pattern's id into the
 * appointment's custom field. Deletion removes the entry's tasks and, for recurring entries, their
 * patterns through RemoveRecurrence. RemoveRecurrence deletes a pattern's future tasks, detaches
 * its earlier ones and then deletes the pattern. No method here flushes or commits the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.Entity;
using NHibernate.Criterion;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Settings;
using DallaNex.Server.Common;

namespace DallaNex.Server.Services.Dao {
    public class OutlookTasksDao {

        #region Private members

        private readonly ISession _Session;

        #endregion

        public OutlookTasksDao(ISession session) {
            _Session = session;
        }

        /// <summary>
        /// Returns the id of the deleted recurrence pattern, or 0 if nothing matched or the entry
        /// has no pattern. A task of a recurring entry deletes the pattern too, since the
        /// synchronization storage holds such tasks as normal appointments.
        /// </summary>
        public int DeleteTaskAndRecurrencePattern(string externalEntryId, Appointment appointment) {
            var tasks = GetOutlookTasks(externalEntryId);
            if (tasks.Count == 0) {
                return 0;
            }
            // The pattern path is taken when the calendar entry recurs now or when any stored task
            // still has a pattern.
            if (appointment.IsRecurring || tasks.Any(t => t.ActionRecurrence != null)) {
                return DeleteTaskAndRecurrencePattern(tasks);
            } else {
                DeleteNormalTask(tasks);
                return 0;
            }
        }

        /// <summary>
        /// The tasks are deleted first and their patterns after them, so a pattern's bulk delete
        /// of future tasks does not delete them a second time; when tasks have different patterns,
        /// all are removed and only the last id is returned.
        /// </summary>
        private int DeleteTaskAndRecurrencePattern(IEnumerable<TasksEntity> tasks) {
            int recurrenceId = 0;
            var recurrenceIds = new List<int>();
            foreach (var task in tasks) {
                var recurrence = task.ActionRecurrence;
                if (recurrence != null) {
                    recurrenceId = (int) recurrence.Id;
                    if (!recurrenceIds.Contains(recurrenceId)) recurrenceIds.Add(recurrenceId);
                }

                _Session.Delete(task);
            }
            recurrenceIds.ForEach(RemoveRecurrence);

            return recurrenceId;
        }

        /// <summary>
        /// Both branches delete each task in the list through the session; a list of one goes
        /// through the indexed path.
        /// </summary>
        private void DeleteNormalTask(IList<TasksEntity> tasks) {
            if (tasks.Count == 1) {
                var entity = tasks[0];
                _Session.Delete(entity);
            } else {
                foreach (var task in tasks) {
                    _Session.Delete(task);
                }
            }
        }

        /// <summary>
        /// Matches ExternalEntryId exactly. The list can hold several tasks, for example one per
        /// day of a multi-day entry.
        /// </summary>
        private IList<TasksEntity> GetOutlookTasks(string externalEntryId) {
            var q = _Session.CreateCriteria(typeof (TasksEntity));
            q.Add(Restrictions.Eq("ExternalEntryId", externalEntryId));

            return q.List<TasksEntity>();
        }

        /// <summary>
        /// Future tasks are bulk-deleted and earlier ones detached before the pattern is deleted.
        /// This order means the tasks found by the two queries no longer point at the pattern when
        /// it is removed.
        /// </summary>
        public void RemoveRecurrence(int recurrenceId) {
            var criteria = _Session.CreateCriteria(typeof(TasksEntity));

            // The projection fetches only task ids, which feed the HQL list parameter below.
            criteria.SetProjection(Projections.ProjectionList().Add(Projections.Alias(Projections.Property("Id"), "Id")));

            // The inner joins leave out tasks with no working day, so such tasks are neither
            // deleted nor detached here.
            criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);
            criteria.CreateAlias("ActionRecurrence", "ActionRecurrence", NHibernate.SqlCommand.JoinType.InnerJoin);
            // The comparison is strictly after today: a task on tomorrow is deleted here, while a
            // task on today is left for the second query.
            criteria.Add(Restrictions.Gt("WorkingDay.WorkingDate", DateTime.Today));
            criteria.Add(Restrictions.Eq("ActionRecurrence.Id", recurrenceId));
            var tasks = criteria.List();
            if (tasks.Count > 0) {
                var deleteFutureTasks = "delete TasksEntity t where t.Id in (:taskIds)";
                // An HQL bulk delete runs directly in the database and bypasses the session cache,
                // so entities already loaded in this session do not reflect it.
                _Session.CreateQuery(deleteFutureTasks).SetParameterList("taskIds", tasks).ExecuteUpdate();
            }

            var updatePseudoTask = "update TasksEntity t set t.ActionRecurrence = null, t.TaskType = :taskType where t.Id in (:taskIds)";
            // Load gives a reference to task type id 1 without necessarily reading it, and every
            // detached task is set to that type.
            var normalTaskType = _Session.Load<TaskTypesEntity>(1);
            criteria = _Session.CreateCriteria(typeof (TasksEntity));

            criteria.SetProjection(Projections.ProjectionList().Add(Projections.Alias(Projections.Property("Id"), "Id")));

            criteria.CreateAlias("WorkingDay", "WorkingDay", NHibernate.SqlCommand.JoinType.InnerJoin);
            criteria.CreateAlias("ActionRecurrence", "ActionRecurrence", NHibernate.SqlCommand.JoinType.InnerJoin);
            // Le includes today, so together with Gt above, each joined task of the pattern falls
            // into exactly one of the two queries.
            criteria.Add(Restrictions.Le("WorkingDay.WorkingDate", DateTime.Today));
            criteria.Add(Restrictions.Eq("ActionRecurrence.Id", recurrenceId));
            var pseudoTasks = criteria.List();
            if (pseudoTasks.Count > 0) {
                _Session.CreateQuery(updatePseudoTask).SetEntity("taskType", normalTaskType).SetParameterList("taskIds", pseudoTasks).ExecuteUpdate();
            }

            // The pattern is deleted through the session after both bulk statements have run.
            var actionRecurrence = _Session.Load<ActionRecurrencesEntity>(recurrenceId);
            _Session.Delete(actionRecurrence);
        }

        /// <summary>
        /// Returns the new task's id. For the duration, 2 h 15 min gives 135, while a zero duration
        /// or an all-day entry takes the default from user settings instead. A pattern is built
        /// only when the entry recurs and shouldCreateRecurrence is true. This overload does not
        /// set ExternalEntryId.
        /// </summary>
        public int CreateTaskOrRecPattern(Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes) {
            var defaultDuration = Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));

            var minutes = (appointment.Duration.Hours * 60) + appointment.Duration.Minutes;
            var durationMins = (minutes == 0 || appointment.AllDay) ? defaultDuration : minutes;
            var tasksDao = new TasksDao(_Session);
            var t = tasksDao.SaveTask(new TaskContext(taskTypeAction, formattedMessage, durationMins, false, true, 1, availableMinutes, dateTime, null, 0));

            if (appointment.IsRecurring) {
                if (shouldCreateRecurrence) {
                    // The full minute total, as in the overload below: 1 h 30 min gives 90.
                    var duration = minutes;
                    var ar = AppointmentTransformer.GetInstance().CreateActionRecurrence(appointment, duration);
                    ar.Name = formattedMessage;
                    // TasksDao attaches the pattern to the saved task, and the returned object's
                    // Id is copied into the appointment's custom field.
                    var recurrenceId = tasksDao.UpdateTaskWhenAddRecurrence((int) t.Id, ar);

                    appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int) recurrenceId.Id;
                }
            }

            return (int) t.Id;
        }

        /// <summary>
        /// Rewrites the description of every task for the entry and recomputes its duration with
        /// the same rule used at creation. Nothing happens when no task matches, and recurrence
        /// patterns are left untouched.
        /// </summary>
        public void ReplaceTaskOrRecurrentPattern(Appointment appointment, DateTime start, string formattedMessage, string externalEntryId) {
            var tasks = GetOutlookTasks(externalEntryId);
            if (tasks.Count == 0) {
                return;
            }

            foreach (var scheduledTask in tasks) {
                scheduledTask.Description = formattedMessage;

                var defaultDuration = Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));
                var minutes = (appointment.Duration.Hours*60) + appointment.Duration.Minutes;
                var durationMins = (minutes == 0 || appointment.AllDay) ? defaultDuration : minutes;
                scheduledTask.DurationMinutes = durationMins;
                _Session.Update(scheduledTask);
            }
        }

        /// <summary>
        /// Differs from the overload above in three ways: it skips days already imported, tags the
        /// new task with externalEntryId, and saves the pattern itself through the session.
        /// </summary>
        public int CreateTaskOrRecPattern(Appointment appointment, DateTime dateTime, string formattedMessage, bool shouldCreateRecurrence, DitEnums.TaskTypeAction taskTypeAction, int availableMinutes, AppointmentType appointmentType, string externalEntryId) {
            var tasks = GetOutlookTasks(externalEntryId);
            // -1 means this calendar entry has already been imported for this day (a multi-day
            // entry has one task per day), so no second task is created for it.
            if (tasks.Any(task => task.WorkingDay != null && task.WorkingDay.WorkingDate.Date == dateTime.Date)) {
                return -1;
            }

            var defaultDuration = Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes));
            var minutes = (appointment.Duration.Hours * 60) + appointment.Duration.Minutes;
            var durationMins = (minutes == 0 || appointment.AllDay) ? defaultDuration : minutes;
            var tasksDao = new TasksDao(_Session);
            var t = tasksDao.CreateTask(new TaskContext(taskTypeAction, formattedMessage, durationMins, false, true, 1, availableMinutes, dateTime, null, 0));
            t.ExternalEntryId = externalEntryId;

            if (appointment.IsRecurring) {
                if (shouldCreateRecurrence) {
                    var duration = minutes;
                    var ar = AppointmentTransformer.GetInstance().CreateActionRecurrence(appointment, duration);
                    ar.Name = formattedMessage;
                    // Only a pattern from a normal recurring entry gets the entry id as
                    // ExternalRecurrenceId; one built from a deleted or changed single occurrence
                    // does not.
                    if (!appointmentType.Equals(AppointmentType.DeletedOccurrence) && !appointmentType.Equals(AppointmentType.ChangedOccurrence)) {
                        ar.ExternalRecurrenceId = t.ExternalEntryId;
                    }

                    // The pattern is saved first, so its generated id is available for the custom
                    // field and for the task's reference.
                    var recurrenceId = _Session.Save(ar);

                    // A recurring task gets task type id 2, and its duration is replaced by the
                    // pattern's DurationMinutes.
                    t.TaskType = _Session.Load<TaskTypesEntity>(2);
                    t.ActionRecurrence = ar;
                    t.DurationMinutes = ar.DurationMinutes;
                    appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName] = (int) recurrenceId;
                }
            }

            // Saving last stores the task together with its ExternalEntryId and any pattern set
            // above.
            _Session.Save(t);
            return (int) t.Id;
        }

    }
}
