/*
 * Carries a task type's id, name, ARGB colour and system flag as a serializable DTO rooted at
 * TaskTypesEntity. Each property maps back to the entity property of the same name, in the order
 * given by Sort.
 */
using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Controls;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Data.Core.DTO;
using NConstruct.Server.Data.Core.Entity;
using NHibernate;
using DallaNex.Server.Data.DallaNex.Entity;

namespace DallaNex.Server.Data.DallaNex.DTO
{
    /// <summary>
    /// 	Hybernate type class (DTO) of TaskTypesEntity.
    /// </summary>
    [Serializable]
	[RootEntityType( typeof (TaskTypesEntity) )]
    public class TaskTypesDTO : GenericBaseDTO
    {
		/// <summary>
		/// Sets Id through the base class property and writes the other values straight into the
		/// fields. A null name is accepted here, whereas TaskTypesEntity.Name would reject it with
		/// a BusinessException.
		/// </summary>
		public TaskTypesDTO( int id, string name, int argbColour, bool isSystem )
		{
			Id = id;
			_Name = name;
			_ArgbColour = argbColour;
			_IsSystem = isSystem;
		}

        public const string TaskTypesDTOName = "TaskTypesDTO";

		public const string DataKeyNames = "";

        /// <summary>
        /// These constants hold the property names, so code can name the properties as strings.
        /// </summary>
        public const string NamePropertyName = "Name";
        public const string ArgbColourPropertyName = "ArgbColour";
        public const string IsSystemPropertyName = "IsSystem";

        private string _Name;
        private int _ArgbColour;
        private bool _IsSystem;

		[Visible]
		[RootPropertyName( "Name" )]
		[Sort( 1 )]
		public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

		[Visible]
		[RootPropertyName( "ArgbColour" )]
		[Sort( 2 )]
		public virtual int ArgbColour
        {
            get { return _ArgbColour; }
            set { _ArgbColour = value; }
        }

        [Visible]
		[RootPropertyName( "IsSystem" )]
		[Sort( 3 )]
		public virtual bool IsSystem
        {
            get { return _IsSystem; }
            set { _IsSystem = value; }
        }
    }
}
