/*
 * Marker attribute that Snap binds to TimeWatchInterceptor at startup.
 */
using Snap;

namespace DallaNex.Client.Common.AopInterceptors
{
    public class TimeWatchAttribute : MethodInterceptAttribute
    {
    }
}
