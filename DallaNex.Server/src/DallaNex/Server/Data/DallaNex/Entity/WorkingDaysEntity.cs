/*
 * Persistent record of one working day: date, minutes available and realised, completed and
 * closed-list flags, a backlog task count, and the set of tasks linked to the day. Attributes mark
 * the key as Int32 and the Id as the label field. They also set which fields are required,
 * filterable and visible, with their lengths and order. CreateArchiveWorkingDay copies the scalar
 * values into a new entity.
 */
using System;
using DallaNex.Server.Data.Enumerations;
using Iesi.Collections.Generic;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Server.Data.DallaNex.Entity
{
	[Serializable]
	[LayoutOrientation("ShowBasicDataAboveTabs")]
	[PrimaryKeyType(typeof(Int32))]
	[Default(DefaultLabelField = "Id")]
	public class WorkingDaysEntity : GenericBaseEntity
	{
		/// <summary>
		/// Returns a new entity with the same date, minutes, flags and backlog count. The Id and
		/// the task set are not copied, so the copy starts with its default Id and an empty task
		/// set.
		/// </summary>
		public WorkingDaysEntity CreateArchiveWorkingDay()
		{
			return new WorkingDaysEntity
			       	{
			       		WorkingDate = WorkingDate,
			       		RealisationMinutes = RealisationMinutes,
			       		IsCompleted = IsCompleted,
			       		IsListClosed = IsListClosed,
			       		BacklogTasksCount = BacklogTasksCount,
			       		AvailableMinutes = AvailableMinutes
			       	};
		}


		#region properties

		/// <summary>
		/// Readonly and exposed only through a getter, so callers can change the set's contents but
		/// never replace the set itself; it starts empty.
		/// </summary>
		private readonly ISet<TasksEntity> _WorkingDaysTasksFK1 = new HashedSet<TasksEntity>();

		[Sort(0)]
		public virtual ISet<TasksEntity> WorkingDaysTasksFK1
		{
			get { return _WorkingDaysTasksFK1; }
		}

		private DateTime _WorkingDate;
		[Visible(), FieldLength(16), FilterableField, Required, Sort(2)]
		public virtual DateTime WorkingDate
		{
			get { return _WorkingDate; }
			set { _WorkingDate = value; }
		}

		/// <summary>
		/// A plain int, so it defaults to zero and cannot be null, unlike RealisationMinutes.
		/// </summary>
		private int _AvailableMinutes;
		[Sort(3), Visible(), FieldLength(4), FilterableField]
		public virtual int AvailableMinutes
		{
			get { return _AvailableMinutes; }
			set { _AvailableMinutes = value; }
		}

		private Nullable<Int32> _RealisationMinutes;
		[Sort(4), Visible(), FieldLength(4), FilterableField]
		public virtual Nullable<Int32> RealisationMinutes
		{
			get { return _RealisationMinutes; }
			set { _RealisationMinutes = value; }
		}

		private bool _IsCompleted;
		[FieldLength(2), Sort(5), Required, Visible(), FilterableField]
		public virtual bool IsCompleted
		{
			get { return _IsCompleted; }
			set { _IsCompleted = value; }
		}

		private bool _IsListClosed;
		[Visible(), Required, FieldLength(2), FilterableField, Sort(6)]
		public virtual bool IsListClosed
		{
			get { return _IsListClosed; }
			set { _IsListClosed = value; }
		}

		private Nullable<Int32> _BacklogTasksCount;
		[Visible(), Sort(7)]
		public virtual Nullable<Int32> BacklogTasksCount
		{
			get { return _BacklogTasksCount; }
			set { _BacklogTasksCount = value; }
		}


		#endregion
	}
}
