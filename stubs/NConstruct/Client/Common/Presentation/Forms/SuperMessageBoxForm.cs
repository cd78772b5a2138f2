// Stand-in for the NConstruct application framework (client): the detailed error box, showing
// the message and, on demand, the whole exception.
using System;
using System.Drawing;
using System.Windows.Forms;
using NConstruct.Server.Common.Core.Localization;

namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Modal error window: message, OK and Details; Details opens the exception text below.
    /// </summary>
    internal class SuperMessageBoxForm : Form
    {
        #region Private members

        private readonly TextBox _DetailsTextBox;

        #endregion

        #region Constructor

        public SuperMessageBoxForm(string message, Exception exception)
        {
            Text = LocalizationManager.GetLocalizedText("Error");
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 140);

            var messageLabel = new Label
                                   {
                                       Text = message,
                                       Dock = DockStyle.Top,
                                       Height = 90,
                                       Padding = new Padding(58, 10, 10, 10),
                                       Image = SystemIcons.Error.ToBitmap(),
                                       ImageAlign = ContentAlignment.MiddleLeft
                                   };
            _DetailsTextBox = new TextBox
                                  {
                                      Multiline = true,
                                      ReadOnly = true,
                                      ScrollBars = ScrollBars.Both,
                                      WordWrap = false,
                                      Dock = DockStyle.Fill,
                                      Visible = false,
                                      Text = exception == null ? String.Empty : exception.ToString()
                                  };
            var buttonsPanel = new FlowLayoutPanel
                                   {
                                       Dock = DockStyle.Bottom,
                                       Height = 40,
                                       FlowDirection = FlowDirection.RightToLeft
                                   };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var detailsButton = new Button { Text = LocalizationManager.GetLocalizedText("Details"), Enabled = exception != null };
            detailsButton.Click += OnDetailsButtonClick;
            buttonsPanel.Controls.Add(okButton);
            buttonsPanel.Controls.Add(detailsButton);

            Controls.Add(_DetailsTextBox);
            Controls.Add(buttonsPanel);
            Controls.Add(messageLabel);
            AcceptButton = okButton;
            CancelButton = okButton;
        }

        #endregion

        #region Private methods

        private void OnDetailsButtonClick(object sender, EventArgs e)
        {
            _DetailsTextBox.Visible = !_DetailsTextBox.Visible;
            ClientSize = new Size(ClientSize.Width, _DetailsTextBox.Visible ? 380 : 140);
        }

        #endregion
    }
}
