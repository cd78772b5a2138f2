/*
 * Runs one task operation on the server, chosen by the action passed at construction. Process
 * tests that action against the enum values in turn. Write actions build a TasksDao on a session
 * from SessionContext and pass it the stored task ids and date. The read action uses a
 * TasksQueryDao on a stateless session and keeps its result in UncompletedTasks. Callers must pick
 * a constructor that supplies what the action needs, and must call Process before reading
 * UncompletedTasks.
 */
using System;
using System.Collections;
using NConstruct.Server.Services.SystemRemote;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;

namespace DallaNex.Server.Services
{
    public class UncompletedTasksService : IServiceProcessor
    {
        /// <summary>
        /// Fixed for the instance's lifetime and decides which branch Process runs.
        /// </summary>
        private readonly UncompletedTasksServiceAction _Action;
        /// <summary>
        /// Null when the action-only constructor is used, so only the id-based actions should be
        /// built with a list.
        /// </summary>
        private readonly IList _TasksIds;
        /// <summary>
        /// Keeps its default, DateTime.MinValue, unless the three-argument constructor is used;
        /// only the move and copy-to-date actions read it.
        /// </summary>
        private readonly DateTime _Date;
        private IList _UncompletedTasks;

        public string Description { get; set; }

        /// <summary>
        /// Fits actions that read neither ids nor date, such as MoveAllUncompletedTasksToBacklog
        /// and GetUncompletedTasks.
        /// </summary>
        public UncompletedTasksService(UncompletedTasksServiceAction action)
        {
            _Action = action;
        }

        public UncompletedTasksService(UncompletedTasksServiceAction action, IList tasksIds, DateTime date)
        {
            _Action = action;
            _TasksIds = tasksIds;
            _Date = date;
        }
        public UncompletedTasksService(UncompletedTasksServiceAction action, IList tasksIds)
        {
            _Action = action;
            _TasksIds = tasksIds;
        }
        public void Process()
        {
            // Each matching branch returns after its call, so at most one action runs, and an
            // action that matches no branch does nothing.
            if (_Action.Equals(UncompletedTasksServiceAction.MoveUncompletedTasks))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                TasksDao.MoveUncompletedTasks(_TasksIds,_Date);
                return;
            }


            if (_Action.Equals(UncompletedTasksServiceAction.MoveUncompletedTasksToBacklog))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                TasksDao.MoveUncompletedTasksToBacklog(_TasksIds);
                return;
            }

            if (_Action.Equals(UncompletedTasksServiceAction.MoveAllUncompletedTasksToBacklog))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                // Uses the overload without an id list, unlike the id-based move above.
                TasksDao.MoveUncompletedTasksToBacklog();
                return;
            }

            if (_Action.Equals(UncompletedTasksServiceAction.CopyUncompletedTasksToBacklog))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                TasksDao.CopyUncompletedTasksToBacklog(_TasksIds);
                return;
            }

            if (_Action.Equals(UncompletedTasksServiceAction.CopyUncompletedTasks))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                TasksDao.CopyUncompletedTasks(_TasksIds, _Date);
                return;
            }

            if (_Action.Equals(UncompletedTasksServiceAction.GetUncompletedTasks))
            {
                // Only this read uses a stateless session; the write actions use a regular
                // session.
                TasksQueryDao TasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
                UncompletedTasks = TasksQueryDao.GetUncompletedTasks();
                return;
            }

            if (_Action.Equals(UncompletedTasksServiceAction.DismissUncompletedTasks))
            {
                TasksDao TasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
                TasksDao.DismissUncompletedTasks(_TasksIds);
                return;
            }
        }

        /// <summary>
        /// Stays null until Process runs with GetUncompletedTasks, unless a caller sets it
        /// directly.
        /// </summary>
        public IList UncompletedTasks
        {
            get{ return _UncompletedTasks; }
            set{ _UncompletedTasks = value; }
        }

    }
}
