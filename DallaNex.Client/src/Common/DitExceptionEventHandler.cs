/*
 * Runs the delegates raised by the recurrence dialog while a splash screen is shown, and turns any
 * failure into a message for the user. The RunWithSplash overloads start the splash and hand off
 * to the matching Run, which invokes the delegate if it is not null. Each catch stops the splash
 * before showing its dialog, so the message is not hidden behind it. The finally block stops it
 * again on the success path. The two overload pairs differ only in the delegate type and its last
 * argument.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DallaNex.Client.Controls.Forms;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.SystemData.Exceptions;

namespace DallaNex.Client.Common
{
    public class DitExceptionEventHandler : ExceptionEventHandler
    {
        public static void RunWithSplash(ActionRecurrenceForm.RaiseConfirm raiseConfirm, RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            NcSplashScreen.Start(true);
            Run(raiseConfirm, recurrenceInfo, description, duration);
        }

        /// <summary>
        /// This can also be called without a splash; it still calls Stop. A null delegate does
        /// nothing. The catch order matters: client errors show their plain message, server errors
        /// open the detailed box with the exception, and anything else is checked for a wrapped
        /// BusinessException.
        /// </summary>
        public static void Run(ActionRecurrenceForm.RaiseConfirm eventHandler, RecurrenceInfo recurrenceInfo, string description, int duration)
        {
            try
            {
                if (eventHandler != null)
                {

                    eventHandler(recurrenceInfo, description, duration);


                }
            }
            catch (ClientApplicationException cae)
            {
                NcSplashScreen.Stop();
                MessageBox.Show(cae.Message);
            }
            catch (ServerApplicationException sae)
            {
                NcSplashScreen.Stop();
                ANcFactory.Instance().CreateSuperMessageBox(sae.Message, sae);
            }
            catch (Exception ex)
            {
                NcSplashScreen.Stop();
                if (ex.InnerException is BusinessException)
                {
                    // The business exception's key is looked up as localized text. When that gives
                    // null or empty, the inner exception's own message is shown instead.
                    string message = LocalizationManager.GetLocalizedText(((BusinessException)ex.InnerException).Key);
                    if (String.IsNullOrEmpty(message))
                    {
                        message = ex.InnerException.Message;
                    }
                    MessageBox.Show(message);
                }
                else
                {
                    // Exceptions without a business cause go to the detailed box with their outer
                    // message.
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                }
            }
            finally
            {
                NcSplashScreen.Stop();
            }
        }



        public static void RunWithSplash(ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate raiseConfirm, RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture)
        {
            NcSplashScreen.Start(true);
            Run(raiseConfirm, recurrenceInfo, description, deleteTasksInTheFuture);
        }

        /// <summary>
        /// Failures are handled exactly as in the duration overload, and deleteTasksInTheFuture is
        /// passed to the delegate unchanged.
        /// </summary>
        public static void Run(ActionRecurrenceForm.RaiseRemoveRecurrenceDelegate eventHandler, RecurrenceInfo recurrenceInfo, string description, bool deleteTasksInTheFuture)
        {
            try
            {
                if (eventHandler != null)
                {

                    eventHandler(recurrenceInfo, description, deleteTasksInTheFuture);


                }
            }
            catch (ClientApplicationException cae)
            {
                NcSplashScreen.Stop();
                MessageBox.Show(cae.Message);
            }
            catch (ServerApplicationException sae)
            {
                NcSplashScreen.Stop();
                ANcFactory.Instance().CreateSuperMessageBox(sae.Message, sae);
            }
            catch (Exception ex)
            {
                NcSplashScreen.Stop();
                if (ex.InnerException is BusinessException)
                {
                    string message = LocalizationManager.GetLocalizedText(((BusinessException)ex.InnerException).Key);
                    if (String.IsNullOrEmpty(message))
                    {
                        message = ex.InnerException.Message;
                    }
                    MessageBox.Show(message);
                }
                else
                {
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                }
            }
            finally
            {
                NcSplashScreen.Stop();
            }
        }

       
    }
}
