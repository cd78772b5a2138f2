/*
 * Contract for the activation window. The window raises an event for each user request, such as
 * manual, automatic or trial activation, deactivation or closing, and is told the outcome through
 * the After methods.
 */
using System;
using System.Windows.Forms;

namespace DallaNex.Client.Common {
    public interface IActivationForm {
        #region Events

        event EventHandler RaiseSetupActivationStatusLabel;

        event EventHandler RaiseCloseApplication;

        event EventHandler RaiseManualActivation;

        event EventHandler RaiseAutomaticActivation;

        event EventHandler RaiseTrialManualActivation;

        event EventHandler RaiseTrialAutomaticActivation;

        event EventHandler RaiseDeactivate;

        #endregion

        #region Methods

        DialogResult ShowDialog();

        void Dispose();

        void AfterActivation(bool activationSuccessfull, bool serialNumberInvalid);

        void AfterTrialActivation(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid);

        void AfterDeactivation(bool deactivationSuccessfull);

        /// <summary>
        /// Sets the status text from the activation result, the remaining trial days and whether
        /// the serial number was rejected.
        /// </summary>
        void SetupActivationStatusLabel(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid);
        #endregion
    }
}
