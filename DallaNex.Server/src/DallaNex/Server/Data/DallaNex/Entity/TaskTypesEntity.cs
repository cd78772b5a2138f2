/*
 * Maps a task type: a required name, a colour stored as one ARGB integer, a flag set on built-in
 * types, and the set of tasks that point at the type. The string constants hold the exact property
 * names, so code can name these properties as strings.
 */
using System;
using Iesi.Collections.Generic;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Data.Core.Entity;

namespace DallaNex.Server.Data.DallaNex.Entity
{
    /// <summary>
    /// TaskTypesEntity is an NHibernate generated class that we manually 
    /// decorated with NConstruct attributes to make it easier to build UI 
    /// mockups.
    /// </summary>
    [Serializable]
    [Default( "Name" )]
    [PrimaryKeyType( typeof( int ) )]
    [LayoutOrientation( "ShowBasicDataAboveTabs" )]
    public class TaskTypesEntity : GenericBaseEntity
    {
        public const string TaskTypesEntityName = "TaskTypesEntity";
        public const string TaskTypesTasksFK1Property = "TaskTypesTasksFK1";
        public const string NameProperty = "Name";
        public const string ArgbColourProperty = "ArgbColour";
        public const string IsSystemProperty = "IsSystem";

        /// <summary>
        /// Readonly and created empty, so the set is never null; the property has only a getter, so
        /// callers change its contents and never replace the set.
        /// </summary>
        private readonly ISet<TasksEntity> _TaskTypesTasksFK1 = new HashedSet<TasksEntity>();
        private string _Name;
        private int _ArgbColour;
        private bool _IsSystem; // tells us if it was one of the types created

        [Sort( 0 )]
        public virtual ISet<TasksEntity> TaskTypesTasksFK1
        {
            get { return _TaskTypesTasksFK1; }
        }

        [Required]
        [Visible]
        [FilterableField]
        [Sort( 2 )]
        [FieldLength( 50 )]
        public virtual string Name
        {
            get { return _Name; }
            set
            {
                // Only null is rejected, with a BusinessException keyed NameRequired. An empty or
                // whitespace name passes here, and this setter does not check the 50-character
                // FieldLength.
                if( value == null )
                {
                    throw new BusinessException( "NameRequired",
                        "Name must not be null." );
                }
                _Name = value;
            }
        }

        [Required]
        [Visible]
        [FilterableField]
        [Sort( 3 )]
        [FieldLength( 4 )]
        public virtual int ArgbColour
        {
            // The whole colour, alpha included, sits in one int. A fully opaque colour has alpha
            // 255, which sets the top bit, so it reads as a negative number.
            get { return _ArgbColour; }
            set { _ArgbColour = value; }
        }

        [Required]
        [Sort( 4 )]
        [Visible]
        [FieldLength( 2 )]
        [FilterableField]
        public virtual bool IsSystem
        {
            get { return _IsSystem; }
            set { _IsSystem = value; }
        }
    }
}
