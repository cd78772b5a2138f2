// Stand-in for the NConstruct application framework (client): the plain generic entity form.
// It shows the properties of one entity for editing and stores them through Remote.
using System;
using System.Drawing;
using System.Windows.Forms;
using NConstruct.Client.Common.Presentation.Context;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Edits an entity loaded by id, or a new one in add mode. Save stores it (Save for a new
    /// entity, Update otherwise), raises RaiseRefreshData with the stored entity and closes.
    /// </summary>
    internal class GenericEntityForm : Form, IEntityManageableWindowsComponent
    {
        #region Private members

        private readonly object _Entity;
        private readonly bool _AddMode;

        #endregion

        #region Events

        public event EventHandler RaiseRefreshData;

        #endregion

        #region Constructor

        public GenericEntityForm(Type entityType, object id, bool addMode)
        {
            _AddMode = addMode;
            _Entity = addMode ? Activator.CreateInstance(entityType) : Remote.GetInstance().Load(entityType, id);

            Text = LocalizationManager.GetLocalizedText(entityType.Name);
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 400);
            ShowInTaskbar = false;

            var propertyGrid = new PropertyGrid
                                   {
                                       Dock = DockStyle.Fill,
                                       ToolbarVisible = false,
                                       PropertySort = PropertySort.Alphabetical,
                                       SelectedObject = _Entity
                                   };
            var buttonsPanel = new FlowLayoutPanel
                                   {
                                       Dock = DockStyle.Bottom,
                                       Height = 40,
                                       FlowDirection = FlowDirection.RightToLeft
                                   };
            var cancelButton = new Button { Text = LocalizationManager.GetLocalizedText("Cancel"), DialogResult = DialogResult.Cancel };
            var saveButton = new Button { Text = LocalizationManager.GetLocalizedText("Save") };
            saveButton.Click += (sender, e) => ExceptionEventHandler.Run(OnSaveClick, sender, e);
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(saveButton);

            Controls.Add(propertyGrid);
            Controls.Add(buttonsPanel);
            AcceptButton = saveButton;
            CancelButton = cancelButton;
        }

        #endregion

        #region Private methods

        private void OnSaveClick(object sender, EventArgs e)
        {
            object entity = _AddMode ? Remote.GetInstance().Save(_Entity) : Remote.GetInstance().Update(_Entity);
            if (RaiseRefreshData != null)
            {
                RaiseRefreshData(this, new ContextData(new EntityContext(entity)));
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
