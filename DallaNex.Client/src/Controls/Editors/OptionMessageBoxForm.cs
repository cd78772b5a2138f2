/*
 * The dialog behind OptionMessageBox: a message box form with the option check box under the
 * message. ShowMessageBoxDialog shows it modally with the check box set from the arguments, then
 * writes the check box state back into the arguments. The check box's rectangle is kept, beside
 * the icon and message rectangles of the base form, for OptionMessageBoxAccessible.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DallaNex.Client.Controls.Editors
{
    public class OptionMessageBoxForm : XtraMessageBoxForm
    {
        private readonly CheckEdit _OptionCheckEdit = new CheckEdit();
        private Rectangle _OptionRectangle;

        /// <summary>
        /// The arguments of the dialog being shown.
        /// </summary>
        public new OptionMessageBoxArgs Message
        {
            get { return (OptionMessageBoxArgs)base.Message; }
        }

        public Rectangle OptionRectangle
        {
            get { return _OptionRectangle; }
        }

        public DialogResult ShowMessageBoxDialog(OptionMessageBoxArgs message)
        {
            _OptionCheckEdit.Text = message.OptionText;
            _OptionCheckEdit.Checked = message.OptionChecked;
            DialogResult result = base.ShowMessageBoxDialog(message);
            message.OptionChecked = _OptionCheckEdit.Checked;
            return result;
        }

        /// <summary>
        /// The check box sits under the message, aligned with its text.
        /// </summary>
        protected override int LayoutExtraContent(int top, int width)
        {
            _OptionRectangle = new Rectangle(MessageRectangle.Left, top, width - MessageRectangle.Left - 12, 19);
            _OptionCheckEdit.Bounds = _OptionRectangle;
            if (!Controls.Contains(_OptionCheckEdit))
            {
                Controls.Add(_OptionCheckEdit);
            }
            return _OptionRectangle.Height + 12;
        }
    }
}
