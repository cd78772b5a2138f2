/*
 * Shows a modal message box that also carries a checkbox, and hands the checkbox state back
 * through a ref parameter. Every public Show overload only fills in defaults and forwards to the
 * nine-argument Show. That overload beeps, then turns the WinForms button, icon and default-button
 * enums into an ordered result array, an Icon and a zero-based index. It passes these, with the
 * text, to OptionMessageBoxForm inside an OptionMessageBoxArgs. The checkbox value goes in through
 * that args object and is read back from it after the dialog closes, so the caller's variable
 * changes only when the dialog returns normally.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using DevExpress.LookAndFeel;

namespace DallaNex.Client.Controls.Editors {
    /// <summary>
    /// MessageBox with the option checkbox.
    /// </summary>
    public static class OptionMessageBox {

        /// <summary>
        /// Win32 sound call. The MessageBoxIcon enum values match the icon flags MessageBeep
        /// accepts, so the sound follows the chosen icon, and None passes 0.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool MessageBeep(int uType);

        /// <summary>
        /// Defaults used by the shorter overloads: the caption, a single OK button, no icon, and
        /// the first button as the default one.
        /// </summary>
        const string DefaultCaption = "";
        const IWin32Window DefaultOwner = null;
        const MessageBoxButtons DefaultButtons = MessageBoxButtons.OK;
        const MessageBoxIcon DefaultIcon = MessageBoxIcon.None;
        const MessageBoxDefaultButton DefaultDefButton = MessageBoxDefaultButton.Button1;


        /// <summary>
        /// Overloads without an owner or look-and-feel pass null for both. Each longer overload
        /// adds one more setting and keeps the defaults for the rest.
        /// </summary>
        public static DialogResult Show(string text, string optionText, ref bool optionChecked) {
            return Show(null, null, text, DefaultCaption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(string text, string caption, string optionText, ref bool optionChecked) {
            return Show(null, null, text, caption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons) {
            return Show(null, null, text, caption, optionText, ref optionChecked, buttons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return Show(null, null, text, caption, optionText, ref optionChecked, buttons, icon, DefaultDefButton);
        }

        public static DialogResult Show(string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return Show(null, null, text, caption, optionText, ref optionChecked, buttons, icon, defaultButton);
        }


        /// <summary>
        /// Owner overloads pass the owner window through as given, while the look-and-feel stays
        /// null.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string optionText, ref bool optionChecked) {
            return Show(null, owner, text, DefaultCaption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked) {
            return Show(null, owner, text, caption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons) {
            return Show(null, owner, text, caption, optionText, ref optionChecked, buttons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return Show(null, owner, text, caption, optionText, ref optionChecked, buttons, icon, DefaultDefButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return Show(null, owner, text, caption, optionText, ref optionChecked, buttons, icon, defaultButton);
        }


        /// <summary>
        /// Look-and-feel overloads pass the skin settings on with a null owner.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string optionText, ref bool optionChecked) {
            return Show(lookAndFeel as UserLookAndFeel, null, text, DefaultCaption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, string optionText, ref bool optionChecked) {
            return Show(lookAndFeel as UserLookAndFeel, null, text, caption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons) {
            return Show(lookAndFeel as UserLookAndFeel, null, text, caption, optionText, ref optionChecked, buttons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return Show(lookAndFeel as UserLookAndFeel, null, text, caption, optionText, ref optionChecked, buttons, icon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            return Show(lookAndFeel as UserLookAndFeel, null, text, caption, optionText, ref optionChecked, buttons, icon, defaultButton);
        }


        /// <summary>
        /// Overloads that take both a look-and-feel and an owner, mirroring the sets above.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string optionText, ref bool optionChecked) {
            return Show(lookAndFeel as UserLookAndFeel, owner, text, DefaultCaption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked) {
            return Show(lookAndFeel as UserLookAndFeel, owner, text, caption, optionText, ref optionChecked, DefaultButtons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons) {
            return Show(lookAndFeel as UserLookAndFeel, owner, text, caption, optionText, ref optionChecked, buttons, DefaultIcon, DefaultDefButton);
        }

        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return Show(lookAndFeel as UserLookAndFeel, owner, text, caption, optionText, ref optionChecked, buttons, icon, DefaultDefButton);
        }

        /// <summary>
        /// Core overload that all the others reach. Either lookAndFeel or owner may be null, since
        /// the shorter overloads pass null for them.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, string optionText, ref bool optionChecked, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            // The form is disposed when the using block ends, whether the dialog returns or one of
            // the conversions below throws.
            using(OptionMessageBoxForm optionMessageBox = new OptionMessageBoxForm()) {
                // The beep plays before the arguments are built. An undefined button, icon or
                // default-button value therefore throws after the sound but before any dialog is
                // shown, and optionChecked is left unchanged.
                // Mono has no user32 MessageBeep: the box then shows without the sound.
                try { MessageBeep((int)icon); } catch(Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException) { }
                // The caller's current checkbox value goes in as the initial state. For example,
                // YesNoCancel with Button2 becomes the results {Yes, No, Cancel} and index 1.
                OptionMessageBoxArgs args = new OptionMessageBoxArgs(lookAndFeel, owner, text, caption, optionText, optionChecked, MessageBoxButtonsToDialogResults(buttons), MessageBoxIconToIcon(icon), MessageBoxDefaultButtonToInt(defaultButton));
                DialogResult result = optionMessageBox.ShowMessageBoxDialog(args);
                // Reads the checkbox state back from the same args object that was handed to the
                // dialog and stores it in the caller's ref variable.
                optionChecked = args.OptionChecked;
                return result;
            }
        }


        /// <summary>
        /// Turns the buttons choice into the DialogResult of each of its buttons, in the order the
        /// enum name lists them; for example, RetryCancel gives {Retry, Cancel}.
        /// </summary>
        private static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons) {
            // Rejects numeric values outside the enum, such as (MessageBoxButtons)99, with
            // InvalidEnumArgumentException. Every defined value has a case below, so the default
            // branch only acts as a guard.
            if (!Enum.IsDefined(typeof(MessageBoxButtons), buttons)) {
                throw new System.ComponentModel.InvalidEnumArgumentException("buttons", (int)buttons,
                            typeof(DialogResult));
            }

            switch(buttons) {
                case MessageBoxButtons.OK:
                    return new DialogResult[]{DialogResult.OK};
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[]{DialogResult.OK, DialogResult.Cancel};
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[]{DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore};
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[]{DialogResult.Retry, DialogResult.Cancel};
                case MessageBoxButtons.YesNo:
                    return new DialogResult[]{DialogResult.Yes, DialogResult.No};
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[]{DialogResult.Yes, DialogResult.No, DialogResult.Cancel};
                default:
                    throw new ArgumentException("buttons");
            }
        }

        /// <summary>
        /// Maps Button1, Button2 and Button3 to the zero-based positions 0, 1 and 2. The enum's own
        /// numeric values are not consecutive, so they cannot be used directly as positions.
        /// </summary>
        private static int MessageBoxDefaultButtonToInt(MessageBoxDefaultButton defButton) {
            if (!Enum.IsDefined(typeof(MessageBoxDefaultButton), defButton)) {
                throw new System.ComponentModel.InvalidEnumArgumentException("defaultButton", (int)defButton,
                            typeof(DialogResult));
            }

            switch(defButton) {
                case MessageBoxDefaultButton.Button1:
                    return 0;
                case MessageBoxDefaultButton.Button2:
                    return 1;
                case MessageBoxDefaultButton.Button3:
                    return 2;
                default:
                    throw new ArgumentException("defaultButton");
            }
        }

        /// <summary>
        /// Picks the system icon to display. Aliases share numeric values with the cases here:
        /// Error and Stop land on Hand and get SystemIcons.Error, Warning lands on Exclamation, and
        /// Information lands on Asterisk. None yields null, so no image is passed.
        /// </summary>
        private static Icon MessageBoxIconToIcon(MessageBoxIcon icon) {
            if (!Enum.IsDefined(typeof(MessageBoxIcon), icon)) {
                throw new System.ComponentModel.InvalidEnumArgumentException("icon", (int)icon,
                            typeof(DialogResult));
            }

            switch(icon) {
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    throw new ArgumentException("icon");
            }
        }

    }
}
