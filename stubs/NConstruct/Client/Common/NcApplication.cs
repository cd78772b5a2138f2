// Stand-in for the NConstruct application framework (client): the application-wide state the
// program reads: its language, components provider, the logged user's window settings and the
// exit request.
using System.Configuration;
using System.Globalization;
using NConstruct.Client.Common.Core.Generators;

namespace NConstruct.Client.Common
{
    /// <summary>
    /// State of the running application; the start-up code sets what differs from the defaults.
    /// </summary>
    public static class NcApplication
    {
        #region Private members

        private static string _TwoLetterISOLanguageName;
        private static bool? _AddToGeminiAddInAvailable;
        private static readonly NcUserSettings _LoggedUserSettings = new NcUserSettings();

        #endregion

        #region Properties

        /// <summary>
        /// Language of the user interface, e.g. "en"; the current UI culture's until set ("en" for
        /// the invariant culture, whose "iv" names no culture).
        /// </summary>
        public static string GetTwoLetterISOLanguageName
        {
            get { return _TwoLetterISOLanguageName ?? (CultureInfo.CurrentUICulture.Equals(CultureInfo.InvariantCulture) ? "en" : CultureInfo.CurrentUICulture.TwoLetterISOLanguageName); }
            set { _TwoLetterISOLanguageName = value; }
        }

        /// <summary>
        /// True when the Gemini add-in can be used: until set, when the configuration names a
        /// Gemini server (appSettings GeminiURL).
        /// </summary>
        public static bool AddToGeminiAddInAvailable
        {
            get { return _AddToGeminiAddInAvailable ?? !string.IsNullOrEmpty(ConfigurationManager.AppSettings["GeminiURL"]); }
            set { _AddToGeminiAddInAvailable = value; }
        }

        /// <summary>
        /// Set when the application has been asked to end; the start-up code ends it.
        /// </summary>
        public static bool ApplicationShouldExit { get; set; }

        /// <summary>
        /// The application's actions (menu groups and module entries), set at start-up.
        /// </summary>
        public static AActionsManager ActionsManager { get; set; }

        public static NcUserSettings LoggedUserSettings
        {
            get { return _LoggedUserSettings; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Name of the control library the application's windows are built with.
        /// </summary>
        public static string ComponentsProvider()
        {
            return "DevExpress";
        }

        #endregion
    }

    /// <summary>
    /// Window settings of the logged user.
    /// </summary>
    public class NcUserSettings
    {
        public NcUserSettings()
        {
            ShowDialogGenericEntityForms = true;
        }

        /// <summary>
        /// Keeps generic entity forms above other windows.
        /// </summary>
        public bool TopMostGenericEntityForms { get; set; }

        /// <summary>
        /// Opens generic entity forms as modal dialogs.
        /// </summary>
        public bool ShowDialogGenericEntityForms { get; set; }
    }
}
