/*
 * Carries a task read from TasksEntity as one editable grid row for planning, with its
 * description, duration, type, completion flag, group and priority. Each RootPropertyName names
 * the entity property the value maps to. Sort sets the field order, with description first and
 * priority last, and the control attributes shape each editor and column. The class extends
 * TaskSummary and overrides its Description, TaskTypeId and SortOrder.
 */
using System;
using System.Drawing;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Common.Core.Enums;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Data.Core.Utils;
using NHibernate;
using DallaNex.Server.Data.DallaNex.Entity;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    [Serializable]
    [RootEntityType( typeof( TasksEntity ) )]
	public class TomorrowTaskSummary : TaskSummary, ICompletable
    {
		private string _Description;
		private bool _IsCompleted;
		private int? _DurationMinutes;
		private int _TaskTypeId;
		private int _SortOrder;

		private string _TaskGroup;

	    /// <summary>
		/// Description is the most important field for a task and since it is 
		/// longer than the other fields when entering a a new task, it is 
		/// placed under the Id field.
		/// </summary>
		[EditControlWidth( 100 )]
		[Visible]
		[UseMemoField]
        [Editable]
		[Sort( 1 )]
		[RootPropertyName( "Description" )]
		public override string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

		/// <summary>
		/// Shown as a centred column with image index 1, no caption and a narrow editor. Unlike the
		/// other mapped fields, it has no Visible attribute.
		/// </summary>
		[Sort( 4 )]
	    [RootPropertyName( "IsCompleted" )]
		[Editable]
        [EditControlWidth( 50, true )]
		[HideCaption]
		[GridColumnImageIndex( 1 )]
		[GridColumnImageAlignment( StringAlignment.Center )]
        public bool IsCompleted
        {
            get { return _IsCompleted; }
            set { _IsCompleted = value; }
        }

		/// <summary>
		/// Nullable, so a task may carry no duration at all. The value is right-aligned, and its
		/// column uses image index 0.
		/// </summary>
		[Sort( 2 )]
		[RootPropertyName( "DurationMinutes" )]
		[Editable]
        [EditControlWidth( 50, true )]
		[HorzAlignment( CoreEnums.HorzAlignment.Far )]
		[Visible]
		[HideCaption]
		[GridColumnImageIndex( 0 )]
		[GridColumnImageAlignment( StringAlignment.Center )]
		public int? DurationMinutes
		{
			get { return _DurationMinutes; }
			set { _DurationMinutes = value; }
		}

		/// <summary>
		/// Required, and bound as a many-to-one to TaskTypesEntity through the entity's TaskType
		/// property, with TaskTypesEntity.NameProperty given as the field to show. It is edited
		/// with an image editor, and its column uses image index 2.
		/// </summary>
		[Sort( 3 )]
		[RootPropertyName( "TaskType" )]
		[Required]
		[EditControlWidth( 50, true )]
		[ManyToOneProperty( TaskTypesEntity.NameProperty,
			typeof( TaskTypesEntity ), "TaskType" )]
		[GridColumnImageIndex( 2 )]
		[GridColumnImageAlignment( StringAlignment.Center )]
		[UseImageEditable]
		[HideCaption]
        [Editable]
		public override int TaskTypeId
        {
            get { return _TaskTypeId; }
            set { _TaskTypeId = value; }
        }

        /// <summary>
        /// This DTO is very generic and used to display all kinds of tasks on
        /// the Action screen and on the Tomorrow screen.  On the action screen
        /// we display TaskType colors, which have a SortOrder property handled
        /// by the TaskType UI.  On the Tomorrow grid, we display Task Order
        /// numbers for these since it saves the user a little time creating
        /// lists of tasks.
        /// </summary>
	    public override int SortOrder
	    {
	        get { return _SortOrder; }
	        set { _SortOrder = value; }
	    }

	    /// <summary>
	    /// Free text mapped to the entity's TaskGroup. This class sets no length limit on it.
	    /// </summary>
	    [Visible]
	    [Editable]
	    [EditControlWidth( 50 )]
	    [Sort( 5 )]
	    [RootPropertyName( "TaskGroup" )]
	    public string TaskGroup
	    {
	        get { return _TaskGroup; }
	        set { _TaskGroup = value; }
	    }

	    /// <summary>
	    /// Plain int mapped to the entity's TaskPriority. It is zero until set, and no range is
	    /// checked here.
	    /// </summary>
	    private int _TaskPriority;

	    [EditControlWidth( 30 )]
	    [Editable]
	    [RootPropertyName( "TaskPriority" )]
	    [Visible]
	    [Sort( 6 )]
	    public int TaskPriority
	    {
	        get { return _TaskPriority; }
	        set { _TaskPriority = value; }
	    }
	}
}
