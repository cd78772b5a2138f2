// Stand-in for the NConstruct application framework (client): the factory of the framework's
// windows: the information box, the detailed error box and the generic entity form. The last
// factory created is the one Instance returns.
using System;
using System.Windows.Forms;
using NConstruct.Client.Common.Core.Controls;
using NConstruct.Client.Common.Presentation.Context;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Common
{
    /// <summary>
    /// Base of an application's factory. Creating one (e.g. new DallaNexFactory() at start-up)
    /// makes it the instance; without one a plain factory is used.
    /// </summary>
    public abstract class ANcFactory
    {
        #region Private members

        private static ANcFactory _Instance;

        /// <summary>
        /// Set by GetControlsFactory on its first call.
        /// </summary>
        protected IControlsFactory _ControlsFactory;

        #endregion

        #region Constructor

        protected ANcFactory()
        {
            _Instance = this;
        }

        #endregion

        #region Static methods

        public static ANcFactory Instance()
        {
            return _Instance ?? new PlainNcFactory();
        }

        #endregion

        #region Windows

        /// <summary>
        /// Shows the message in a modal information box.
        /// </summary>
        public virtual void CreateInfoMessageBox(string message)
        {
            MessageBox.Show(ActiveForm(), message, LocalizationManager.GetLocalizedText("Information"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the message in a modal error box whose Details button shows the exception.
        /// </summary>
        public virtual void CreateSuperMessageBox(string message, Exception exception)
        {
            using (var form = new SuperMessageBoxForm(message, exception))
            {
                form.ShowDialog(ActiveForm());
            }
        }

        /// <summary>
        /// A window editing the entity of the given type and id, or a new one in add mode.
        /// </summary>
        public virtual IEntityManageableComponent CreateGenericEntityForm(Type entityType, object id, bool addMode)
        {
            return new GenericEntityForm(entityType, id, addMode);
        }

        public virtual IControlsFactory GetControlsFactory()
        {
            return _ControlsFactory;
        }

        #endregion

        #region Private methods

        private static IWin32Window ActiveForm()
        {
            Form form = Form.ActiveForm;
            return form != null && !form.InvokeRequired ? form : null;
        }

        #endregion

        #region PlainNcFactory

        /// <summary>
        /// The factory used while the application has created none.
        /// </summary>
        private class PlainNcFactory : ANcFactory
        {
        }

        #endregion
    }
}
