/*
 * Drives the settings form, the settings wizard, the application's licence handlers and the about
 * box without showing any of them. Editor values are set in private fields through Field, and Call
 * runs the private handlers that buttons would trigger. Settings tests snapshot the keys they
 * touch with Stored and write them back with Restore in a finally block, so the shared database
 * ends each test as it began even when an assertion fails. AnswerRecorder collects the licence
 * answers as text and throws where a dialog or error box would open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Wizards;
using DallaNex.Client.StartApplication;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using NConstruct.Client.Common;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The settings form, the settings wizard and the licence handler through their save paths and
    /// event handlers, with the server underneath (never through their modal dialogs).
    /// </summary>
    [Collection("Database")]
    public class SettingsFormsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Turns the message box an unexpected exception would open into an exception, so a test
        /// fails instead of waiting for a click.
        /// </summary>
        private class FailingFactory : ANcFactory
        {
            public override void CreateInfoMessageBox(string message)
            {
                throw new InvalidOperationException(message);
            }

            /// <summary>
            /// The original exception is kept as the inner exception, so the failing test reports
            /// its cause.
            /// </summary>
            public override void CreateSuperMessageBox(string message, Exception exception)
            {
                throw new InvalidOperationException(message, exception);
            }
        }

        /// <summary>
        /// Records what the licence handler answers.
        /// </summary>
        private class AnswerRecorder : IActivationForm
        {
            /// <summary>
            /// These events are never raised here. The tests call the application's handlers
            /// directly instead.
            /// </summary>
            public event EventHandler RaiseCloseApplication;
            public event EventHandler RaiseManualActivation;
            public event EventHandler RaiseAutomaticActivation;
            public event EventHandler RaiseTrialManualActivation;
            public event EventHandler RaiseTrialAutomaticActivation;
            public event EventHandler RaiseDeactivate;
            public event EventHandler RaiseSetupActivationStatusLabel;
            /// <summary>
            /// Each answer appends one semicolon-ended entry, so the final string records the order
            /// of the answers as well as their values.
            /// </summary>
            public string Answers = "";
            public void SetupActivationStatusLabel(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid) { Answers += "status " + activationSuccessfull + ";"; }
            public void SaveSerialNumber(string serialNumber) { }
            public void AfterActivation(bool activationSuccessfull, bool serialNumberInvalid) { Answers += "activation " + activationSuccessfull + " " + serialNumberInvalid + ";"; }
            public void AfterTrialActivation(bool activationSuccessfull, int daysLeft, bool serialNumberInvalid) { Answers += "trial " + activationSuccessfull + ";"; }
            public void AfterDeactivation(bool deactivationSuccessfull) { Answers += "deactivation " + deactivationSuccessfull + ";"; }
            /// <summary>
            /// A modal dialog would block the test, so opening one throws.
            /// </summary>
            public DialogResult ShowDialog() { throw new InvalidOperationException(); }
            public void Dispose() { }
            public void ShowErrorMessageBox(string msg) { throw new InvalidOperationException(msg); }
        }

        /// <summary>
        /// Looks up a private instance field by name on the runtime type. A wrong name ends in
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// args become the private method's own parameters, so their count and types must match it.
        /// The lookup is by name alone, so an overloaded name throws AmbiguousMatchException.
        /// </summary>
        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Returns one value per key, in the same order, so the array lines up with keys for
        /// Restore.
        /// </summary>
        private string[] Stored(params DitEnums.UserSettingsKeys[] keys)
        {
            return Array.ConvertAll(keys, key => _Facade.UserSetting(key));
        }

        /// <summary>
        /// Writes values[i] back under keys[i], so values needs at least as many items as keys.
        /// </summary>
        private void Restore(DitEnums.UserSettingsKeys[] keys, string[] values)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                _Facade.SaveUserSetting(null, keys[i], values[i]);
            }
        }

        [Fact]
        public void SettingsFormSavesItsTabsAndShowsThemAgain()
        {
            // Constructed and discarded, so it can matter only through its construction.
            new FailingFactory();
            var keys = new[] { DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes, DitEnums.UserSettingsKeys.SpellCheckEnabled, DitEnums.UserSettingsKeys.BreakTaskAgrbColour, DitEnums.UserSettingsKeys.PermanentlyDeleteOldTasks };
            string[] before = Stored(keys);
            try
            {
                var form = new UserSettingsForm(new WorkingDayForm(), new[] { "Urban" });
                bool saved = false;
                form.RaiseUserSettingsSaved += (s, e) => saved = true;
                Field<DevExpress.XtraEditors.SpinEdit>(form, "_TaskDefaultDurationTimeInMinutesSpinEdit").EditValue = 55m;
                Field<DevExpress.XtraEditors.CheckEdit>(form, "_SpellCheckCheckEdit").Checked = true;
                Field<DevExpress.XtraEditors.ColorEdit>(form, "_DefaultBreakColorEdit").EditValue = Color.FromArgb(255, 10, 20, 30);
                // Choosing Delete in the archiving radio group is expected to be stored as True
                // under PermanentlyDeleteOldTasks.
                Field<DevExpress.XtraEditors.RadioGroup>(form, "_ArchivingOutputRadioGroup").EditValue = "Delete";
                Call(form, "OnConfirmClick", form, EventArgs.Empty);

                Assert.True(saved);
                // Booleans are stored as True or False text and the colour as its signed ARGB
                // integer. A second form built afterwards must load these values back into its
                // editors.
                Assert.Equal(new[] { "55", "True", Color.FromArgb(255, 10, 20, 30).ToArgb().ToString(), "True" }, Stored(keys));
                var again = new UserSettingsForm(new WorkingDayForm(), new[] { "Urban" });
                Assert.Equal(55m, Convert.ToDecimal(Field<DevExpress.XtraEditors.SpinEdit>(again, "_TaskDefaultDurationTimeInMinutesSpinEdit").EditValue));
                // Colours are compared through ToArgb because Color equality also compares whether
                // the colour is named, so equal ARGB values could still differ.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), ((Color)Field<DevExpress.XtraEditors.ColorEdit>(again, "_DefaultBreakColorEdit").EditValue).ToArgb());
                Assert.Equal("Delete", Field<DevExpress.XtraEditors.RadioGroup>(again, "_ArchivingOutputRadioGroup").EditValue);
            }
            finally
            {
                Restore(keys, before);
            }
        }

        [Fact]
        public void WizardFinishSavesTheSettingsAndCancelSavesNothing()
        {
            new FailingFactory();
            var keys = new[] { DitEnums.UserSettingsKeys.TaskDefaultDurationTimeInMinutes, DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes };
            string[] before = Stored(keys);
            try
            {
                var wizard = new UserSettingsWizard(null);
                Field<DevExpress.XtraEditors.SpinEdit>(wizard, "_TaskDefaultDurationTimeInMinutesSpinEdit").EditValue = 40m;
                // Cancel follows a change of the duration to 40, and nothing may be written.
                Call(wizard, "OnCancelClick", wizard, new CancelEventArgs());
                Assert.Equal(before, Stored(keys));

                wizard = new UserSettingsWizard(null);
                Field<DevExpress.XtraEditors.SpinEdit>(wizard, "_TaskDefaultDurationTimeInMinutesSpinEdit").EditValue = 40m;
                Field<DevExpress.XtraEditors.SpinEdit>(wizard, "_WorkingDayDefaultAvailableHoursSpinEdit").EditValue = 7m;
                Field<DevExpress.XtraEditors.SpinEdit>(wizard, "_WorkingDayDefaultAvailableMinutesSpinEdit").EditValue = 30m;
                // Finish stores the duration and the available time as total minutes: 7 hours and
                // 30 minutes give 7 * 60 + 30 = 450.
                Call(wizard, "OnFinishClick", wizard, new CancelEventArgs());

                Assert.Equal(new[] { "40", "450" }, Stored(keys));
                // A fresh wizard is expected to show the stored 450.
                Assert.Equal(450m, new UserSettingsWizard(null).DefaultAvailableMinutes);
            }
            finally
            {
                Restore(keys, before);
            }
        }

        [Fact]
        public void LicenceHandlerPassesOnTheServicesRefusals()
        {
            string serial = _Facade.UserSetting(DitEnums.UserSettingsKeys.SerialNumber);
            try
            {
                // This changes the stored serial number, so the value read above is written back
                // in finally.
                new ActivationForm().SaveSerialNumber("ABCD-EFGH-1234-5678-9ABC-DEF0");
                Assert.Equal("ABCD-EFGH-1234-5678-9ABC-DEF0", DitStaticInfo.GetSerialNumber());

                var application = new DallaNexApplication();
                var recorder = new AnswerRecorder();
                foreach (string handler in new[] { "OnSetupActivationStatusLabel", "OnActivation", "OnTrialActivation", "OnDeactivate" })
                {
                    // Each private handler gets the recorder as sender and answers through its
                    // IActivationForm methods, in this order.
                    Call(application, handler, recorder, EventArgs.Empty);
                }
                // Every answer reports failure: the status, the activation with the serial number
                // not flagged invalid, the trial and the deactivation.
                Assert.Equal("status False;activation False False;trial False;deactivation False;", recorder.Answers);
            }
            finally
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.SerialNumber, serial);
            }
        }

        [Fact]
        public void AboutBoxShowsTheProgramVersion()
        {
            // Constructed and discarded before the about box is built.
            new DitStaticInfo();
            using (var about = new AboutForm())
            {
                // The version label must end with a space and the version of the assembly that
                // defines DitStaticInfo.
                Assert.EndsWith(" " + typeof(DitStaticInfo).Assembly.GetName().Version, Field<DevExpress.XtraEditors.LabelControl>(about, "_VersionLabel").Text);
                Assert.NotEqual("0.0.0.0", DitStaticInfo.ApplicationVersion);
            }
        }
    }
}
