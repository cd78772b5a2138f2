/*
 * Serializable bundle of one day's task lists (closed-list, tomorrow's, backlog and today's urgent
 * tasks) plus the minutes available. The lists are untyped and stay null until set.
 */
using System;
using System.Collections;
using Iesi.Collections.Generic;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	[Serializable]
	public class DitData 
	{

		#region properties

		public IList ClosedListTasks { get; set; }

		public IList TomorrowsTasks { get; set; }

		public IList BacklogTasks { get; set; }

		public IList TodaysUrgentTasks { get; set; }

		public Nullable<Int32> AvailableMinutes { get; set; }


		#endregion
	}
}
