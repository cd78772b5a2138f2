/*
 * Row for one working day, mapped to WorkingDaysEntity: its date, available and realised minutes,
 * and whether the day is completed and its list closed. Only the all-fields constructor is
 * declared, so every value must be supplied when an instance is built. String constants repeat the
 * property names.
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
	[RootEntityType(typeof(WorkingDaysEntity))]
	public class WorkingDaysDTO : GenericBaseDTO
	{
		/// <summary>
		/// Because a constructor with parameters is declared, the compiler adds no parameterless
		/// one. Callers must pass all six values, and the id goes to the base Id property.
		/// </summary>
		public WorkingDaysDTO(int id, DateTime workingDate, Nullable<int> availableMinutes, Nullable<int> realisationMinutes, bool isCompleted, bool isListClosed)
		{
			Id = id;
			_WorkingDate = workingDate;
			_AvailableMinutes = availableMinutes;
			_RealisationMinutes = realisationMinutes;
			_IsCompleted = isCompleted;
			_IsListClosed = isListClosed;
		}

		#region Names

		public const string WorkingDaysDTOName = "WorkingDaysDTO";

		public const string DataKeyNames = "" +
		                                   "";
		public const string WorkingDatePropertyName = "WorkingDate";
		public const string AvailableMinutesPropertyName = "AvailableMinutes";
		public const string RealisationMinutesPropertyName = "RealisationMinutes";
		public const string IsCompletedPropertyName = "IsCompleted";
		public const string IsListClosedPropertyName = "IsListClosed";

		#endregion

		#region Properties

		private DateTime _WorkingDate;
		/// <summary>
		/// Nullable here, while the entity's AvailableMinutes is a plain int.
		/// </summary>
		private Nullable<Int32> _AvailableMinutes;
		private Nullable<Int32> _RealisationMinutes;
		private bool _IsCompleted;
		private bool _IsListClosed;

		[RootPropertyName("WorkingDate")]
		[Visible(), Sort(1)]
		public virtual DateTime WorkingDate
		{
			get { return _WorkingDate; }
			set { _WorkingDate = value; }
		}

		[Visible(), Sort(2), RootPropertyName("AvailableMinutes")]
		public virtual Nullable<Int32> AvailableMinutes
		{
			get { return _AvailableMinutes; }
			set { _AvailableMinutes = value; }
		}

		[RootPropertyName("RealisationMinutes")]
		[Visible(), Sort(3)]
		public virtual Nullable<Int32> RealisationMinutes
		{
			get { return _RealisationMinutes; }
			set { _RealisationMinutes = value; }
		}

		[RootPropertyName("IsCompleted")]
		[Visible(), Sort(4)]
		public virtual bool IsCompleted
		{
			get { return _IsCompleted; }
			set { _IsCompleted = value; }
		}

		/// <summary>
		/// Only this property takes its root name from its constant; the others repeat the same
		/// text as literals. Renaming a property means updating both places.
		/// </summary>
		[Visible(), Sort(5), RootPropertyName(IsListClosedPropertyName)]
		public virtual bool IsListClosed
		{
			get { return _IsListClosed; }
			set { _IsListClosed = value; }
		}

		#endregion
	}
}
