/*
 * Asks a yes/no question unless the user has turned it off for the given settings key; in that
 * case it returns yes without showing anything. When the user ticks the do-not-show option, the
 * key is saved remotely as false, so later calls skip the box.
 */
namespace DallaNex.Client.Controls.Editors
{
    using System.Windows.Forms;
    using Common;
    using NConstruct.Client.Common;
    using NConstruct.Server.Common.Core.Localization;
    using Server.Data.Enumerations;

    public static class SuperOptionMessageBox
    {
        public static bool ShowYesNoConfirmOptionMessage(IWin32Window owner, string message, DitEnums.UserSettingsKeys userSettingsKey)
        {
            IClientUserSettings sel = new ClientUserSettings();
            // Here true means the box is to be skipped, and the method answers yes at once.
            bool okToShowMessage = !sel.ShowOptionMessageBox(userSettingsKey);
            if (okToShowMessage) return true;

            DialogResult ret = OptionMessageBox.Show(owner, message, LocalizationManager.GetLocalizedText(NcResx.TitleQuestion), "Do not show this message again?", ref okToShowMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // The flag started false, so a true value here comes from the box; only then is the
            // setting saved.
            if (okToShowMessage)
            {
                DitRemote.GetInstance().SaveUserSetting(userSettingsKey, false.ToString());
            }

            // Only Yes counts as confirmation.
            return ret == DialogResult.Yes;
        }
    }
}
