/*
 * Drives the licence dialog for the main window. OpenActivationForm shows ActivationForm modally
 * and answers its seven events by asking the licence service about the serial number the form has
 * stored: activation and trial activation go through AfterActivation and AfterTrialActivation,
 * deactivation through AfterDeactivation, and the status shown on load through
 * SetupActivationStatusLabel. The service's answer is passed on as it is.
 */
using System;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using LicenceService;

namespace DallaNex.Client.StartApplication
{
    public class DallaNexApplication : IActivationFormHandler
    {
        #region Private members

        private readonly ActivationService _ActivationService = new ActivationService();

        #endregion

        #region IActivationFormHandler

        /// <summary>
        /// Shows the licence dialog until the user closes it; the form is disposed afterwards.
        /// </summary>
        public void OpenActivationForm()
        {
            IActivationForm activationForm = new ActivationForm();
            activationForm.RaiseSetupActivationStatusLabel += OnSetupActivationStatusLabel;
            activationForm.RaiseAutomaticActivation += OnActivation;
            activationForm.RaiseManualActivation += OnActivation;
            activationForm.RaiseTrialAutomaticActivation += OnTrialActivation;
            activationForm.RaiseTrialManualActivation += OnTrialActivation;
            activationForm.RaiseDeactivate += OnDeactivate;
            activationForm.RaiseCloseApplication += OnCloseApplication;
            activationForm.ShowDialog();
            activationForm.Dispose();
        }

        #endregion

        #region Event handlers

        private void OnSetupActivationStatusLabel(object sender, EventArgs e)
        {
            ActivationAnswer answer = _ActivationService.GetStatus(DitStaticInfo.GetSerialNumber());
            ((IActivationForm)sender).SetupActivationStatusLabel(answer.Granted, answer.DaysLeft, answer.SerialNumberInvalid);
        }

        /// <summary>
        /// The form has stored the typed serial number before raising the event.
        /// </summary>
        private void OnActivation(object sender, EventArgs e)
        {
            ActivationAnswer answer = _ActivationService.Activate(DitStaticInfo.GetSerialNumber());
            ((IActivationForm)sender).AfterActivation(answer.Granted, answer.SerialNumberInvalid);
        }

        private void OnTrialActivation(object sender, EventArgs e)
        {
            ActivationAnswer answer = _ActivationService.ActivateTrial(DitStaticInfo.GetSerialNumber());
            ((IActivationForm)sender).AfterTrialActivation(answer.Granted, answer.DaysLeft, answer.SerialNumberInvalid);
        }

        private void OnDeactivate(object sender, EventArgs e)
        {
            ActivationAnswer answer = _ActivationService.Deactivate(DitStaticInfo.GetSerialNumber());
            ((IActivationForm)sender).AfterDeactivation(answer.Granted);
        }

        /// <summary>
        /// Raised on every close of the form, which is disposed after ShowDialog returns. The
        /// program goes on as it was: the licence state gates nothing here.
        /// </summary>
        private void OnCloseApplication(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
