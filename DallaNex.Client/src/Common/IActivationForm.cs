/*
 * Declares how the license dialog talks to the code that drives it. The view raises events for
 * user actions and for its own loading. The driver answers through the After methods and
 * SetupActivationStatusLabel, which update the status text and close the view on success.
 */
using System;
using System.Windows.Forms;

namespace DallaNex.Client.Common
{
    public interface IActivationForm
    {
        /// <summary>
        /// Raised when form is closing, just before a Dispose is called
        /// </summary>
        event EventHandler RaiseCloseApplication;

        /// <summary>
        /// Raised when manual activation button is clicked
        /// </summary>
        event EventHandler RaiseManualActivation;

        /// <summary>
        /// Raised when automatic activation button is clicked
        /// </summary>
        event EventHandler RaiseAutomaticActivation;

        /// <summary>
        /// Raised when manual trial activation button is clicked
        /// </summary>
        event EventHandler RaiseTrialManualActivation;

        /// <summary>
        /// Raised when automatic trial activation button is clicked
        /// </summary>
        event EventHandler RaiseTrialAutomaticActivation;

        /// <summary>
        /// Raised when deactivation button button is clicked
        /// </summary>
        event EventHandler RaiseDeactivate;

        /// <summary>
        /// Raised by the view when it loads, asking for its status text.
        /// </summary>
        event EventHandler RaiseSetupActivationStatusLabel;

        void SetupActivationStatusLabel(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid);

        void SaveSerialNumber(string serialNumber);

        void AfterActivation(bool activationSuccessfull, bool serialNumberInvalid);

        /// <summary>
        /// daysLeft only affects the status text for a trial serial that activated successfully.
        /// </summary>
        void AfterTrialActivation(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid);

        void AfterDeactivation(bool deactivationSuccessfull);

        /// <summary>
        /// Lets the driver show the dialog modally without depending on the concrete form class.
        /// </summary>
        DialogResult ShowDialog();

        void Dispose();

        void ShowErrorMessageBox(string msg);
    }
}
