/*
 * Reads or saves the minutes available on a date. The action picks the path in Process. Reading
 * fills AvailableMinutes through a stateless session; any other action saves the stored minutes
 * through a regular session.
 */
using System;
using DallaNex.Server.Services.Dao;
using NConstruct.Server.Data.Core.Request;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Server.Services
{
	public class TimeAvailableService : IServiceProcessor
	{
		private readonly TimeAvailableServiceAction _Action;
		private readonly decimal _AvailableMinutes;
		private readonly DateTime _DateTime;

		public TimeAvailableService(TimeAvailableServiceAction action, DateTime dateTime)
		{
			_Action = action;
			_DateTime = dateTime;
		}

		public TimeAvailableService(TimeAvailableServiceAction action, DateTime dateTime, decimal availableMinutes)
		{
			_Action = action;
			_DateTime = dateTime;
			_AvailableMinutes = availableMinutes;
		}

		#region IServiceProcessor Members

		public void Process()
		{
			if(_Action.Equals(TimeAvailableServiceAction.GetAvailableMinutes))
			{
				var tasksQueryDao = new TasksQueryDao(SessionContext.SessionProvider.GetStatelessSession());
				AvailableMinutes = tasksQueryDao.GetAvailableMinutes(_DateTime);
			}
			else
			{
				// Every action other than the read lands here. With the two-argument constructor,
				// the minutes saved are zero.
				var tasksDao = new TasksDao(SessionContext.SessionProvider.GetSession());
				tasksDao.SaveAvailableMinutes(_DateTime, _AvailableMinutes);
			}
		}

		#endregion

		#region Results

		/// <summary>
		/// Set only by the read branch; it stays null after a save.
		/// </summary>
		public int? AvailableMinutes { get; set; }

		#endregion
	}
}
