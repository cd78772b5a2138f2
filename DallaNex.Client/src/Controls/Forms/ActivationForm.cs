/*
 * Shows the license dialog as a passive view. Button clicks become events that an outside handler
 * subscribes to through IActivationForm, and that handler reports back by calling AfterActivation,
 * AfterTrialActivation, AfterDeactivation or SetupActivationStatusLabel. Whether the trial or the
 * commercial event is raised depends on DitStaticInfo.IsTrial applied to the serial number in the
 * text box, which is saved as a user setting first. The status text is a trial or commercial
 * prefix followed by a localized result fragment. A successful activation or deactivation closes
 * the form, and every close raises RaiseCloseApplication.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Extensions;
using DallaNex.Server.Data.Enumerations;
using log4net;
using NConstruct.Client.Common;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
    public partial class ActivationForm :  XtraForm, IActivationForm
    {
        /// <summary>
        /// Logger used only by the Buy button's error path, to record stack traces.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof (ActivationForm));

        /// <summary>
        /// Localize must follow InitializeComponent because it writes into the controls that call
        /// creates; the stored serial then overwrites the designer's placeholder text in the serial
        /// box.
        /// </summary>
        public ActivationForm()
        {
            InitializeComponent();
            Localize();
            _SerialNumberTextEdit.Text = DitStaticInfo.GetSerialNumber();
        }

        /// <summary>
        /// Form-specific resource table named after the class; as a field initializer it is ready
        /// before the constructor body calls Localize.
        /// </summary>
        private readonly System.Resources.ResourceManager _ResourceManager = LocalizationManager.InitResourceManager(typeof (ActivationForm).Name);

        /// <summary>
        /// Runs after the constructor has put the stored serial in the text box, which
        /// SetupActivationStatusLabel reads to choose trial or commercial wording.
        /// </summary>
        private void OnActivationFormLoad(object sender, EventArgs e)
        {
            InitActivationStatusLabel();
        }

        private void Localize()
        {
            // The window title comes from this form's own resources, while the Close caption comes
            // from the shared common texts.
            Text = LocalizeFromForm("Text");
            _CancelButton.Text = Localize("Close");
            _ResourceManager.ApplyLocalizationTo(_TitleLabel);
            _ResourceManager.ApplyLocalizationTo(_Instructions1Label);
            _ResourceManager.ApplyLocalizationTo(_Instructions2Label);
            _ResourceManager.ApplyLocalizationTo(_Instructions3Label);
            _ResourceManager.ApplyLocalizationTo(_Instructions4Label);
            _ResourceManager.ApplyLocalizationTo(_InstructionsGroupControl);
            _ResourceManager.ApplyLocalizationTo(_BuyButton);
            _ResourceManager.ApplyLocalizationTo(_SerialNumberLabel);
            _ResourceManager.ApplyLocalizationTo(_ManualActivateButton);
            _ResourceManager.ApplyLocalizationTo(_ActivationStatusLabel);
            _ResourceManager.ApplyLocalizationTo(LicenseStatusLabel);
            _ResourceManager.ApplyLocalizationTo(_ActivateButton);
            _ResourceManager.ApplyLocalizationTo(_DeactivateButton);
            _ResourceManager.ApplyLocalizationTo(_LicenseGroupControl);
        }

        protected string LocalizeFromForm(string key)
        {
            return _ResourceManager.GetString(key);
        }

        /// <summary>
        /// Reads from the shared text table rather than from the form-specific one used by
        /// LocalizeFromForm.
        /// </summary>
        protected string Localize(string key)
        {
            return LocalizationManager.GetCommonLocalizedText(key);
        }

        /// <summary>
        /// Raised when form is closing, just before a Dispose is called
        /// </summary>
        public event EventHandler RaiseCloseApplication;

        /// <summary>
        /// Raised when manual activation button is clicked
        /// </summary>
        public event EventHandler RaiseManualActivation;

        /// <summary>
        /// Raised when automatic activation button is clicked
        /// </summary>
        public event EventHandler RaiseAutomaticActivation;

        /// <summary>
        /// Raised when manual trial activation button is clicked
        /// </summary>
        public event EventHandler RaiseTrialManualActivation;

        /// <summary>
        /// Raised when automatic trial activation button is clicked
        /// </summary>
        public event EventHandler RaiseTrialAutomaticActivation;

        /// <summary>
        /// Raised when deactivation button button is clicked
        /// </summary>
        public event EventHandler RaiseDeactivate;

        /// <summary>
        /// Raised from Load so that a subscriber can work out the current status and call
        /// SetupActivationStatusLabel.
        /// </summary>
        public event EventHandler RaiseSetupActivationStatusLabel;

        private void InitActivationStatusLabel()
        {
            // With no handler attached nothing happens, and the label keeps its localized default
            // text.
            if (RaiseSetupActivationStatusLabel != null)
                RaiseSetupActivationStatusLabel(this, null);
        }

        /// <summary>
        /// An invalid serial overrides everything else. Otherwise the prefix is chosen by the text
        /// box content and a result fragment is appended. For a successful trial with daysLeft 12,
        /// the DaysLeftTrialLicense format receives 12. With daysLeft 0 or less, TrialExpired is
        /// appended instead. The commercial branch never reads daysLeft.
        /// </summary>
        public void SetupActivationStatusLabel(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid)
        {
            string statusText;
            bool isTrial = DitStaticInfo.IsTrial(_SerialNumberTextEdit.Text);
            if (serialNumberInvalid)
            {
                statusText = LocalizationManager.GetLocalizedText("SerialNumberInvalid");
            }
            else
            {
                if (isTrial)
                {
                    statusText = LocalizationManager.GetLocalizedText("UsingTrialLicense");
                    if (activationSuccessfull)
                    {
                        if (daysLeft > 0)
                        {
                            statusText += string.Format(LocalizationManager.GetLocalizedText("DaysLeftTrialLicense"),
                                                        daysLeft);
                        }
                        else
                        {
                            statusText += LocalizationManager.GetLocalizedText("TrialExpired");
                        }
                    }
                    else
                    {
                        statusText += LocalizationManager.GetLocalizedText("ActivationNotSuccessful");
                    }
                }
                else
                {
                    statusText = LocalizationManager.GetLocalizedText("UsingCommercialLicense");
                    if (activationSuccessfull)
                    {
                        statusText += LocalizationManager.GetLocalizedText("ProductActivated");
                    }
                    else
                    {
                        statusText += LocalizationManager.GetLocalizedText("ActivationNotSuccessful");
                    }
                }
            }


            _ActivationStatusLabel.Text = statusText;
        }

        public void SaveSerialNumber(string serialNumber)
        {
            DitRemote.GetInstance().SaveUserSetting(DitEnums.UserSettingsKeys.SerialNumber, serialNumber);
        }

        /// <summary>
        /// The typed serial is stored through DitRemote before any event is raised, so it is saved
        /// even when activation later fails. IsTrial then picks the trial or the commercial event
        /// pair.
        /// </summary>
        private void TryToActivate(bool manualActivation)
        {
            string serialNumber = _SerialNumberTextEdit.Text;
            SaveSerialNumber(serialNumber);
            if (DitStaticInfo.IsTrial(serialNumber))
            {
                ProcessTrialVersion(manualActivation);
            }
            else
            {
                ProcessFullVersion(manualActivation);
            }
        }

        /// <summary>
        /// Raises the commercial event that matches the clicked button, when a handler is attached.
        /// </summary>
        private void ProcessFullVersion(bool manualActivation)
        {
            if (manualActivation)
            {
                if (RaiseManualActivation != null) RaiseManualActivation(this, null);
            }
            else
            {
                if (RaiseAutomaticActivation != null) RaiseAutomaticActivation(this, null);
            }
        }

        /// <summary>
        /// Passes -1 for daysLeft because the commercial status text does not use it. The label is
        /// updated before the modal message appears.
        /// </summary>
        public void AfterActivation(bool activationSuccessfull, bool serialNumberInvalid)
        {
            SetupActivationStatusLabel(activationSuccessfull, -1, serialNumberInvalid);
            ShowMessageAfterActivation(activationSuccessfull);
        }

        /// <summary>
        /// Trial counterpart of ProcessFullVersion.
        /// </summary>
        private void ProcessTrialVersion(bool manualActivation)
        {
            if (manualActivation)
            {
                if (RaiseTrialManualActivation != null) RaiseTrialManualActivation(this, null);
            }
            else
            {
                if (RaiseTrialAutomaticActivation != null) RaiseTrialAutomaticActivation(this, null);
            }
        }

        /// <summary>
        /// daysLeft feeds the days-left or expired fragment of the trial status text.
        /// </summary>
        public void AfterTrialActivation(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid)
        {
            SetupActivationStatusLabel(activationSuccessfull, daysLeft, serialNumberInvalid);
            ShowMessageAfterActivation(activationSuccessfull);
        }

        /// <summary>
        /// On success the modal message is shown first, then the form closes, which raises
        /// RaiseCloseApplication through FormClosing. On failure the form stays open so the user
        /// can retry.
        /// </summary>
        private void ShowMessageAfterActivation(bool activationSuccessfull)
        {
            if (activationSuccessfull)
            {
                MessageBox.Show(LocalizationManager.GetLocalizedText("ProductActivationSuccessfulWelcome"),
                                LocalizationManager.GetLocalizedText("Information"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show(LocalizationManager.GetLocalizedText("ProductActivationNotSuccessful"),
                                LocalizationManager.GetLocalizedText("Information"), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnHyperLinkEdit1OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Prefixing the address makes the link open as a mail message rather than as a file or
            // web address.
            e.EditValue = "mailto:" + e.EditValue;
        }

        private void OnActivateButtonClick(object sender, EventArgs e)
        {
            TryToActivate(false);
        }

        private void OnManualActivateButtonClick(object sender, EventArgs e)
        {
            TryToActivate(true);
        }

        private void OnDeactivateButtonClick(object sender, EventArgs e)
        {
            // Only raises the event; the outcome arrives later through AfterDeactivation.
            if (RaiseDeactivate != null) RaiseDeactivate(this, null);
        }

        /// <summary>
        /// A failed deactivation leaves the form and its label unchanged, with no message. Success
        /// sets the label and then closes the form.
        /// </summary>
        public void AfterDeactivation(bool deactivationSuccessfull)
        {
            if (deactivationSuccessfull)
            {
                _ActivationStatusLabel.Text = LocalizationManager.GetLocalizedText("ProductDeactivated");
                Close();
            }
        }

        private void OnActivationFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the Close button and the automatic closes after a
            // successful activation or deactivation.
            if (RaiseCloseApplication != null) RaiseCloseApplication(this, null);
        }

        /// <summary>
        /// Uses the localized Error caption and the error icon.
        /// </summary>
        public void ShowErrorMessageBox(string msg)
        {
            MessageBox.Show(msg,
                            LocalizationManager.GetLocalizedText("Error"), MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        private void OnBuyButtonClick(object sender, EventArgs e)
        {
            // Opens the store address with its default system handler. Any failure is shown to the
            // user and its stack trace is logged.
            try
            {
                Process.Start("https://store2.esellerate.net/store/checkout/CustomLayout.aspx?s=STORE_ID_PLACEHOLDER&pc=&page=OnePageCatalog.htm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Localize("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _Log.Error(ex.StackTrace);
            }
        }
    }
}
