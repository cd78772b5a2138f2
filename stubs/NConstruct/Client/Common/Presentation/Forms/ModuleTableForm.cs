// Stand-in for the NConstruct application framework (client): the table window a module action
// opens for a DTO type: the objects of its root entity, which Add and Edit change through the
// generic entity form.
using System;
using System.Drawing;
using System.Windows.Forms;
using NConstruct.Client.Common.Presentation.Context;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.Core.DTO;

namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Lists the DTOs of one type; a double click or Edit opens the selected entity, Add a new
    /// one, and the list is reloaded after each save.
    /// </summary>
    internal class ModuleTableForm : Form
    {
        #region Private members

        private readonly Type _DtoType;
        private readonly Type _EntityType;
        private readonly DataGridView _Grid;

        #endregion

        #region Constructor

        public ModuleTableForm(Type dtoType)
        {
            _DtoType = dtoType;
            _EntityType = DtoMapper.GetRootEntityType(dtoType);
            Text = LocalizationManager.GetLocalizedText(dtoType.Name);
            ClientSize = new Size(700, 450);
            StartPosition = FormStartPosition.CenterScreen;

            _Grid = new DataGridView
                        {
                            Dock = DockStyle.Fill,
                            ReadOnly = true,
                            AllowUserToAddRows = false,
                            AllowUserToDeleteRows = false,
                            MultiSelect = false,
                            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                        };
            _Grid.CellDoubleClick += (sender, e) => ExceptionEventHandler.Run(() => OpenEntity(false));
            var toolStrip = new ToolStrip();
            toolStrip.Items.Add(LocalizationManager.GetLocalizedText("Add"), null, (sender, e) => ExceptionEventHandler.Run(() => OpenEntity(true)));
            toolStrip.Items.Add(LocalizationManager.GetLocalizedText("Edit"), null, (sender, e) => ExceptionEventHandler.Run(() => OpenEntity(false)));
            toolStrip.Items.Add(LocalizationManager.GetLocalizedText("Refresh"), null, (sender, e) => ExceptionEventHandler.Run(LoadData));

            Controls.Add(_Grid);
            Controls.Add(toolStrip);
            Load += (sender, e) => ExceptionEventHandler.Run(LoadData);
        }

        #endregion

        #region Private methods

        private void LoadData()
        {
            _Grid.DataSource = Remote.LoadDtoList(_DtoType);
            if (_Grid.Columns.Contains("RootEntityType"))
            {
                _Grid.Columns["RootEntityType"].Visible = false;
            }
        }

        private void OpenEntity(bool addMode)
        {
            object id = null;
            if (!addMode)
            {
                if (_Grid.SelectedRows.Count == 0)
                {
                    return;
                }
                id = ((GenericBaseDTO)_Grid.SelectedRows[0].DataBoundItem).Id;
            }
            var form = (IEntityManageableWindowsComponent)ANcFactory.Instance().CreateGenericEntityForm(_EntityType, id, addMode);
            form.RaiseRefreshData += (sender, e) => LoadData();
            if (NcApplication.LoggedUserSettings.ShowDialogGenericEntityForms)
            {
                form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }

        #endregion
    }
}
