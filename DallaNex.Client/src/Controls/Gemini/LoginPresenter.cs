/*
 * Drives a login form against a Gemini server. The constructor hooks the form's RaiseLogin event,
 * and each raise runs Login through ExecuteSafe. Login validates both inputs, builds a
 * ServiceManager from the form's user name, password and URL, and confirms the account by calling
 * WhoAmI. Only if that succeeds does it set the success flag, write the credentials to Gemini.xml
 * and close the form. Callers read IsLoginSuccessful, ServiceManager and User afterwards.
 */
using System;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Presenters;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Common.Core.ValueObjects;
using CounterSoft.Gemini.WebServices;
using CounterSoft.Gemini.Commons.Rest;
using CounterSoft.Gemini.Commons.Entity;
using DallaNex.Client.Common;

namespace DallaNex.Client.Controls.Gemini
{
    public sealed class LoginPresenter : APresenter, ILoginPresenter
    {
        private readonly LoginForm _View;
        private bool _IsLoginSuccessful;
        private ServiceManager _ServiceManager;
        private UserEN _User;

        public LoginPresenter(LoginForm view)
        {
            _View = view;
            // The flag starts false, so closing the form without a successful login reports
            // failure.
            SubscribeToWindowsDesktopViewEvents();
            _IsLoginSuccessful = false;
        }

        public void SubscribeToWindowsDesktopViewEvents()
        {
            _View.RaiseLogin += LoginEventReceived;
        }

        private void LoginEventReceived(object sender, EventArgs e)
        {
            ExecuteSafe(Login);
        }

        private void Login()
        {
            // Either failed check stops the attempt without contacting the server or changing any
            // state.
            if (!_View.ValidateUsernameTextEdit()) return;
            if (!_View.ValidatePasswordTextEdit()) return;

            Triplet<string, string, string> dto = _View.GetLoginDTO();

            string userName = dto.First;
            string password = dto.Second;
            string url = dto.Third;

            try
            {
                // _ServiceManager is assigned before WhoAmI runs, so if WhoAmI throws, the
                // property still holds this instance while IsLoginSuccessful stays false.
                _ServiceManager = new ServiceManager(url, userName, password, "", false);
                _User = _ServiceManager.UsersService.WhoAmI();
            }
            catch (GeminiRestException ex)
            {
                Console.WriteLine(ex);
                // Only a GeminiRestException is turned into a localized client error here. Any
                // other exception passes on to ExecuteSafe unchanged.
                throw new ClientApplicationException(LocalizationManager.GetLocalizedText("LoginGeminiRestException"));
            }

            // Reached only when WhoAmI returned, so the flag, the saved file and the form closing
            // all follow a confirmed login.
            _IsLoginSuccessful = true;

            SaveToXml(userName, password, url);

            _View.Close();
        }

        private static void SaveToXml(string userName, string password, string url)
        {
            string ditworkingFolder = DitStaticInfo.GetDitWorkingFolder();
            // Joins the folder and file name with a literal backslash, so a folder path that
            // already ends in one yields a doubled separator.
            string filePath = ditworkingFolder + @"\Gemini.xml";

            var credentials = new GeminiCredentials { UserName = userName, Password = password, GeminiURL = url };
            credentials.SaveToXml(filePath);
        }

        public bool IsLoginSuccessful
        {
            get { return _IsLoginSuccessful; }
        }

        public ServiceManager ServiceManager
        {
            get { return _ServiceManager; }
        }

        public UserEN User
        {
            get { return _User; }
        }
    }
}
