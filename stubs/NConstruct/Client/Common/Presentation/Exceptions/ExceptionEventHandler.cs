// Stand-in for the NConstruct application framework (client): runs an event handler or an action
// and turns any exception into a message for the user, stopping the wait splash first.
using System;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.SystemData.Exceptions;

namespace NConstruct.Client.Common.Presentation.Exceptions
{
    /// <summary>
    /// Runs user actions so that no exception leaves a UI event: client errors and permission
    /// errors are shown as plain information, a wrapped business error as its localized key, and
    /// any other error in the detailed message box. Not sealed, so an application can add its own
    /// overloads.
    /// </summary>
    public class ExceptionEventHandler
    {
        #region Run

        /// <summary>
        /// Calls the handler with the given sender and arguments; a null handler does nothing.
        /// </summary>
        public static void Run(EventHandler eventHandler, object sender, EventArgs e)
        {
            Run(() =>
                {
                    if (eventHandler != null)
                    {
                        eventHandler(sender, e);
                    }
                });
        }

        /// <summary>
        /// Calls the action; a null action does nothing. The splash is stopped on every path.
        /// </summary>
        public static void Run(Action action)
        {
            try
            {
                if (action != null)
                {
                    action();
                }
            }
            catch (Exception ex)
            {
                NcSplashScreen.Stop();
                ShowException(ex);
            }
            finally
            {
                NcSplashScreen.Stop();
            }
        }

        #endregion

        #region RunWithSplash

        /// <summary>
        /// Shows the wait splash, then runs the handler as Run does.
        /// </summary>
        public static void RunWithSplash(EventHandler eventHandler, object sender, EventArgs e)
        {
            NcSplashScreen.Start();
            Run(eventHandler, sender, e);
        }

        public static void RunWithSplash(Action action)
        {
            NcSplashScreen.Start();
            Run(action);
        }

        /// <summary>
        /// Shows the wait splash with the given text, then runs the action as Run does.
        /// </summary>
        public static void RunWithSplash(string message, Action action)
        {
            NcSplashScreen.Start(message);
            Run(action);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Picks the message box for the exception, looking through wrapping exceptions for the
        /// first one the user can be told about.
        /// </summary>
        private static void ShowException(Exception exception)
        {
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                if (current is ClientApplicationException)
                {
                    ANcFactory.Instance().CreateInfoMessageBox(current.Message);
                    return;
                }

                if (current is PermissionException)
                {
                    ANcFactory.Instance().CreateInfoMessageBox(
                        LocalizationManager.GetLocalizedText(current.GetType().Name) + " " + current.Message);
                    return;
                }

                if (current is BusinessException)
                {
                    string message = LocalizationManager.GetLocalizedText(((BusinessException)current).Key);
                    ANcFactory.Instance().CreateInfoMessageBox(String.IsNullOrEmpty(message) ? current.Message : message);
                    return;
                }
            }

            ANcFactory.Instance().CreateSuperMessageBox(exception.Message, exception);
        }

        #endregion
    }
}
