/*
 * Carries the settings for a DevExpress message box that also shows a checkable option: the label
 * for the option and its checked state ride along with the usual owner, text, caption, buttons,
 * icon and default-button index. The two full constructors forward every standard argument to the
 * base class unchanged and only keep the option values here.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DallaNex.Client.Controls.Editors
{
    public class OptionMessageBoxArgs : XtraMessageBoxArgs
    {
        private bool optionChecked;
        private string optionText;

        /// <summary>
        /// Leaves optionText null and optionChecked false, so both must be set through the
        /// properties before use.
        /// </summary>
        public OptionMessageBoxArgs()
        {
        }

        /// <summary>
        /// Forwards the standard arguments to the base constructor, which runs first, then stores
        /// the option label and its initial state.
        /// </summary>
        public OptionMessageBoxArgs(IWin32Window owner, string text, string caption, string optionText,
                                    bool optionChecked, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
            : base(owner, text, caption, buttons, icon, defaultButtonIndex)
        {
            this.optionText = optionText;
            this.optionChecked = optionChecked;
        }

        /// <summary>
        /// Same as the constructor above, but also passes a look-and-feel through to the base.
        /// </summary>
        public OptionMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption,
                                    string optionText, bool optionChecked, DialogResult[] buttons, Icon icon,
                                    int defaultButtonIndex)
            : base(lookAndFeel, owner, text, caption, buttons, icon, defaultButtonIndex)
        {
            this.optionText = optionText;
            this.optionChecked = optionChecked;
        }

        /// <summary>
        /// Has a setter, so the checked state can be changed after construction.
        /// </summary>
        public bool OptionChecked
        {
            get { return optionChecked; }
            set { optionChecked = value; }
        }


        public string OptionText
        {
            get { return optionText; }
            set { optionText = value; }
        }
    }
}
