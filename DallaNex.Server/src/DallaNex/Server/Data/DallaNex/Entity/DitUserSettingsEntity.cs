/*
 * Persisted key/value user setting whose primary key is a string. Id is overridden only to add
 * attributes, including AssigningId, while the value itself stays in the base class. SettingValue
 * is required and limited by FieldLength(100).
 */
#region Using Directives

using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Common.Attributes.Validation;
using NConstruct.Server.Data.Core.Entity;

#endregion

namespace DallaNex.Server.Data.DallaNex.Entity
{
    [PrimaryKeyType(typeof(string))]
    [Default("UserSettingKey")]
    [Serializable]
    public class DitUserSettingsEntity : GenericBaseEntity
    {
        #region Constants

        /// <summary>
        /// Holds the class name as text.
        /// </summary>
        public const string UserSettingsName = "DitUserSettingsEntity";

        #endregion

        #region Properties

        [AssigningId]
        [Visible]
        [Required]
        public override object Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        [FieldLength(100)]
        [Sort(3)]
        [Visible]
        [Required]
        public virtual string SettingValue
        {
            get { return _SettingValue; }
            set { _SettingValue = value; }
        }

        #endregion

        #region Attributes

        private string _SettingValue;

        #endregion
    }
}
