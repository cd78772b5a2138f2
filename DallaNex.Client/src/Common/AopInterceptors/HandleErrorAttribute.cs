/*
 * An empty attribute that inherits Snap's method interception unchanged.
 */
using Snap;

namespace DallaNex.Client.Common.AopInterceptors
{
    public class HandleErrorAttribute : MethodInterceptAttribute
    {
    }
}
