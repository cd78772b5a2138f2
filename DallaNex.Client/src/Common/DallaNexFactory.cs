/*
 * Application-specific ANcFactory whose only addition is a lazily created controls factory. On
 * first use, the concrete type is looked up by its assembly-qualified name through
 * ReflectionManager, and the instance is then cached in the inherited _ControlsFactory field.
 */
using System.Windows.Forms;
using NConstruct.Client.Common.Core.Controls;
using NConstruct.Client.Common.Core;
using NConstruct.Client.Common;
using NConstruct.Server.Common.Core.Reflection;

namespace DallaNex.Client.Common {
    using DallaNex.Client.Controls.Forms;

    using NConstruct.Server.Common.Core.Localization;


    public class DallaNexFactory : ANcFactory {

        #region Main private (static) methods
        /// <summary>
        /// A type name followed by an assembly name, which is the form needed to create the type by
        /// name.
        /// </summary>
        protected const string DallaNexControlFactory = "DallaNex.Client.Common.DallaNexControlFactory, DallaNex.Client";
        #endregion

        #region Constructor

        public DallaNexFactory() {
        }

        #endregion
     
     
        #region ControlsFactory
        public override NConstruct.Client.Common.Core.Controls.IControlsFactory GetControlsFactory() {
            // The factory is created only on the first call, and later calls return the same
            // instance. The cast throws InvalidCastException if the created object does not
            // implement IDallaNexControlFactory.
            if(_ControlsFactory == null) {
                _ControlsFactory = (IDallaNexControlFactory)ReflectionManager.GetInstance().InvokeObjectConstructor(
                    DallaNexControlFactory
                    );
            }

            return _ControlsFactory;
        }
        #endregion

    }
}
