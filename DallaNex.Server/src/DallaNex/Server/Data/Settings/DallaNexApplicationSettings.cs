/*
 * Adds one display setting, the DevExpress NavBar paint style name, to the base application
 * settings. DataContract and DataMember let WCF serialize it, and Serializable covers binary
 * serialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using NConstruct.Server.Data.Core.Settings;

namespace DallaNex.Server.Data.Settings
{
    [DataContract]
    [Serializable]
    public class DallaNexApplicationSettings : BaseApplicationSettings
    {
        #region Properties

        /// <summary>
        /// The DefaultValue attribute below only tells designers and property grids that the
        /// default is "Default". It does not assign this field, which stays null until it is set.
        /// </summary>
        private string _NavBarPaintStyleKind;
        
        /// <summary>
        ///  DataMember for _NavBarPaintStyleKind.
        /// </summary>
        [DataMember]
        [Description( "PaintStyleKind, a DevExpress NavBar property. Possible values: Default, ExplorerBar, NavigationPane, SideBar." )]
        [DefaultValue( "Default" )]
        public string NavBarPaintStyleKind
        {
            get { return _NavBarPaintStyleKind; }
            set { _NavBarPaintStyleKind = value; }
        }

        #endregion
    }
}
