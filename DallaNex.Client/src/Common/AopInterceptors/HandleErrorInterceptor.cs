/*
 * Runs an intercepted method and turns any exception it throws into a message for the user.
 * InterceptMethod routes the exception by type to a handler. Every handler first closes the splash
 * screen, then shows either an info box with the message or a detailed error box. The exception is
 * not rethrown, so the call returns to its caller as if it had completed.
 */
#region

using System;
using System.Reflection;
using System.Windows.Forms;
using Castle.DynamicProxy;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.Exceptions;
using NConstruct.Server.Common.Core.Localization;
using NConstruct.Server.Data.SystemData.Exceptions;
using Snap;

#endregion

namespace DallaNex.Client.Common.AopInterceptors
{
    public class HandleErrorInterceptor : MethodInterceptor
    {
        public override void InterceptMethod(IInvocation invocation, MethodBase method, Attribute attribute)
        {
            try
            {
                invocation.Proceed();
            }
            catch (PermissionException ex)
            {
                HandleBasicPermissionException(ex);
            }
            catch (ClientApplicationException ex)
            {
                HandleBasicClientApplicationException(ex);
            }
            catch (ServerApplicationException ex)
            {
                HandleBasicServerApplicationException(ex);
            }
            catch (Exception ex)
            {
                HandleBasicException(ex);
            }
        }

        protected static void HandleBasicException(Exception ex)
        {
            NcSplashScreen.Stop();
            // A BusinessException that arrives wrapped is shown by its localized key, falling back
            // to its own message when the key has no text.
            if (ex.InnerException is BusinessException)
            {
                var msg = LocalizationManager.GetLocalizedText(((BusinessException) ex.InnerException).Key);
                if (string.IsNullOrEmpty(msg)) msg = ex.InnerException.Message;
                MessageBox.Show(msg);
            }
            else
                ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
        }

        protected static void HandleBasicServerApplicationException(ServerApplicationException ex)
        {
            NcSplashScreen.Stop();
            ANcFactory.Instance().CreateInfoMessageBox(ex.Message);
        }

        protected static void HandleBasicClientApplicationException(ClientApplicationException ex)
        {
            NcSplashScreen.Stop();
            ANcFactory.Instance().CreateInfoMessageBox(ex.Message);
        }

        protected static void HandleBasicPermissionException(PermissionException ex)
        {
            NcSplashScreen.Stop();

            // Localized text is looked up by the exception type name, e.g. "PermissionException",
            // and prefixed to the message.
            var msg = LocalizationManager.GetLocalizedText(ex.GetType().Name) + ex.Message;

            ANcFactory.Instance().CreateInfoMessageBox(msg);
        }
    }
}
