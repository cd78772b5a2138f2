/*
 * Holds the values needed to save or update a task: the action to apply, its description,
 * duration, completion and closed-list flags, task type, available minutes, date, group and
 * priority. It extends SaveOrUpdateContext. The constructors that take an id pass it to the base,
 * and the one without an id calls the base parameterless constructor. Every value is a plain
 * mutable property, so callers can also fill it after construction.
 */
using System;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	public class TaskContext : SaveOrUpdateContext
	{
		private DitEnums.TaskTypeAction _TaskTypeAction;
		private string _Description;
		/// <summary>
		/// Null means no duration was given, unlike AvailableMinutes, which cannot be null.
		/// </summary>
		private int? _DurationMinutes;
		private bool _IsCompleted;
		private bool _IsInsideClosedList;
		private int _TaskTypeId;
		private int _AvailableMinutes;
		private DateTime _Date;
		private string _TaskGroup;
		private int _TaskPriority;

		/// <summary>
		/// The id goes to the base context. Every other argument is copied into its backing field,
		/// except priority, which is set through its property; that property stores it unchanged.
		/// </summary>
		public TaskContext(int id, DitEnums.TaskTypeAction taskTypeAction, string description, int? durationMinutes, bool isCompleted, bool isInsideClosedList, int taskTypeId, int availableMinutes, DateTime date, string taskGroup, int taskPriority):base(id)
		{
			_TaskTypeAction = taskTypeAction;
			_Description = description;
			_DurationMinutes = durationMinutes;
			_IsCompleted = isCompleted;
			_IsInsideClosedList = isInsideClosedList;
			_TaskTypeId = taskTypeId;
			_AvailableMinutes = availableMinutes;
			_Date = date;
			_TaskGroup = taskGroup;
			TaskPriority = taskPriority;
		}

		/// <summary>
		/// Makes the same assignments as the id overload but leaves the id to the base
		/// parameterless constructor.
		/// </summary>
		public TaskContext(DitEnums.TaskTypeAction taskTypeAction, string description, int? durationMinutes, bool isCompleted, bool isInsideClosedList, int taskTypeId, int availableMinutes, DateTime date, string taskGroup, int taskPriority)
		{
			_TaskTypeAction = taskTypeAction;
			_Description = description;
			_DurationMinutes = durationMinutes;
			_IsCompleted = isCompleted;
			_IsInsideClosedList = isInsideClosedList;
			_TaskTypeId = taskTypeId;
			_AvailableMinutes = availableMinutes;
			_Date = date;
			_TaskGroup = taskGroup;
			TaskPriority = taskPriority;
		}

		/// <summary>
		/// Sets only the id. Every other field keeps its default: null description and duration,
		/// false flags, zero numbers, DateTime.MinValue for the date and the enum's zero value for
		/// the action.
		/// </summary>
		public TaskContext(int taskId):base(taskId)
		{
		}

		public string TaskGroup
		{
			get { return _TaskGroup; }
			set { _TaskGroup = value; }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public int? DurationMinutes
		{
			get { return _DurationMinutes; }
			set { _DurationMinutes = value; }
		}

		public bool IsCompleted
		{
			get { return _IsCompleted; }
			set { _IsCompleted = value;}
		}

		public bool IsInsideClosedList
		{
			get { return _IsInsideClosedList; }
			set { _IsInsideClosedList = value;}
		}

		public int TaskTypeId
		{
			get { return _TaskTypeId; }
			set { _TaskTypeId = value; }
		}

		public int AvailableMinutes
		{
			get { return _AvailableMinutes; }
			set { _AvailableMinutes = value; }
		}

		public DateTime Date
		{
			get { return _Date; }
			set { _Date = value;}
		}

		public DitEnums.TaskTypeAction TaskTypeAction
		{
			get { return _TaskTypeAction; }
			set { _TaskTypeAction = value; }
		}

		public int TaskPriority
		{
			get { return _TaskPriority; }
			set { _TaskPriority = value;}
		}
	}
}
