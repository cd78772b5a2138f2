/*
 * Runs one task-list operation chosen at construction. Each constructor stores the action plus
 * only the inputs that action needs. Process then branches on the action, opens a session, calls
 * the matching data-access method and stores the output in one of three result properties. Read
 * actions use a stateless session with the query data access; closing a list uses a regular
 * session with the task data access and returns nothing. Call Process before reading a result, and
 * read the property that matches the action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
	public class TasksListsService : IServiceProcessor
	{
		private readonly TasksListsServiceAction _Action;
		private readonly DateInterval _DateInterval;
		private readonly IList<string> _Groups;
		private readonly DateTime _Date;
		/// <summary>
		/// Not readonly, though only the constructors assign it.
		/// </summary>
		private string _SearchText;
		private IncludeOptions _IncludeOptions;

		public TasksListsService(TasksListsServiceAction action)
		{
			_Action = action;
		}
		
		public TasksListsService(TasksListsServiceAction action, DateTime date)
		{
			_Action = action;
			_Date = date;
		}

		public TasksListsService(TasksListsServiceAction action, string searchText)
		{
			_Action = action;
			_SearchText = searchText;
		}

		public TasksListsService(TasksListsServiceAction action, DateInterval dateInterval, IList<string> groups, IncludeOptions options)
		{
			_Action = action;
			_DateInterval = dateInterval;
			_Groups = groups;
			_IncludeOptions = options;
		}

		#region IServiceProcessor Members

		/// <summary>
		/// Checks the actions in a fixed order and runs at most one branch. An action that no
		/// branch names does nothing and leaves every result null.
		/// </summary>
		public void Process()
		{
			if (_Action.Equals(TasksListsServiceAction.ClosedList))
			{
				// With the action-only constructor, the date here is DateTime.MinValue.
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				Result = tasksQueryDao.LoadClosedListTasks(_Date);
			}
			else if (_Action.Equals(TasksListsServiceAction.UrgentList))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				Result = tasksQueryDao.LoadTodaysUrgentTasks(_Date);
			}
			else if (_Action.Equals(TasksListsServiceAction.TomorrowList))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				Result = tasksQueryDao.LoadTomorrowsTasks(_Date);
			}
			else if (_Action.Equals(TasksListsServiceAction.Backlog))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				// Backlog is the only list read that ignores the date.
				Result = tasksQueryDao.LoadBacklogTasks();
			}
			else if (_Action.Equals(TasksListsServiceAction.CloseList))
			{
				// The only branch that writes, so it takes a full session rather than a stateless
				// one. Result is left unchanged.
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.CloseList(_Date);
			}
			else if(_Action.Equals(TasksListsServiceAction.TextSearch))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				// Text search and GetTasks fill their own typed properties rather than Result.
				SearchTasks = tasksQueryDao.TextSearch(_SearchText);
			}
			else if (_Action.Equals(TasksListsServiceAction.GetTasks))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				Tasks = tasksQueryDao.GetTasks(_DateInterval, _Groups, _IncludeOptions);
			}
		}

		#endregion

		#region results

		/// <summary>
		/// Filled by the closed, urgent, tomorrow and backlog actions. Unlike the other two
		/// results, it has a public setter.
		/// </summary>
		public IList Result { get; set; }
		public IList<TaskSearchResultData> SearchTasks { get; private set; }
		public IList<TaskToPrint> Tasks { get; private set; }

		#endregion
	}
}
