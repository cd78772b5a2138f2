// Stand-in for the Snap AOP library (namespace Snap): the base classes of the client's
// interceptors and interception attributes, on Castle DynamicProxy. Written from the callers in
// this repository (Common/AopInterceptors); only the members they use.
using System;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;

namespace Snap
{
    /// <summary>
    /// Base of the interception attributes; a method carrying one runs through the interceptor
    /// bound to that exact attribute type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public abstract class MethodInterceptAttribute : Attribute
    {
    }

    /// <summary>
    /// Base of the interceptors: runs <see cref="InterceptMethod"/> for methods that carry the bound
    /// attribute, and lets every other call proceed untouched.
    /// </summary>
    public abstract class MethodInterceptor : IInterceptor
    {
        /// <summary>
        /// The bound attribute type, set by the configuration.
        /// </summary>
        internal Type AttributeType { get; set; }

        /// <summary>
        /// Wraps the call; <paramref name="invocation"/>.Proceed runs the next interceptor or the
        /// method itself.
        /// </summary>
        public abstract void InterceptMethod(IInvocation invocation, MethodBase method, Attribute attribute);

        public void Intercept(IInvocation invocation)
        {
            MethodInfo method = invocation.MethodInvocationTarget ?? invocation.Method;
            Attribute attribute = FindAttribute(method);
            if (attribute == null)
            {
                invocation.Proceed();
                return;
            }
            InterceptMethod(invocation, method, attribute);
        }

        /// <summary>
        /// The method's attribute of exactly the bound type (a derived attribute has its own
        /// binding), or null.
        /// </summary>
        internal Attribute FindAttribute(MethodInfo method)
        {
            if (AttributeType == null)
            {
                return null;
            }
            return method.GetCustomAttributes(AttributeType, true).Cast<Attribute>().FirstOrDefault(a => a.GetType() == AttributeType);
        }
    }
}
