/*
 * Fetches the group names for a group summary report from TasksQueryDao over a stateless session,
 * and exposes them through Groups once Process has run.
 */
using NConstruct.Server.Services.SystemRemote;
using log4net;
using NConstruct.Server.Data.Core.Request;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Components;
using System.Collections.Generic;
using NHibernate;

namespace DallaNex.Server.Services
{
	public class GroupSummaryReportService : IServiceProcessor
	{
		readonly GroupSummaryReportServiceAction _Action;
		readonly DateInterval _DateInterval;

		/// <summary>
		/// This constructor leaves the interval at its default value, which is still passed to
		/// GetGroups.
		/// </summary>
		public GroupSummaryReportService(GroupSummaryReportServiceAction action)
		{
			_Action = action;
		}

		public GroupSummaryReportService(GroupSummaryReportServiceAction action, DateInterval dateInterval)
		{
			_Action = action;
			_DateInterval = dateInterval;
		}

		public void Process()
		{
			// Any other action leaves Groups null.
			if (_Action.Equals(GroupSummaryReportServiceAction.GetGroups))
			{
				TasksQueryDao dao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				Groups = dao.GetGroups(_DateInterval);
			}
		}

		public IList<string> Groups { get; private set; }
	}
}
