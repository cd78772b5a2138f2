/*
 * Row for a task, with TasksEntity as its root entity. Each visible property names the root
 * property it maps to through RootPropertyName. Its Sort values order the columns as description,
 * group, working date and priority.
 */
using System;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Core.Enums;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Data.Core;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	[Serializable]
	[RootEntityType(typeof(TasksEntity))]
	public class UncompletedTask : GenericBaseDTO
	{
		#region Names

		public const string TasksDTOName = "UncompletedTask";

		#endregion

		#region Fields

		private string _Description;
		private string _TaskGroup;
		private int _TaskPriority;
		private DateTime _WorkingDate;
		

		#endregion

		#region Ctors

		public UncompletedTask()
		{
		}

		/// <summary>
		/// Fills every field at once; the id goes to the base Id property.
		/// </summary>
		public UncompletedTask(int id, string description, string taskGroup, int taskPriority, DateTime workingDate)
		{
			Id = id;
			_Description = description;
			_TaskGroup = taskGroup;
			_TaskPriority = taskPriority;
			_WorkingDate = workingDate;
		}

		#endregion

		#region Properties

		[Visible(), Sort(1), RootPropertyName("Description")]
		public virtual string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		[Visible(), Sort(2), RootPropertyName("TaskGroup")]
		public string TaskGroup
		{
			get { return _TaskGroup; }
			set { _TaskGroup = value;}
		}

		/// <summary>
		/// Sort(4) puts priority last, even though it is declared before the working date, which
		/// has Sort(3).
		/// </summary>
		[Visible(), Sort(4), RootPropertyName("TaskPriority")]
		public int TaskPriority
		{
			get { return _TaskPriority; }
			set { _TaskPriority = value; }
		}

		/// <summary>
		/// Shown with the date-time format type rather than as a raw value.
		/// </summary>
		[Visible(), Sort(3), Format(CoreEnums.FormatType.DateTime), RootPropertyName("WorkingDate")]
		public DateTime WorkingDate
		{
			get { return _WorkingDate; }
			set { _WorkingDate = value; }
		}


		#endregion
	}
}
