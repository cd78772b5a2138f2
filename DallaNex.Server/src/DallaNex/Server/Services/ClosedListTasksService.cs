/*
 * Runs one closed-list operation for a fixed date. The constructor stores the action, Process
 * calls the matching DAO method once, and the outcome lands in Result, IsListClosed or
 * AreListClosed depending on the action. Read the relevant property only after Process has run;
 * the others keep their defaults of null or false.
 */
using System;
using System.Collections;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
    public class ClosedListTasksService : IServiceProcessor
    {
        private readonly ClosedListTasksServiceAction _Action;
        private readonly DateTime _Date;
        private bool _IsListClosed;

        public ClosedListTasksService(ClosedListTasksServiceAction action,
                                      DateTime date)
        {
            _Action = action;
            _Date = date;
        }

        #region IServiceProcessor Members

        public void Process()
        {
            // The load uses a query DAO on a stateless session, while both status checks use
            // TasksDao on a regular session. An action that matches no branch leaves every
            // property unchanged.
            if (_Action.Equals(ClosedListTasksServiceAction.LoadClosedListTasks))
            {
                TasksQueryDao dao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
                Result = dao.LoadClosedListTasks(_Date);
            }
            else if (_Action.Equals(ClosedListTasksServiceAction.IsListClosed))
            {
                TasksDao dao = new TasksDao(SessionContext.SessionProvider.GetSession());
                _IsListClosed = dao.IsListClosed(_Date);
            }
            else if (_Action.Equals(ClosedListTasksServiceAction.AreListsClosed))
            {
                TasksDao dao = new TasksDao(SessionContext.SessionProvider.GetSession());
                AreListClosed = dao.AreListsClosed(_Date);
            }
        }

        #endregion

        public bool IsListClosed
        {
            get { return _IsListClosed; }
        }

        public IList Result { get; set; }

        public Pair<bool, bool> AreListClosed { get; set; }
    }
}
