/*
 * Provides data access over a single NHibernate session for tasks and the per-date
 * WorkingDaysEntity rows they belong to; a task whose WorkingDay is null is treated as a backlog
 * task. Creating, copying or moving a task onto a date finds that date's working day or creates
 * it, then places the task after the current highest sort order for that date or for the backlog.
 * Move and copy operations first check the target list, and for moves also the source list,
 * against the strict closed-list user setting. Recurrence-linked tasks are unlinked, completed or
 * dismissed through a mix of entity updates and bulk HQL statements, and those bulk statements do
 * not refresh entities already loaded in the session. Day-end operations gather past uncompleted
 * tasks and carry them forward to a later date or to the backlog.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using DevExpress.XtraScheduler;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Settings;
using log4net;
using NConstruct.Server.Common.Core.Collections;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.Entity;
using NConstruct.Server.Data.SystemData.Exceptions;
using NConstruct.Server.Services.Core.Dao;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using TasksService = DallaNex.Server.Services.TasksService;
using System.Collections;

#endregion

namespace DallaNex.Server.Services.Dao
{

    /// <summary>
    /// Each public method does its work through the injected session and never flushes, commits or
    /// closes it. Only UpdateOutlookTaskWithExternalEntryId and DeleteTask load their task through
    /// the EntityDao singleton instead.
    /// </summary>
    public class TasksDao
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TasksDao));

        /// <summary>
        /// The only state the class holds. Every query, save and bulk statement shares it, so
        /// entities loaded in one method stay in its identity map for later calls on the same
        /// session.
        /// </summary>
        private readonly ISession _Session;

        public TasksDao(ISession session)
        {
            _Session = session;
        }

        /// <summary>
        /// Builds the entity with CreateTask, saves it, and returns its generated id together with
        /// the colour of its task type.
        /// </summary>
        public TaskSummary SaveTask(TaskContext taskContext)
        {
            TasksEntity tasksEntity = CreateTask(taskContext);
            // Save returns the generated identifier. It is copied back onto the entity so the
            // returned summary carries the new id.
            object id = _Session.Save(tasksEntity);
            tasksEntity.Id = id;
            return new TaskSummary
            {
                Id = tasksEntity.Id,
                ArgbColour = tasksEntity.TaskType.ArgbColour
            };
        }
        

        /// <summary>
        /// Maps the context onto a new, unsaved task. It may save a new working day for the date as
        /// a side effect. The caller has to save the returned task itself, as SaveTask does.
        /// </summary>
        public TasksEntity CreateTask(TaskContext taskContext)
        {
            TasksEntity tasksEntity = new TasksEntity();
            tasksEntity.Description = taskContext.Description;

            tasksEntity.TaskGroup = taskContext.TaskGroup;
            tasksEntity.TaskPriority = taskContext.TaskPriority;

            tasksEntity.DurationMinutes = taskContext.DurationMinutes;
            tasksEntity.IsCompleted = taskContext.IsCompleted;
            tasksEntity.IsInsideClosedList = taskContext.IsInsideClosedList;
            // An urgent action always gets task type 1, and TaskTypeId is ignored. Every other
            // action uses TaskTypeId. Load returns a proxy, so an id with no matching row fails
            // only when the type is first read.
            if (taskContext.TaskTypeAction.Equals(DitEnums.TaskTypeAction.Urgent))
            {
                tasksEntity.TaskType = _Session.Load<TaskTypesEntity>(1);
            }
            else
            {
                tasksEntity.TaskType = _Session.Load<TaskTypesEntity>(taskContext.TaskTypeId);
            }
         
            DateTime date = taskContext.Date;
            // The sort order depends only on the date, so it can be set before the working day is
            // attached. For example, if the highest sort order on that date is 4, the task gets 5.
            SetTaskSortOrder(tasksEntity, date);

            ICriteria criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", date));
            // UniqueResult expects at most one working day per date and throws if the query
            // matches more than one.
            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;
            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity();
                workingDaysEntity.WorkingDate = date;

                // -1 means "use the default". The default setting value is written back into the
                // caller's context, so the context also shows the minutes that were actually used.
                if (taskContext.AvailableMinutes == -1)
                {
                    taskContext.AvailableMinutes = Convert.ToInt32(UserSettingsManager.Value(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
                }
                // Available minutes are applied only when the day is created here. An existing
                // working day keeps its stored value.
                workingDaysEntity.AvailableMinutes = taskContext.AvailableMinutes;
                _Session.Save(workingDaysEntity);
            }
            tasksEntity.WorkingDay = workingDaysEntity;
            return tasksEntity;
        }

        /// <summary>
        /// Places the task after every task already stored for the date. The HQL max over that
        /// date's tasks is null when there are none, giving 1. Otherwise the result is max + 1, so
        /// a maximum of 3 gives 4.
        /// </summary>
        private void SetTaskSortOrder(TasksEntity task, DateTime workingDate)
        {
            IQuery query = _Session.CreateQuery("select max(e.SortOrder) from TasksEntity e where e.WorkingDay.WorkingDate =:WorkingDate");
            query.SetDateTime("WorkingDate", workingDate);

            object result = query.UniqueResult();
            if (result == null)
            {
                task.SortOrder = 1;
            }
            else
            {
                int sortOrder = Convert.ToInt32(result);
                task.SortOrder = ++sortOrder;
            }
        }

        /// <summary>
        /// This method sets a new task proper sort order
        /// </summary>
        /// <param name="task"></param>
        public void SetBacklogTaskSortOrder(TasksEntity task)
        {
            // An empty backlog reports 0, so both branches come to max + 1. An empty backlog gives
            // 1, and a highest backlog order of 6 gives 7.
            int sortOrder = GetBacklogTasksMaxSortOrder();
            if (sortOrder == 0)
            {
                task.SortOrder = 1;
            }
            else
            {
                task.SortOrder = ++sortOrder;
            }
        }

        /// <summary>
        /// Returns 0 when the backlog is empty.
        /// </summary>
        private int GetBacklogTasksMaxSortOrder()
        {
            // Backlog tasks are those with no working day, so the maximum is taken over rows where
            // WorkingDay is null.
            IQuery query = _Session.CreateQuery("select max(e.SortOrder) from TasksEntity e where e.WorkingDay is null");
            object result = query.UniqueResult();

            if (result == null)
            {
                return 0;
            }
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Copies the edited fields onto the loaded task and chooses its type by the same urgent
        /// rule as CreateTask. It then re-evaluates the working day for the context date: that day
        /// is marked completed when no uncompleted task is found for it. In this method IsCompleted
        /// on the day is only ever set to true.
        /// </summary>
        public TaskSummary UpdateTask(TaskContext taskContext)
        {
            TasksEntity tasksEntity = _Session.Load<TasksEntity>(taskContext.Id);
            tasksEntity.TaskGroup = taskContext.TaskGroup;
            tasksEntity.TaskPriority = taskContext.TaskPriority;
            tasksEntity.Description = taskContext.Description;
            tasksEntity.DurationMinutes = taskContext.DurationMinutes;
            tasksEntity.IsCompleted = taskContext.IsCompleted;
            tasksEntity.IsInsideClosedList = taskContext.IsInsideClosedList;
            if (!taskContext.TaskTypeAction.Equals(DitEnums.TaskTypeAction.Urgent))
            {
                tasksEntity.TaskType = _Session.Load<TaskTypesEntity>(taskContext.TaskTypeId);
            }
            else
            {
                tasksEntity.TaskType = _Session.Load<TaskTypesEntity>(1);
            }

            ICriteria criteria = _Session.CreateCriteria(typeof (TasksEntity));
            // The left outer join alias makes the WorkingDay.WorkingDate restriction possible.
            // Projecting only Id keeps the query light, because only the row count is used.
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.SetProjection(Projections.ProjectionList().Add(Projections.Alias(Projections.Property("Id"), "Id")));
            criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", taskContext.Date));
            criteria.Add(Restrictions.Eq("IsCompleted", false));

            ICriteria criteria1 = _Session.CreateCriteria(typeof (WorkingDaysEntity));
            criteria1.Add(Restrictions.Eq("WorkingDate", taskContext.Date));
            // Looked up by date alone, which is the same one-row-per-date rule as in CreateTask.
            WorkingDaysEntity workingDaysEntity = (WorkingDaysEntity) criteria1.UniqueResult();
           
            if (criteria.List().Count == 0)
            {
                    workingDaysEntity.IsCompleted = true;
            }

            // Unlike CreateTask, an update always overwrites the day's available minutes with the
            // value in the context.
            workingDaysEntity.AvailableMinutes = taskContext.AvailableMinutes;

            // The working day is a persistent instance of this session, so its changes are written
            // by dirty checking. Only the task is passed to Update.
            _Session.Update(tasksEntity);

            return new TaskSummary
                       {
                           Id = tasksEntity.Id,
                           ArgbColour = tasksEntity.TaskType.ArgbColour
                       };
        }

        /// <summary>
        /// Moves tasks to a date or to the backlog. Under the strict closed-list setting it refuses
        /// if the source list is closed, and, for date targets, if the target list is closed. With
        /// the non-strict setting, closed lists do not block the move.
        /// </summary>
        public void Move(DateTime copyOrMoveFromDate, DateTime toDate, bool moveToBackLog, List<int> taskIds,
                         bool toUrgentList)
        {
            bool isListClosed = IsListClosed(copyOrMoveFromDate);
            bool isListStrictlyClosed = UserSettingsManager.IsStrictClosedList();
            if (isListClosed)
            {
                if (isListStrictlyClosed)
                {
                    throw new ServerApplicationException("Tasks you want to move are in the closed list and 'Closed list behaviour' option is defined as 'Strictly closed'). Consequently, these tasks cannot be moved. " + Environment.NewLine + Environment.NewLine + "Please, use 'Copy' action instead or change 'Closed list behaviour' in the 'Options' window, if you want to move these task to the desired list.");
                }
            }
            // The backlog has no working day and so cannot be closed. The target check therefore
            // applies only to date targets.
            if (!moveToBackLog)
            {
                bool listClosed = IsListClosed(toDate);
                if (listClosed)
                {
                    if (isListStrictlyClosed)
                    {
                        throw new ServerApplicationException("The list you want to move selected tasks to is closed and 'Closed list behaviour' option  is defined as 'Strictly closed'). " + Environment.NewLine + "Consequently, these tasks cannot be moved. " + Environment.NewLine + Environment.NewLine + "Please, change 'Closed list behaviour' in the 'Options' window, if you want to move these task to the desired list.");
                    }
                }
            }
            
            // Each task is loaded and moved separately, so every task gets its own sort order, one
            // after another.
            foreach (int id in taskIds)
            {
                TasksEntity taskToMove = _Session.Load<TasksEntity>(id);
                MoveTask(taskToMove, toDate, moveToBackLog, toUrgentList);
            }
        }

        /// <summary>
        /// Backlog tasks have no source list, so only the target date is checked against the strict
        /// closed-list setting before each task is moved onto that date.
        /// </summary>
        public void MoveFromBacklog(DateTime copyOrMoveFromDate, DateTime toDate, List<int> taskIds,
                         bool toUrgentList)
        {
            bool isListClosed = IsListClosed(toDate);
            if (isListClosed && UserSettingsManager.IsStrictClosedList())
            {
                throw new ServerApplicationException("The list you want to move selected tasks to is closed and 'Closed list behaviour' option is defined as 'Strictly closed'). " + Environment.NewLine + "Consequently, these tasks cannot be moved. " + Environment.NewLine + Environment.NewLine + "Please, change 'Closed list behaviour' in the 'Options' window, if you want to move these task to the desired list.");
            }
            foreach (int id in taskIds)
            {
                TasksEntity taskToMove = _Session.Load<TasksEntity>(id);
                MoveTask(taskToMove, toDate, false, toUrgentList);
            }
        }
        
        /// <summary>
        /// Has two paths. The backlog path detaches the task from any day, clears its closed-list
        /// flag and places it at the end of the backlog. The date path attaches the task to the
        /// target day, reopens that day's list, marks the task uncompleted and puts it at the end
        /// of the day's order.
        /// </summary>
        private void MoveTask(TasksEntity taskToMove, DateTime toDate, bool moveToBackLog, bool toUrgentList)
        {
            if(moveToBackLog)
            {
                //if recurrence type task
                if (((int) taskToMove.TaskType.Id) == (int)DitEnums.TaskTypes.Recurrence)
                {
                    taskToMove.ActionRecurrence = null;
                    TaskTypesEntity taskTypesEntity = _Session.Load<TaskTypesEntity>(1);
                    taskToMove.TaskType = taskTypesEntity;
                }
                taskToMove.WorkingDay = null;
                taskToMove.IsInsideClosedList = false;
                SetBacklogTaskSortOrder(taskToMove);
                _Session.Update(taskToMove);
                return;
            }

            ICriteria criteria = _Session.CreateCriteria(typeof (WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", toDate));
            
            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;

            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity();
                workingDaysEntity.WorkingDate = toDate;
            }
            // This is set even on an existing day. Moving a task onto a closed day, which the
            // non-strict setting allows, therefore reopens that day's list.
            workingDaysEntity.IsListClosed = false;
            _Session.SaveOrUpdate(workingDaysEntity);
                
            if (((int)taskToMove.TaskType.Id) == (int)DitEnums.TaskTypes.Recurrence)
            {
                taskToMove.ActionRecurrence = null;
                TaskTypesEntity taskTypesEntity = _Session.Load<TaskTypesEntity>(1);
                taskToMove.TaskType = taskTypesEntity;
            }
            taskToMove.IsCompleted = false;
            taskToMove.WorkingDay = workingDaysEntity;
            // Tasks sent to the urgent list sit outside the closed list. All other tasks moved
            // onto a day are counted inside it.
            taskToMove.IsInsideClosedList = !toUrgentList;
            SetTaskSortOrder(taskToMove, toDate);
            _Session.Update(taskToMove);
        }

        /// <summary>
        /// Copies leave the originals where they are, so only the target list is checked against
        /// the strict closed-list setting. The source list is not checked.
        /// </summary>
        public void Copy(DateTime copyOrMoveFromDate, DateTime toDate, bool copyToBackLog, List<int> taskIds,
                         bool toUrgentList)
        {
            if (!copyToBackLog)
            {
                bool listClosed = IsListClosed(toDate);
                if (listClosed && UserSettingsManager.IsStrictClosedList())
                {
                    throw new ServerApplicationException("The list you want to move selected tasks to is closed and 'Closed list behaviour' optionis defined as 'Strictly closed')." + Environment.NewLine + "Consequently, these tasks cannot be moved." + Environment.NewLine + Environment.NewLine + "Please, change 'Closed list behaviour' in the 'Options' window,if you want to move these task to the desired list.");
                }
            }
            
            foreach (int id in taskIds)
            {
                TasksEntity taskToCopy = _Session.Load<TasksEntity>(id);
                CopyTask(taskToCopy, toDate, copyToBackLog, toUrgentList);
            }
        }

        /// <summary>
        /// Creates a new entity that takes over the type, description, recurrence link, duration,
        /// group and priority of the original. Unlike a move, the recurrence link and type are
        /// kept. IsCompleted is not copied. The copy is placed in the backlog or on the target day
        /// in the same way MoveTask places a moved task.
        /// </summary>
        private void CopyTask(TasksEntity taskToCopy, DateTime toDate, bool copyToBackLog, bool toUrgentList)
        {
            TasksEntity newCopiedTasksEntity = new TasksEntity
                                                   {
                                                       TaskType = taskToCopy.TaskType,
                                                       Description = taskToCopy.Description,
                                                       ActionRecurrence = taskToCopy.ActionRecurrence,
                                                       DurationMinutes = taskToCopy.DurationMinutes,
                                                       TaskGroup = taskToCopy.TaskGroup,
                                                       TaskPriority = taskToCopy.TaskPriority
                                                   };


            ICriteria criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", toDate));
            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;

            if (copyToBackLog)
            {
                newCopiedTasksEntity.WorkingDay = null;
                newCopiedTasksEntity.IsInsideClosedList = false;
                SetBacklogTaskSortOrder(newCopiedTasksEntity);
                _Session.Save(newCopiedTasksEntity);
                return;
            }
            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity();
                workingDaysEntity.WorkingDate = toDate;
            }
            // As in MoveTask, copying onto a day reopens that day's list, and a working day is
            // created if none exists yet.
            workingDaysEntity.IsListClosed = false;
            _Session.SaveOrUpdate(workingDaysEntity);

            newCopiedTasksEntity.WorkingDay = workingDaysEntity;
            newCopiedTasksEntity.IsInsideClosedList = !toUrgentList;
            SetTaskSortOrder(newCopiedTasksEntity, toDate);
            _Session.Save(newCopiedTasksEntity);
        }

        /// <summary>
        /// Creates or updates the working day for the date. Convert.ToInt32 rounds the decimal to
        /// the nearest even integer, so 90.5 becomes 90 and 91.5 becomes 92. A value outside the
        /// Int32 range throws an OverflowException.
        /// </summary>
        public void SaveAvailableMinutes(DateTime date, decimal availableMinutes)
        {
            ICriteria criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", date));

            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;
            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity();
                workingDaysEntity.WorkingDate = date;
                workingDaysEntity.AvailableMinutes = Convert.ToInt32(availableMinutes);
                _Session.Save(workingDaysEntity);
                return;
            }
            workingDaysEntity.AvailableMinutes = Convert.ToInt32(availableMinutes);
            _Session.Update(workingDaysEntity);
        }

        /// <summary>
        /// Closes a day's list, but only if that day has at least one task inside the closed list
        /// and the list is still open. Otherwise nothing changes.
        /// </summary>
        public void CloseList(DateTime date)
        {
           
            ICriteria criteria = _Session.CreateCriteria(typeof (TasksEntity));
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.Add(Restrictions.Eq("IsInsideClosedList", true));
            criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
            criteria.Add(Restrictions.Eq("WorkingDay.IsListClosed", false));
            IList iList = criteria.List();
            
            // All matched tasks share the one working day of that date, so setting the flag
            // through the first task closes the list. The loop then stops.
            foreach (TasksEntity tasksEntity in iList)
            {
                tasksEntity.WorkingDay.IsListClosed = true;
                _Session.Update(tasksEntity);
                break;
            }
        }

        /// <summary>
        /// Reports whether the list for the date (First) and the list for the following calendar
        /// day (Second) are closed. A date with no working day row counts as not closed.
        /// </summary>
        public Pair<bool, bool> AreListsClosed(DateTime date)
        {
            DateTime nextWorkingDate = date.AddDays(1);

            Conjunction conjunction = Restrictions.Conjunction();

            ICriteria criteria = _Session.CreateCriteria(typeof (WorkingDaysEntity));
            conjunction.Add(Restrictions.Eq("IsListClosed", true));
            Disjunction disjunciton = Restrictions.Disjunction();
            disjunciton.Add(Restrictions.Eq("WorkingDate", date));
            disjunciton.Add(Restrictions.Eq("WorkingDate", nextWorkingDate));
            criteria.Add(disjunciton);
            criteria.Add(conjunction);

            // The query returns only closed days among the two dates. Any row whose date is not
            // the given date must therefore be the following day.
            IList resultList = criteria.List();
            Pair<bool, bool> result = new Pair<bool, bool>(false, false);
            foreach (WorkingDaysEntity workingDaysEntity in resultList)
            {
                if (workingDaysEntity.WorkingDate.Equals(date))
                {
                    result.First = true;
                }
                else
                {
                    result.Second = true;
                }
            }
          
            return result;
        }

        /// <summary>
        /// True only when a working day row exists for the date with IsListClosed set. A missing
        /// row means the list is open.
        /// </summary>
        public bool IsListClosed(DateTime date)
        {
            ICriteria criteria = _Session.CreateCriteria(typeof (WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", date));
            criteria.Add(Restrictions.Eq("IsListClosed", true));

            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;
            return (workingDaysEntity != null);
        }

        /// <summary>
        /// Creates a task from a recurrence appointment at most once per date. The helper returns
        /// true when no task of that recurrence exists on the date, so a repeated call for the same
        /// date and appointment does nothing.
        /// </summary>
        public void SaveTaskByAppointment(DateTime date, int appointmentId, string description)
        {
            if (DoesTaskBasedOnRecurrenceExist(appointmentId, date))
            {
                SaveNewTask(appointmentId, description, date);
            }
        }
        
        /// <summary>
        /// Counts the tasks on the date linked to the recurrence id and reports true when the count
        /// is zero.
        /// </summary>
        private bool DoesTaskBasedOnRecurrenceExist(int appointmentId, DateTime date)
        {
            
            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.SetProjection(
              Projections.ProjectionList()
                .Add(Projections.Alias(Projections.Property("Id"), "Id"))
            );
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.CreateAlias("ActionRecurrence", "ActionRecurrence", JoinType.LeftOuterJoin);
            criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
            criteria.Add(Restrictions.Eq("ActionRecurrence.Id", appointmentId));
            
            return criteria.List().Count == 0;
        }

        /// <summary>
        /// Creates and saves a recurrence task for the date. The recurrence entity passed back by
        /// CreateTask is not used here.
        /// </summary>
        public void SaveNewTask(int appointmentId, string description, DateTime date)
        {
            ActionRecurrencesEntity actionRecurrence;
            TasksEntity tasksEntity = CreateTask(date, appointmentId, description, out actionRecurrence);
            _Session.Save(tasksEntity);
        }

        /// <summary>
        /// Builds a type 2 task for a recurrence occurrence. If the date has no working day, one is
        /// saved with zero available and realised minutes. The user's default minutes are not used
        /// on this path. The task takes its duration from the recurrence, so a missing recurrence
        /// id fails at that point. The task is counted inside the closed list.
        /// </summary>
        private TasksEntity CreateTask(DateTime date, int appointmentId, string description, out ActionRecurrencesEntity actionRecurrence)
        {
            ICriteria criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));
            criteria.Add(Restrictions.Eq("WorkingDate", date));
            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;
            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity
                                        {
                                            WorkingDate = date,
                                            IsCompleted = false,
                                            RealisationMinutes = 0,
                                            AvailableMinutes = 0
                                        };
                _Session.Save(workingDaysEntity);
            }

            actionRecurrence = _Session.Load<ActionRecurrencesEntity>(appointmentId);
            TaskTypesEntity taskTypesEntity = _Session.Load<TaskTypesEntity>(2);
            TasksEntity tasksEntity = new TasksEntity
                                          {
                                              WorkingDay = workingDaysEntity,
                                              ActionRecurrence = actionRecurrence,
                                              Description = description,
                                              DurationMinutes = actionRecurrence.DurationMinutes,
                                              IsCompleted = false,
                                              IsInsideClosedList = true
                                          };

            // The sort order is computed before the task is saved, so the task comes after every
            // existing task on the date.
            SetTaskSortOrder(tasksEntity, date);
            tasksEntity.TaskType = taskTypesEntity;
            return tasksEntity;
        }

        /// <summary>
        /// Same as SaveNewTask, but the task is also stamped with the recurrence's external id.
        /// GetOutlookTasks matches on that id. This path does not check whether the task already
        /// exists.
        /// </summary>
        public void SaveNewOutlookTask(int appointmentId, string description, DateTime date)
        {
            ActionRecurrencesEntity actionRecurrence;
            TasksEntity tasksEntity = CreateTask(date, appointmentId, description, out actionRecurrence);
            tasksEntity.ExternalEntryId = actionRecurrence.ExternalRecurrenceId;
            _Session.Save(tasksEntity);
        }
        
        public void UpdateTask(int id, string description)
        {
            TasksEntity tasksEntity = _Session.Load<TasksEntity>(id);
            tasksEntity.Description = description;
            _Session.Update(tasksEntity);
        }

        /// <summary>
        /// Counts the recurrence's tasks dated strictly after the date. The cast to long relies on
        /// the HQL count returning a 64-bit value.
        /// </summary>
        public bool TasksInTheFutureWithRecurrenceExist(int recurrenceId, DateTime date)
        {
            string selectWorkingDayHql = "select count(*) from TasksEntity t where t.WorkingDay.WorkingDate > :date and t.ActionRecurrence.Id = :actionRecurrenceId";
            
            IQuery query = _Session.CreateQuery(selectWorkingDayHql);
            query.SetDateTime("date", date);
            query.SetInt32("actionRecurrenceId", recurrenceId);
            
            long rows = (long)query.UniqueResult();

            return rows > 0;
            
        }

        /// <summary>
        /// Detaches the recurrence from its tasks and deletes it. Tasks on or before the date are
        /// always kept and unlinked. Later tasks are deleted or kept according to
        /// deleteFutureTasks. Kept tasks become type 1. For example, with a date of the 10th and
        /// tasks on the 8th, 10th and 12th, deleting removes the 12th and unlinks the other two.
        /// Keeping unlinks all three.
        /// </summary>
        public void RemoveRecurrence(int recurrenceId, DateTime date, bool deleteFutureTasks)
        {
            IList futureTasksToUnlinkAndChangeType =DeleteFutureTasksAndReturnTheirIds(recurrenceId, date, deleteFutureTasks);
            IList tasksToUnlinkAndChangeType = GetPastTasksIds(recurrenceId, date);

            // When deleteFutureTasks is false the future tasks are kept, so they are unlinked too.
            if(!deleteFutureTasks)
            {
                foreach (object tid in futureTasksToUnlinkAndChangeType)
                {
                   tasksToUnlinkAndChangeType.Add(tid);
                }
            }

            // The guard skips the bulk update when there are no ids, so the statement never runs
            // with an empty in-list. The update bypasses any tasks already loaded in the session.
            if (tasksToUnlinkAndChangeType.Count > 0)
            {
                _Session.CreateQuery("update TasksEntity t set t.ActionRecurrence = null, t.TaskType = :taskType where t.Id in (:taskIds)").
                    SetEntity("taskType", _Session.Load<TaskTypesEntity>(1)).
                    SetParameterList("taskIds", tasksToUnlinkAndChangeType).ExecuteUpdate();
            }

            // Deletion runs last. By then, no kept task still refers to the recurrence.
            ActionRecurrencesEntity actionRecurrencesEntity = _Session.Load<ActionRecurrencesEntity>(recurrenceId);
            _Session.Delete(actionRecurrencesEntity);
        }

        /// <summary>
        /// Le includes the date itself, so tasks on that day count as past here.
        /// DeleteFutureTasksAndReturnTheirIds uses Gt, so the two lists never overlap.
        /// </summary>
        private IList GetPastTasksIds(int recurrenceId, DateTime date)
        {
            ICriteria criteria = _Session.CreateCriteria(typeof (TasksEntity));
            criteria.SetProjection(
                Projections.ProjectionList()
                    .Add(Projections.Alias(Projections.Property("Id"), "Id"))
                );
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.CreateAlias("ActionRecurrence", "ActionRecurrence", JoinType.LeftOuterJoin);
            criteria.Add(Restrictions.Le("WorkingDay.WorkingDate", date));
            criteria.Add(Restrictions.Eq("ActionRecurrence.Id", recurrenceId));
            return criteria.List();
        }

        /// <summary>
        /// Returns the ids of the recurrence's tasks dated strictly after date, and deletes them
        /// only when deleteFutureTasks is true, with a bulk HQL delete. That delete bypasses the
        /// session cache and any cascades.
        /// </summary>
        public IList DeleteFutureTasksAndReturnTheirIds(int recurrenceId, DateTime date, bool deleteFutureTasks)
        {
            
            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.SetProjection(
                Projections.ProjectionList()
                    .Add(Projections.Alias(Projections.Property("Id"), "Id"))
                );
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.CreateAlias("ActionRecurrence", "ActionRecurrence", JoinType.LeftOuterJoin);
            criteria.Add(Restrictions.Gt("WorkingDay.WorkingDate", date));
            criteria.Add(Restrictions.Eq("ActionRecurrence.Id", recurrenceId));
            IList tasksId = criteria.List();

            if (deleteFutureTasks && tasksId.Count > 0)
            {
                string deleteTasksHql = "delete TasksEntity t where t.Id in (:taskIds)";
                _Session.CreateQuery(deleteTasksHql).
                    SetParameterList("taskIds", tasksId).
                    ExecuteUpdate();
            }
            return tasksId;
        }
        
        /// <summary>
        /// Saves the new recurrence and links the task to it, turning the task into type 2 with the
        /// recurrence's duration. Load with the generated id returns the instance this session
        /// already tracks. That instance is the one returned.
        /// </summary>
        public ActionRecurrencesEntity UpdateTaskWhenAddRecurrence(int taskId, ActionRecurrencesEntity actionRecurrence)
        {
            object actionRecurrenceSavedId = _Session.Save(actionRecurrence);

            TasksEntity taskEntityToUpdate = _Session.Load<TasksEntity>(taskId);
            TaskTypesEntity taskTypesEntityToUpdate = _Session.Load<TaskTypesEntity>(2);
            taskEntityToUpdate.TaskType = taskTypesEntityToUpdate;

            ActionRecurrencesEntity actionRecurrenceEntityToUpdate = _Session.Load<ActionRecurrencesEntity>(actionRecurrenceSavedId);
            taskEntityToUpdate.ActionRecurrence = actionRecurrenceEntityToUpdate;
            taskEntityToUpdate.DurationMinutes = actionRecurrence.DurationMinutes;
            _Session.Update(taskEntityToUpdate);
            return actionRecurrenceEntityToUpdate;
        }

        /// <summary>
        /// Toggles the task type. A current-initiative task becomes a common task, and a task of
        /// any other type becomes a current initiative.
        /// </summary>
        public void UpdateTaskAsCurrentInitiative(int taskId)
        {
            TasksEntity tasksEntity = _Session.Load<TasksEntity>(taskId);
            TaskTypesEntity tasksEntity1 = _Session.Load<TaskTypesEntity>(((int)tasksEntity.TaskType.Id) == (int)DitEnums.TaskTypes.CurrentInitiative ? (int)DitEnums.TaskTypes.CommonTask : (int)DitEnums.TaskTypes.CurrentInitiative);
            tasksEntity.TaskType = tasksEntity1;
            _Session.Update(tasksEntity);
        }

        /// <summary>
        /// Delegates to TaskByRecurrenceCreator with the same session, so the tasks it creates take
        /// part in the caller's unit of work.
        /// </summary>
        public void GenerateTasks(AppointmentBaseCollection appointments, AppointmentBaseCollection tomorrowsAppointments, DateTime date)
        {
            TaskByRecurrenceCreator taskByRecurrencecreator = new TaskByRecurrenceCreator(_Session);
            taskByRecurrencecreator.GenerateTasks(appointments, tomorrowsAppointments, date);
        }

        public void GenerateOutlookTasks(AppointmentBaseCollection appointments, AppointmentBaseCollection tomorrowsAppointments, DateTime date)
        {
            TaskByRecurrenceCreator taskByRecurrencecreator = new TaskByRecurrenceCreator(_Session);
            taskByRecurrencecreator.GenerateOutlookTasks(appointments, tomorrowsAppointments, date);
        }

        /// <summary>
        /// Loads recurrence patterns into the two scheduler storages through the shared
        /// DitSchedulerStorage instance. It then expands the occurrences for the date and the next
        /// calendar day from each storage and generates tasks from them. The patterns must be
        /// loaded before GetOccurences runs, or the storages have nothing to expand.
        /// </summary>
        public IList GenerateRecurrentTasks(DateTime date, SchedulerStorage schedulerStorage, SchedulerStorage outlookSchedulerStorage)
        {
            DateTime tomorowDataTime = date.AddDays(1);
            
            DallaNex.Server.Common.DitSchedulerStorage.GetInstance().LoadRecurrencePatternsOnInit(_Session, date, schedulerStorage);
            DallaNex.Server.Common.DitSchedulerStorage.GetInstance().LoadOutlookRecurrencePatterns(_Session, date, outlookSchedulerStorage);

            DallaNex.Server.Common.RecurrenceManager recurrenceManager = new DallaNex.Server.Common.RecurrenceManager(schedulerStorage);
            AppointmentBaseCollection todaysAppointments = recurrenceManager.GetOccurences(date);
            AppointmentBaseCollection tomorrowsAppointments = recurrenceManager.GetOccurences(tomorowDataTime);

            DallaNex.Server.Common.RecurrenceManager recurrenceOutlookManager = new DallaNex.Server.Common.RecurrenceManager(outlookSchedulerStorage);
            AppointmentBaseCollection outlookTodaysAppointments = recurrenceOutlookManager.GetOccurences(date);
            AppointmentBaseCollection outlookTomorrowsAppointments = recurrenceOutlookManager.GetOccurences(tomorowDataTime);
            

            // Internal recurrences are handled first, then Outlook ones. Each is passed its own
            // pair of today's and tomorrow's occurrences.
            GenerateTasks(todaysAppointments, tomorrowsAppointments, date);
            GenerateOutlookTasks(outlookTodaysAppointments, outlookTomorrowsAppointments, date);
            
            return null;
        }

        /// <summary>
        /// Adds a task straight to the end of the backlog. A null type falls back to type 1.
        /// </summary>
        public TaskSummary AddBacklogTask(string description, TaskTypesEntity taskTypeEntity)
        {
            TasksEntity newTask = new TasksEntity();
            newTask.Description = description;
            TaskTypesEntity typeEntity = taskTypeEntity ?? _Session.Load<TaskTypesEntity>(1);
            
            newTask.TaskType = typeEntity;
            newTask.WorkingDay = null;

            SetBacklogTaskSortOrder(newTask);

            // The cast requires the mapped identifier to be an Int32. An identifier of any other
            // type throws an InvalidCastException here.
            int savedTaskId = (int)_Session.Save(newTask);
            newTask.Id = savedTaskId;

            return new TaskSummary
                       {
                           Id = newTask.Id,
                           ArgbColour = newTask.TaskType.ArgbColour
                       };
        }

        public TaskSummary AddBacklogTask(string description)
        {
            return AddBacklogTask(description, null);
        }

        /// <summary>
        /// Returns a report on the date's tasks ordered by sort order, excluding type 5. Durations
        /// that are null count as 0. Planned sums every duration, Realised sums only the completed
        /// ones, and Completed counts the completed tasks. For example, 30 minutes done, no
        /// duration done and 45 minutes open give Planned 75, Realised 30 and Completed 2.
        /// </summary>
        public WorkingDayReportSummary GetWorkingDayReportData(DateTime date)
        {
            var propertyList = Projections.ProjectionList();
            propertyList.Add(Projections.Alias(Projections.Property("Id"), "Id"));
            propertyList.Add(Projections.Alias(Projections.Property("Description"), "Description"));
            propertyList.Add(Projections.Alias(Projections.Property("DurationMinutes"), "DurationMinutes"));
            propertyList.Add(Projections.Alias(Projections.Property("IsCompleted"), "IsCompleted"));
            propertyList.Add(Projections.Alias(Projections.Property("SortOrder"), "SortOrder"));
            propertyList.Add(Projections.Alias(Projections.Property("IsInsideClosedList"), "IsInsideClosedList"));

            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.CreateAlias("WorkingDay", "WorkingDay", JoinType.LeftOuterJoin);
            criteria.SetProjection(propertyList);
            
            criteria.Add(Restrictions.Eq("WorkingDay.WorkingDate", date));
            //di not get the "Cancelled" tasks
            criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", 5)));
            criteria.AddOrder(Order.Asc("SortOrder"));
            // AliasToBeanResultTransformer fills WorkingDayReportTask by matching each projection
            // alias to a property name. Renaming either side breaks the mapping.
            ICriteria crit = criteria.SetResultTransformer(new AliasToBeanResultTransformer(typeof(WorkingDayReportTask)));
            IList<WorkingDayReportTask> reportTasks = crit.List<WorkingDayReportTask>();
            // The summary gets the list before the loop runs. The loop then changes those same
            // task objects.
            WorkingDayReportSummary workingDayReportSummary = new WorkingDayReportSummary(reportTasks);

            int realised = 0;
            int planned = 0;
            int completed = 0;

            int itemPosition = 1;

            foreach (WorkingDayReportTask workingDayReportTask in reportTasks)
            {

                int durationMinutes = (!workingDayReportTask.DurationMinutes.HasValue ? 0 : workingDayReportTask.DurationMinutes.Value);
                if (workingDayReportTask.IsCompleted)
                {
                    completed++;
                    realised += durationMinutes;
                }
                planned += durationMinutes;
                // Stored sort orders can have gaps. The report renumbers them 1, 2, 3 in query
                // order, so orders 2, 5 and 9 are shown as 1, 2 and 3.
                workingDayReportTask.SortOrder = itemPosition++;
            }

            workingDayReportSummary.Planned = planned;
            workingDayReportSummary.Completed = completed;
            workingDayReportSummary.Realised = realised;

            return workingDayReportSummary;
        }

        /// <summary>
        /// Returns every task whose ExternalEntryId matches exactly. This can be several tasks when
        /// copies share an id.
        /// </summary>
        private IList<TasksEntity> GetOutlookTasks(string externalEntryId)  
        {
            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.Add(Restrictions.Eq("ExternalEntryId", externalEntryId));
            return criteria.List<TasksEntity>();
        }

        public void UpdateOutlookTask(string externalEntryId, Appointment appointment, string formatMessage)
        {
            IList<TasksEntity> tasks = GetOutlookTasks(externalEntryId);
            if (tasks.Count == 0)
            {
                Console.WriteLine("Should we create new task?: " + formatMessage);
                return;
            }

            Console.WriteLine("The task should be updated but is not yet: " + externalEntryId);
        }

        /// <summary>
        /// Stores the external entry id on the task. For a task linked to a recurrence, the
        /// recurrence takes the same id unless the appointment is a changed or deleted occurrence.
        /// Those DevExpress appointment types are single exceptions within a series, not the series
        /// itself.
        /// </summary>
        public void UpdateOutlookTaskWithExternalEntryId(TasksService.UpdateOutlookTaskWithExternalEntryIdContext externalEntryIdContext)
        {
            TasksEntity tasksEntity = (TasksEntity)EntityDao.GetInstance().Load(typeof(TasksEntity), externalEntryIdContext.CurrentTaskId);
            tasksEntity.ExternalEntryId = externalEntryIdContext.ExternalEntryId;
            AppointmentType appointmentType = externalEntryIdContext.AppointmentType;
            if(tasksEntity.ActionRecurrence != null)
            {
               if(appointmentType != AppointmentType.ChangedOccurrence && appointmentType != AppointmentType.DeletedOccurrence)
               {
                   tasksEntity.ActionRecurrence.ExternalRecurrenceId = tasksEntity.ExternalEntryId;
               }
            }
            EntityDao.GetInstance().Update(tasksEntity);
        }

        /// <summary>
        /// Deletes a task. If loading fails, the exception goes to the console and the method
        /// returns without deleting anything. For a recurrence task, a DeletedOccurrencesEntity
        /// recording the recurrence and the task's working date is saved first. Reading that date
        /// requires the task to have a working day.
        /// </summary>
        public void DeleteTask(int taskId)
        {
            TasksEntity tasksEntity = null;
            try
            {
                tasksEntity = (TasksEntity)EntityDao.GetInstance().Load(typeof(TasksEntity), taskId);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                return;
            }
            if (tasksEntity.ActionRecurrence != null)
            {
                DeletedOccurrencesEntity deletedOccurrencesEntity = new DeletedOccurrencesEntity();
                deletedOccurrencesEntity.ActionRecurrence = tasksEntity.ActionRecurrence;
                deletedOccurrencesEntity.OccurrenceDate = tasksEntity.WorkingDay.WorkingDate;
                

                _Session.Save(deletedOccurrencesEntity);
            }
          
            _Session.Delete(tasksEntity);
        }

        /// <summary>
        /// Moves each selected task onto the next working day, inside the closed list.
        /// HandleRecurrentTask has to run first: MoveTask removes the recurrence link and changes
        /// the type, after which the recurrence check would no longer match.
        /// </summary>
        public void MoveUncompletedTasks(IList taskIds, DateTime nextWorkingDay)
        {
            IList tasksEntities = GetTasks(taskIds);

            foreach (TasksEntity taskToMove in tasksEntities)
            {
                HandleRecurrentTask(taskToMove, false);
                MoveTask(taskToMove, nextWorkingDay, false, false);
            }
        }

        /// <summary>
        /// Loads full entities for the ids with an HQL in-list. The order of the result is not
        /// defined by the query.
        /// </summary>
        private IList GetTasks(IList taskIds)
        {
            string getTasksById = "select e from TasksEntity e where e.Id in (:taskIds)";

            IQuery query = _Session.CreateQuery(getTasksById);
            query.SetParameterList("taskIds", taskIds);
            IList tasksEntities = query.List();
            return tasksEntities;
        }

        /// <summary>
        /// If the task is recurrent, the past tasks of its recurrence are marked as completed.
        /// </summary>
        /// <param name="taskToMove"></param>
        /// <param name="dismiss">the past tasks also get the dismissed task type</param>
        private void HandleRecurrentTask(TasksEntity taskToMove, bool dismiss)
        {
            // Only recurrence tasks that still have a recurrence link are affected. The bulk
            // update marks every earlier task of that recurrence completed. WorkingDate < Today
            // leaves today's tasks untouched. Because it is a bulk statement, entities already
            // loaded keep their old values in memory.
            if(((int)taskToMove.TaskType.Id) == (int)DitEnums.TaskTypes.Recurrence //recurrence
                && taskToMove.ActionRecurrence != null)
            {
                int recurrenceId = (int)taskToMove.ActionRecurrence.Id;

                //mark all tasks in the past with this recurrence as completed
                string unlinkRecurrentTask = "update TasksEntity t set t.IsCompleted = :IsCompleted where t.Id in (select tt.Id from TasksEntity tt join tt.WorkingDay w where w.WorkingDate < :Today and tt.ActionRecurrence.Id = :actionRecurrenceId)";
                if (dismiss)
                {
                    // The dismiss variant also sets type 4 on those earlier tasks.
                    unlinkRecurrentTask = "update TasksEntity t set t.IsCompleted = :IsCompleted, t.TaskType =:TaskType where t.Id in (select tt.Id from TasksEntity tt join tt.WorkingDay w where w.WorkingDate < :Today and tt.ActionRecurrence.Id = :actionRecurrenceId)";
                    _Session.CreateQuery(unlinkRecurrentTask).
                        SetBoolean("IsCompleted", true).
                        SetParameter("Today", DateTime.Today).
                        SetParameter("TaskType", _Session.Load<TaskTypesEntity>(4)).
                        SetInt32("actionRecurrenceId", recurrenceId).
                        ExecuteUpdate();
                }
                else
                {
                    _Session.CreateQuery(unlinkRecurrentTask).
                        SetBoolean("IsCompleted", true).
                        SetParameter("Today", DateTime.Today).
                        SetInt32("actionRecurrenceId", recurrenceId).
                        ExecuteUpdate();
                }
            }
        }

        /// <summary>
        /// Moves past, uncompleted, non-recurrence, non-dismissed, non-cancelled tasks to the
        /// backlog. Then it turns past uncompleted recurrence tasks into one backlog task per
        /// recurrence and dismisses the originals.
        /// </summary>
        public void MoveUncompletedTasksToBacklog()
        {
            IList<TasksEntity> tasksToChange = GetUncompletedTasksToMoveToBacklog();
           
            foreach (TasksEntity taskToMove in tasksToChange)
            {
                // The date argument is ignored on the backlog path of MoveTask.
                MoveTask(taskToMove, DateTime.Now, true, false);
            }

            // The first pass excludes type 2, so the recurrence pass that follows works on a
            // separate set of tasks.
            MoveUncompletedRecurrenceTasksToBacklog();
        }

        /// <summary>
        /// Gathers past uncompleted type 2 tasks that have a recurrence link. Each recurrence gets
        /// one backlog clone, and the original tasks are dismissed.
        /// </summary>
        private void MoveUncompletedRecurrenceTasksToBacklog()
        {
            ICriteria criteria = GetPastUncompletedRecurrenceTasksCriteria();
            IList<TasksEntity> recTasksEntities = criteria.List<TasksEntity>();
            CreateNormalBacklogTaskAndCompleteRecursiveOnce(recTasksEntities, true);
        }

        /// <summary>
        /// Creates the backlog clones first. It then bulk-completes every input task, setting type
        /// 4 as well when dismiss is true. The Count check keeps the in-list from being empty.
        /// </summary>
        private void CreateNormalBacklogTaskAndCompleteRecursiveOnce(IList<TasksEntity> recTasksEntities, bool dismiss)
        {
            IList taskIds = CreateNormalBacklogTasks(recTasksEntities);

            if (taskIds.Count > 0)
            {
                string setTasksCompleted = "update TasksEntity t set t.IsCompleted = :IsCompleted where t.Id in (:taskIds)";
                if (dismiss)
                {
                    setTasksCompleted = "update TasksEntity t set t.IsCompleted = :IsCompleted, t.TaskType =:TaskType where t.Id in (:taskIds)";
                    _Session.CreateQuery(setTasksCompleted).
                        SetBoolean("IsCompleted", true).
                        SetParameter("TaskType", _Session.Load<TaskTypesEntity>(4)).
                        SetParameterList("taskIds", taskIds).
                        ExecuteUpdate();
                }
                else
                {
                    _Session.CreateQuery(setTasksCompleted).
                        SetBoolean("IsCompleted", true).
                        SetParameterList("taskIds", taskIds).
                        ExecuteUpdate();
                }
            }
        }

        /// <summary>
        /// Only one backlog clone is created per recurrence id. Further tasks of the same
        /// recurrence are only collected for completion. With a backlog max sort order of 7, the
        /// clones get sort orders starting from 8 and rising by 1 per clone. Each task's
        /// ActionRecurrence must not be null, or reading its Id throws.
        /// </summary>
        private IList CreateNormalBacklogTasks(IEnumerable<TasksEntity> recTasksEntities)
        {
            IList taskIds = new ArrayList();
            // The map acts only as a record of which recurrence ids already have a clone. The
            // stored object is a marker and nothing else.
            HashMap hashMap = new HashMap();
            TaskTypesEntity taskTypesEntity = _Session.Load<TaskTypesEntity>(1);
            // The next free backlog order is computed once and then increased in memory. Clones
            // made in the same call therefore get consecutive orders without querying again.
            int maxSortOrder = GetBacklogTasksMaxSortOrder() + 1;
            
            foreach (TasksEntity tasksEntity in recTasksEntities)
            {
                int actionRecurrenceId = (int)tasksEntity.ActionRecurrence.Id; 
                object locker = hashMap[actionRecurrenceId];
                
                if (locker == null)
                {   
                    locker = new Object();
                    hashMap.Add(actionRecurrenceId, locker);

                    TasksEntity backlogTask = tasksEntity.NormalBacklogTaskClone(taskTypesEntity, maxSortOrder);
                    _Session.Save(backlogTask);
                    maxSortOrder++;
                }
                   
                // Every input task id is collected, including those whose recurrence already had a
                // clone, so all of them are completed afterwards.
                taskIds.Add((int) tasksEntity.Id);
            }

            return taskIds;
        }

        /// <summary>
        /// Returns past, uncompleted tasks on a working day, excluding types 2, 4 and 5, in
        /// ascending sort order.
        /// </summary>
        public IList<TasksEntity> GetUncompletedTasksToMoveToBacklog()
        {
            ICriteria criteria = GetUncompletedTasksCriteria();
            return criteria.List<TasksEntity>();
        }

        private ICriteria GetUncompletedTasksCriteria()
        {
            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.CreateAlias("TaskType", "TaskType");
            // CreateAlias defaults to an inner join. Tasks with no working day, which are backlog
            // tasks, are already dropped by the join itself.
            criteria.CreateAlias("WorkingDay", "WorkingDay");
            // Lt Today means only days before today qualify. Tasks dated today are never carried
            // over.
            criteria.Add(Restrictions.Lt("WorkingDay.WorkingDate", DateTime.Today));

            criteria.Add(Restrictions.Eq("IsCompleted", false));
            //don't change tasks of type recurrence
            criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", 2)));
            //don't change tasks of type cancelled
            criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", 5)));
            //don't change dismissed tasks (originals of copies), as the list in TasksQueryDao shows
            criteria.Add(Restrictions.Not(Restrictions.Eq("TaskType.Id", 4)));
            //don't change tasks in the backlog
            criteria.Add(Restrictions.Not(Restrictions.IsNull("WorkingDay.WorkingDate")));
            criteria.AddOrder(Order.Asc("SortOrder"));
                    return criteria;
        }

        /// <summary>
        /// Selects the counterpart set: past, uncompleted type 2 tasks that still have a recurrence
        /// link, in sort order.
        /// </summary>
        private ICriteria GetPastUncompletedRecurrenceTasksCriteria()
        {
            ICriteria criteria = _Session.CreateCriteria(typeof(TasksEntity));
            criteria.CreateAlias("TaskType", "TaskType");
            criteria.CreateAlias("WorkingDay", "WorkingDay");
            criteria.Add(Restrictions.Lt("WorkingDay.WorkingDate", DateTime.Today));
            criteria.Add(Restrictions.Eq("IsCompleted", false));

            criteria.Add(Restrictions.IsNotNull("ActionRecurrence"));
            criteria.Add(Restrictions.Eq("TaskType.Id", 2));
            //don't change tasks in the backlog
            criteria.Add(Restrictions.Not(Restrictions.IsNull("WorkingDay.WorkingDate")));
            criteria.AddOrder(Order.Asc("SortOrder"));
            return criteria;
        }

        /// <summary>
        /// Counts backlog tasks and stores the count on today's working day, creating that day if
        /// needed. An empty backlog stores 0.
        /// </summary>
        public void UpdateBacklogTasksCount()
        {
            IQuery query = _Session.CreateQuery("select count(e.Id) from TasksEntity e where e.WorkingDay is null");
            int taskCount = 0;
            object result = query.UniqueResult();
            if (result != null)
            {
                taskCount = Convert.ToInt32(result);
            }

            ICriteria criteria = _Session.CreateCriteria(typeof(WorkingDaysEntity));
            DateTime date = DateTime.Now.Date;
            criteria.Add(Restrictions.Eq("WorkingDate", date));

            WorkingDaysEntity workingDaysEntity = criteria.UniqueResult() as WorkingDaysEntity;
            if (workingDaysEntity == null)
            {
                workingDaysEntity = new WorkingDaysEntity();
                workingDaysEntity.WorkingDate = date;
                workingDaysEntity.BacklogTasksCount = taskCount;
                _Session.Save(workingDaysEntity);
                return;
            }
            workingDaysEntity.BacklogTasksCount = taskCount;
            _Session.Update(workingDaysEntity);
        }

        /// <summary>
        /// Copies each selected task onto the next working day, inside the closed list, then
        /// dismisses the original as type 4. For a recurrence task, the earlier tasks of its
        /// recurrence are completed and dismissed first.
        /// </summary>
        public void CopyUncompletedTasks(IList taskIds, DateTime nextWorkingDay)
        {
            IList tasksEntities = GetTasks(taskIds);

            foreach (TasksEntity taskToCopy in tasksEntities)
            {
                HandleRecurrentTask(taskToCopy, true);
                CopyTask(taskToCopy, nextWorkingDay, false, false);
                // This must come after CopyTask. CopyTask takes the type from the original, so
                // setting type 4 first would make the copy type 4 too.
                taskToCopy.TaskType = _Session.Load<TaskTypesEntity>(4);
                _Session.Update(taskToCopy);
            }
        }

        /// <summary>
        /// Sends each selected task to the backlog as a copy. A linked recurrence task produces one
        /// plain backlog clone, and every task of that recurrence, on any date, is completed and
        /// dismissed. Any other task is copied with its type kept. In both cases the original ends
        /// as type 4.
        /// </summary>
        public void CopyUncompletedTasksToBacklog(IList tasksIds)
        {
            IList tasksEntities = GetTasks(tasksIds);

            foreach (TasksEntity taskToCopy in tasksEntities)
            {
                if(((int)taskToCopy.TaskType.Id) == (int)DitEnums.TaskTypes.Recurrence 
                    && taskToCopy.ActionRecurrence != null)
                {
                    int actionRecurrenceId = (int)taskToCopy.ActionRecurrence.Id;
                    IList<TasksEntity> recurrentTasks = GetTasksWithThisRecurrenceId(actionRecurrenceId);
                    CreateNormalBacklogTaskAndCompleteRecursiveOnce(recurrentTasks, true);
                    // The bulk update bypassed this loaded task; its update below would undo it.
                    taskToCopy.IsCompleted = true;
                }
                else
                {
                    // The date argument is ignored on the backlog path of CopyTask. As in
                    // CopyUncompletedTasks, the original's type is changed only after the copy has
                    // taken it.
                    CopyTask(taskToCopy, DateTime.Now, true, false);
                }
                taskToCopy.TaskType = _Session.Load<TaskTypesEntity>(4);
                _Session.Update(taskToCopy);
            }
        }

        /// <summary>
        /// Returns every task linked to the recurrence, whatever its date.
        /// </summary>
        private IList<TasksEntity> GetTasksWithThisRecurrenceId(int actionRecurrenceId)
        {
            string getTasksById = "select e from TasksEntity e where e.ActionRecurrence.Id = :actionRecurrenceId";

            IQuery query = _Session.CreateQuery(getTasksById);
            query.SetInt32("actionRecurrenceId", actionRecurrenceId);
            IList<TasksEntity> tasksEntities = query.List<TasksEntity>();
            return tasksEntities;
        }

        /// <summary>
        /// Moves the selected tasks to the backlog. HandleRecurrentTask runs first for the same
        /// reason as in MoveUncompletedTasks: MoveTask would otherwise remove the recurrence link
        /// before it can be used.
        /// </summary>
        public void MoveUncompletedTasksToBacklog(IList taskIds)
        {
            IList tasksEntities = GetTasks(taskIds);
           
            foreach (TasksEntity taskToMove in tasksEntities)
            {
                HandleRecurrentTask(taskToMove, false);
                MoveTask(taskToMove, DateTime.Now, true, false);
            }
        }
        
        /// <summary>
        /// Marks every selected task completed and type 4. Recurrence tasks that still have a link
        /// also lose it. A type 2 task with no link takes the second branch, which has the same
        /// effect apart from the unlinking.
        /// </summary>
        public void DismissUncompletedTasks(IList taskIds)
        {
            IList tasksEntities = GetTasks(taskIds);
            foreach (TasksEntity task in tasksEntities)
            {
                if (((int)task.TaskType.Id) == (int)DitEnums.TaskTypes.Recurrence  //recurrence task
                    && task.ActionRecurrence != null)
                {
                    task.ActionRecurrence = null;
                    task.IsCompleted = true;
                    task.TaskType = _Session.Load<TaskTypesEntity>(4);
                    _Session.Update(task);
                }
                else
                {
                    task.TaskType = _Session.Load<TaskTypesEntity>(4);
                    task.IsCompleted = true;
                    _Session.Update(task);
                }
            }
        }
    }
}
