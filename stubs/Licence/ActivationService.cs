// Stand-in for the outside licence (activation) service behind the program's licence dialog. The
// real service is a server of the program's vendor that cannot be reached from here, so this
// stand-in grants nothing: every activation, trial activation and deactivation is refused and every
// status is "not activated", whatever the serial number, the machine or the date. It only checks
// the form of the serial number (six groups of four letters or digits), as a service would before
// looking the number up. No key is made or accepted.
using System;
using System.Text.RegularExpressions;

namespace LicenceService
{
    /// <summary>
    /// The service's answer to one request.
    /// </summary>
    public class ActivationAnswer
    {
        public ActivationAnswer(bool granted, bool serialNumberInvalid, int daysLeft)
        {
            Granted = granted;
            SerialNumberInvalid = serialNumberInvalid;
            DaysLeft = daysLeft;
        }

        /// <summary>
        /// True when the request was granted; never true from this stand-in.
        /// </summary>
        public bool Granted { get; private set; }

        /// <summary>
        /// True when the serial number is not of the form XXXX-XXXX-XXXX-XXXX-XXXX-XXXX.
        /// </summary>
        public bool SerialNumberInvalid { get; private set; }

        /// <summary>
        /// Days left of a trial licence; 0 from this stand-in.
        /// </summary>
        public int DaysLeft { get; private set; }
    }

    /// <summary>
    /// Requests to the licence service for one serial number.
    /// </summary>
    public class ActivationService
    {
        #region Private members

        private static readonly Regex _SerialNumberForm = new Regex("^[A-Z0-9]{4}(-[A-Z0-9]{4}){5}$");

        #endregion

        #region Public methods

        /// <summary>
        /// Asks to activate a commercial licence; refused.
        /// </summary>
        public ActivationAnswer Activate(string serialNumber)
        {
            return Refuse(serialNumber);
        }

        /// <summary>
        /// Asks to activate a trial licence; refused, with no days left.
        /// </summary>
        public ActivationAnswer ActivateTrial(string serialNumber)
        {
            return Refuse(serialNumber);
        }

        /// <summary>
        /// Asks to release the licence of this machine; refused, since none was granted.
        /// </summary>
        public ActivationAnswer Deactivate(string serialNumber)
        {
            return Refuse(serialNumber);
        }

        /// <summary>
        /// The licence state of the serial number on this machine: not activated.
        /// </summary>
        public ActivationAnswer GetStatus(string serialNumber)
        {
            return Refuse(serialNumber);
        }

        #endregion

        #region Private methods

        private static ActivationAnswer Refuse(string serialNumber)
        {
            bool invalid = serialNumber == null || !_SerialNumberForm.IsMatch(serialNumber.Trim().ToUpperInvariant());
            return new ActivationAnswer(false, invalid, 0);
        }

        #endregion
    }
}
