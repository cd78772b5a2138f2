/*
 * Marker attribute that Snap binds to RunSplashInterceptor at startup.
 */
using log4net;
using Snap;

namespace DallaNex.Client.Common.AopInterceptors
{
    public class RunSplashAttribute : MethodInterceptAttribute
    {
    }
}
