/*
 * Dispatches a request to move or copy tasks to the tasks data-access object, choosing the
 * operation from the backlog flags first and the action value second. The constructor captures all
 * parameters, and Process opens a session-backed TasksDao and makes at most one call on it.
 */
using System;
using System.Collections.Generic;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Data.Core.Utils;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    public class MoveOrCopyTaskService : IServiceProcessor
    {
        private readonly DitEnums.MoveOrCopyAction _Action;
        private readonly DateTime _CopyOrMoveFromDate;
        private readonly DateTime _ToDate;
        private readonly bool _MoveToBackLog;
        private readonly bool _CopyToBackLog;
        private readonly List<int> _TaskIds;
        private readonly bool _ToUrgentList;

        public MoveOrCopyTaskService(DitEnums.MoveOrCopyAction action, DateTime copyOrMoveFromDate, DateTime toDate, bool moveToBackLog, bool copyToBackLog, List<int> taskIds, bool toUrgentList)
        {
            _Action = action;
            // An unset source date (DateTime.MinValue) is replaced by
            // DateIntervalUtils.SqlServerMinDateValue before it reaches the DAO.
            _CopyOrMoveFromDate = (copyOrMoveFromDate.CompareTo(DateTime.MinValue) == 0) ? DateIntervalUtils.SqlServerMinDateValue : copyOrMoveFromDate;
            _ToDate = toDate;
            _MoveToBackLog = moveToBackLog;
            _CopyToBackLog = copyToBackLog;
            _TaskIds = taskIds;
            _ToUrgentList = toUrgentList;
        }

        public void Process()
        {
            TasksDao tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());

            // The backlog flags take priority over _Action, so the action value is ignored when
            // either is set, and _MoveToBackLog wins if both are set.
            if (_MoveToBackLog)
            {
                tasksDao.Move(_CopyOrMoveFromDate, _ToDate, true, _TaskIds, _ToUrgentList);
            }
            else if (_CopyToBackLog)
            {
                tasksDao.Copy(_CopyOrMoveFromDate, _ToDate, true, _TaskIds, _ToUrgentList);
            }
            else if (_Action.Equals(DitEnums.MoveOrCopyAction.Move))
            {
                tasksDao.Move(_CopyOrMoveFromDate, _ToDate, false, _TaskIds, _ToUrgentList);
            }
            else if (_Action.Equals(DitEnums.MoveOrCopyAction.Copy) || _Action.Equals(DitEnums.MoveOrCopyAction.CopyFromBacklog))
            {
                // Copy and CopyFromBacklog share the same non-backlog copy call.
                tasksDao.Copy(_CopyOrMoveFromDate, _ToDate, false, _TaskIds, _ToUrgentList);
            }
            else if (_Action.Equals(DitEnums.MoveOrCopyAction.MoveFromBacklog))
            {
                // An action matching none of these branches, with both flags clear, leaves Process
                // doing nothing.
                tasksDao.MoveFromBacklog(_CopyOrMoveFromDate, _ToDate, _TaskIds, _ToUrgentList);
            }
         }
    }
}
