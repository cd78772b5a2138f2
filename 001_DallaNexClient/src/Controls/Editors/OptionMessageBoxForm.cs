/*
 * The dialog behind OptionMessageBox: an optional icon, the message text, the option check box
 * and one button per result of the arguments, laid out from the text's size. ShowMessageBoxDialog
 * shows it modally over the arguments' owner, then writes the check box state back into the
 * arguments and returns the result of the button pressed (the last button's result when the
 * window is closed otherwise). The rectangles of the icon, text and check box are kept for
 * OptionMessageBoxAccessible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Editors
{
    public class OptionMessageBoxForm : XtraForm
    {
        private const int CSpacing = 12;
        private const int CButtonWidth = 75;
        private const int CButtonHeight = 23;

        private OptionMessageBoxArgs _Message;
        private Rectangle _IconRectangle;
        private Rectangle _MessageRectangle;
        private Rectangle _OptionRectangle;
        private CheckEdit _OptionCheckEdit;

        public OptionMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The arguments of the dialog being shown.
        /// </summary>
        public OptionMessageBoxArgs Message
        {
            get { return _Message; }
        }

        public Rectangle IconRectangle
        {
            get { return _IconRectangle; }
        }

        public Rectangle MessageRectangle
        {
            get { return _MessageRectangle; }
        }

        public Rectangle OptionRectangle
        {
            get { return _OptionRectangle; }
        }

        /// <summary>
        /// The accessible object of the owner window, or null without an owner.
        /// </summary>
        public AccessibleObject GetParentAccessible()
        {
            return Owner != null ? Owner.AccessibilityObject : null;
        }

        public DialogResult ShowMessageBoxDialog(OptionMessageBoxArgs message)
        {
            _Message = message;
            Text = message.Caption;
            BuildControls();
            // A result that no button gives (for example Cancel on a Yes/No box closed by its
            // caption) becomes the last button's result, as a message box answers.
            DialogResult result = ShowDialog(message.Owner);
            if (Array.IndexOf(message.Buttons, result) < 0)
            {
                result = message.Buttons[message.Buttons.Length - 1];
            }
            message.OptionChecked = _OptionCheckEdit.Checked;
            return result;
        }

        /// <summary>
        /// Icon at the top left, the text beside it, the check box under the text and the buttons
        /// right-aligned at the bottom, in the order of the arguments.
        /// </summary>
        private void BuildControls()
        {
            SuspendLayout();
            Controls.Clear();
            int textLeft = CSpacing;
            _IconRectangle = Rectangle.Empty;
            if (_Message.Icon != null)
            {
                _IconRectangle = new Rectangle(CSpacing, CSpacing, 32, 32);
                var iconBox = new PictureBox { Bounds = _IconRectangle, Image = _Message.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.CenterImage };
                Controls.Add(iconBox);
                textLeft = _IconRectangle.Right + CSpacing;
            }

            Size textSize = TextRenderer.MeasureText(_Message.Text ?? string.Empty, Font, new Size(420, 0), TextFormatFlags.WordBreak);
            _MessageRectangle = new Rectangle(textLeft, CSpacing + 8, Math.Max(textSize.Width, 200), textSize.Height);
            var messageLabel = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Bounds = _MessageRectangle, Text = _Message.Text };
            Controls.Add(messageLabel);

            int optionTop = Math.Max(_MessageRectangle.Bottom, _IconRectangle.Bottom) + CSpacing;
            _OptionCheckEdit = new CheckEdit { Checked = _Message.OptionChecked, Text = _Message.OptionText };
            _OptionRectangle = new Rectangle(textLeft, optionTop, _MessageRectangle.Width, 19);
            _OptionCheckEdit.Bounds = _OptionRectangle;
            Controls.Add(_OptionCheckEdit);

            int buttonsWidth = _Message.Buttons.Length * (CButtonWidth + 6) - 6;
            int clientWidth = Math.Max(_MessageRectangle.Right, buttonsWidth + CSpacing) + CSpacing;
            int buttonTop = _OptionRectangle.Bottom + CSpacing;
            for (int i = 0; i < _Message.Buttons.Length; i++)
            {
                var button = new SimpleButton
                {
                    DialogResult = _Message.Buttons[i],
                    Text = LocalizationManager.GetLocalizedText(_Message.Buttons[i].ToString()),
                    Bounds = new Rectangle(clientWidth - CSpacing - buttonsWidth + i * (CButtonWidth + 6), buttonTop, CButtonWidth, CButtonHeight),
                    TabIndex = i
                };
                Controls.Add(button);
                if (i == _Message.DefaultButtonIndex)
                {
                    AcceptButton = button;
                    ActiveControl = button;
                }
            }
            ClientSize = new Size(clientWidth, buttonTop + CButtonHeight + CSpacing);
            ResumeLayout(false);
        }
    }
}
