/*
 * Carries one day of backlog history: a working date paired with a backlog task count that may be
 * absent.
 */
using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.DTO;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	public class BacklogHistoryDTO
	{
		#region Private members
		private DateTime _WorkingDate;
		private int? _BacklogTasksCount;
		#endregion

		#region Constructor
		public BacklogHistoryDTO()
		{
		}

		/// <summary>
		/// This constructor takes a plain int, so an instance built through it always has a count;
		/// only the parameterless constructor or the setter can leave it null.
		/// </summary>
		public BacklogHistoryDTO(DateTime workingDate, int backlogTasksCount)
		{
			_WorkingDate = workingDate;
			_BacklogTasksCount = backlogTasksCount;
		}

		#endregion

		#region Properties

		public DateTime WorkingDate
		{
			get { return _WorkingDate; }
			set { _WorkingDate = value; }
		}

		/// <summary>
		/// Null for a day whose count was never recorded; the history leaves such days out.
		/// </summary>
		public int? BacklogTasksCount
		{
			get { return _BacklogTasksCount; }
			set { _BacklogTasksCount = value; }
		}

		#endregion
	}
}
