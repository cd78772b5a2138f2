/*
 * Carries a task's description and its duration in minutes, and declares TasksEntity as its root
 * entity type. The attributes on each property decide whether it is shown and edited, where its
 * column sits, and how wide its editor is.
 */
using System;
using System.Drawing;
using DallaNex.Server.Data.DallaNex.Entity;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Core.Enums;
using NConstruct.Server.Data.Core;
using NConstruct.Server.Data.Core.DTO;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	[Serializable]
	[RootEntityType(typeof(TasksEntity))]
	public class ActivitiesSummary : GenericBaseDTO
	{

		#region Properties

		private string _Description;
		[Visible(), Editable(), EditControlWidth(200), Sort(1)]
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		private Nullable<Int32> _DurationMinutes;
		/// <summary>
		/// Sort(2) puts duration after the description. The column shows image index 0 centred with
		/// no caption. The value is nullable, so a row can have no duration.
		/// </summary>
		[Visible(), Editable(), Sort(2), EditControlWidth(50), GridColumnImageIndex(0), HideCaption(), GridColumnImageAlignment(StringAlignment.Center), HorzAlignment(CoreEnums.HorzAlignment.Center)]
		public Nullable<Int32> DurationMinutes
		{
			get { return _DurationMinutes; }
			set { _DurationMinutes = value; }
		}

		#endregion
	}
}
