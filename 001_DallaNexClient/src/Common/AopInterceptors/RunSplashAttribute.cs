/*
 * Marker attribute that Snap binds to RunSplashInterceptor at startup.
 */
using log4net;
using Snap;
using NConstruct.Client.Controls.Dx.Core.Controls.SplashScreen;

namespace DallaNex.Client.Common.AopInterceptors
{
    public class RunSplashAttribute : MethodInterceptAttribute
    {
    }
}
