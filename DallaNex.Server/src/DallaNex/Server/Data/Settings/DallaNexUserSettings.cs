/*
 * Carries the client appearance theme, the navigation bar paint style and a temporary activation
 * code as a serializable data contract built on BaseUserSettings. Each property just reads and
 * writes its backing field.
 */
namespace DallaNex.Server.Data.Settings
{
    #region Directives

    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using NConstruct.Server.Data.Core.Settings;

    #endregion

    /// <summary>
    ///   DallaNex user settings.
    /// </summary>
    [Serializable, DataContract]
    public class DallaNexUserSettings : BaseUserSettings
    {
        #region Variables

        /// <summary>
        /// The DefaultValue attributes do not assign these fields, so each one stays null until it
        /// is set or deserialized.
        /// </summary>
        private string _GlobalAppearance;
        private string _NavBarPaintStyleName;
        private string _TempActivationCode;

        #endregion

        #region Properties

        /// <summary>
        ///   Gets or sets global appearance.
        /// </summary>
        [DataMember, ReadOnly(true), DefaultValue("Black"), Description("Default appearance theme name (not used for core Microsoft UI controls).")]
        public string GlobalAppearance
        {
            // ReadOnly(true) only marks the property read-only for designers and property grids,
            // so code and deserialization can still set it.
            get { return _GlobalAppearance; }
            set { _GlobalAppearance = value; }
        }

        /// <summary>
        ///   Gets or sets navigation bar paint style.
        /// </summary>
        [DataMember, DefaultValue("Default"), Description("PaintStyleName, a DevExpress NavBar property. See DevExpress documentation for possible values.")]
        public string NavBarPaintStyleName
        {
            // The name is stored as given and is not checked against DevExpress paint style names
            // here.
            get { return _NavBarPaintStyleName; }
            set { _NavBarPaintStyleName = value; }
        }

        [DataMember, DefaultValue(""), Description("Temporary Activation Code.")]
        public string TempActivationCode
        {
            // Not validated or transformed here; whatever string is assigned is stored and
            // serialized as is.
            get { return _TempActivationCode; }
            set { _TempActivationCode = value; }
        }

        #endregion
    }
}
