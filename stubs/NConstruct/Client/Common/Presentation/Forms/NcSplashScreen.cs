// Stand-in for the NConstruct application framework (client): the wait splash shown while the
// program works. It runs on the UI thread: Start shows and paints a small top window, Stop
// closes it. Calls from another thread are passed to the UI thread. A dialog opened while it is
// shown stops it, so the dialog is not covered.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Shows at most one splash window at a time; Start while one is shown only changes its text,
    /// Stop without a splash does nothing.
    /// </summary>
    public static class NcSplashScreen
    {
        #region Private members

        /// <summary>
        /// Text of the splash when the caller gives none.
        /// </summary>
        private const string DefaultText = "Please wait...";

        private static Form _SplashForm;

        #endregion

        #region Public methods

        public static void Start()
        {
            Start(true);
        }

        /// <summary>
        /// Shows the wait splash; topMost keeps it above the other windows of the desktop.
        /// </summary>
        public static void Start(bool topMost)
        {
            Show(null, DefaultText, topMost);
        }

        /// <summary>
        /// Shows the wait splash with the given text.
        /// </summary>
        public static void Start(string message)
        {
            Show(null, String.IsNullOrEmpty(message) ? DefaultText : message, true);
        }

        /// <summary>
        /// Shows the application's own splash form (a Form with a parameterless constructor),
        /// as at start-up.
        /// </summary>
        public static void StartOnStartUp(Type splashScreenType)
        {
            Show(splashScreenType, null, true);
        }

        public static void Stop()
        {
            if (InvokeOnUiThread(Stop))
            {
                return;
            }

            Application.Idle -= OnApplicationIdle;
            Form splashForm = _SplashForm;
            _SplashForm = null;
            if (splashForm != null && !splashForm.IsDisposed)
            {
                splashForm.Close();
                splashForm.Dispose();
            }
        }

        #endregion

        #region Private methods

        private static void Show(Type splashScreenType, string message, bool topMost)
        {
            if (InvokeOnUiThread(() => Show(splashScreenType, message, topMost)))
            {
                return;
            }

            if (_SplashForm != null && !_SplashForm.IsDisposed)
            {
                if (message != null && _SplashForm.Tag is Label)
                {
                    ((Label)_SplashForm.Tag).Text = message;
                    _SplashForm.Refresh();
                }

                return;
            }

            _SplashForm = splashScreenType != null
                              ? (Form)Activator.CreateInstance(splashScreenType)
                              : CreateWaitForm(message);
            _SplashForm.TopMost = topMost;
            _SplashForm.ShowInTaskbar = false;
            _SplashForm.StartPosition = FormStartPosition.CenterScreen;
            _SplashForm.Show();
            _SplashForm.Refresh();
            Application.Idle += OnApplicationIdle;
        }

        /// <summary>
        /// Stops the splash once a modal dialog opened after it waits for the user.
        /// </summary>
        private static void OnApplicationIdle(object sender, EventArgs e)
        {
            if (Application.OpenForms.Cast<Form>().SkipWhile(form => form != _SplashForm).Any(form => form.Modal))
            {
                Stop();
            }
        }

        /// <summary>
        /// Builds the plain wait window: a bordered panel with one line of text. The label is
        /// kept in Tag so a later Start can change the text.
        /// </summary>
        private static Form CreateWaitForm(string message)
        {
            var form = new Form
                           {
                               FormBorderStyle = FormBorderStyle.FixedSingle,
                               ControlBox = false,
                               Text = String.Empty,
                               ClientSize = new Size(300, 70),
                               BackColor = Color.White
                           };
            var label = new Label
                            {
                                Dock = DockStyle.Fill,
                                TextAlign = ContentAlignment.MiddleCenter,
                                Font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold),
                                Text = message
                            };
            form.Controls.Add(label);
            form.Tag = label;
            return form;
        }

        /// <summary>
        /// Passes the call to the thread of the first open window when the caller is another
        /// thread; returns true if it did.
        /// </summary>
        private static bool InvokeOnUiThread(Action action)
        {
            Form mainForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (mainForm != null && mainForm.IsHandleCreated && mainForm.InvokeRequired)
            {
                mainForm.Invoke(action);
                return true;
            }

            return false;
        }

        #endregion
    }
}
