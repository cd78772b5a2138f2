// Stand-in for the NConstruct application framework (client): the base of the framework's
// plain (Krypton styled) dialogs, with a status strip at the bottom.
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace NConstruct.Client.Controls.Core.Common.Forms
{
    /// <summary>
    /// A dialog with a status strip; the palette mode is kept, not drawn.
    /// </summary>
    public class MsForm : Form
    {
        #region Protected members

        protected StatusStrip _StatusStrip;

        #endregion

        #region Constructor

        public MsForm()
        {
            _StatusStrip = new StatusStrip { Name = "_StatusStrip" };
            Controls.Add(_StatusStrip);
        }

        #endregion

        #region Properties

        public PaletteMode PaletteMode { get; set; }

        #endregion
    }
}
