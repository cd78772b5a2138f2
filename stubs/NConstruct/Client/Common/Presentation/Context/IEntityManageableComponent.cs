// Stand-in for the NConstruct application framework (client): a component that edits one entity
// and tells its listeners when the data has changed.
using System;
using System.Windows.Forms;

namespace NConstruct.Client.Common.Presentation.Context
{
    /// <summary>
    /// Edits one entity; RaiseRefreshData carries a ContextData whose Value is an EntityContext
    /// holding the saved entity.
    /// </summary>
    public interface IEntityManageableComponent
    {
        event EventHandler RaiseRefreshData;
    }

    /// <summary>
    /// An IEntityManageableComponent that is a window.
    /// </summary>
    public interface IEntityManageableWindowsComponent : IEntityManageableComponent
    {
        bool TopMost { get; set; }

        DialogResult ShowDialog();

        void Show();
    }
}
