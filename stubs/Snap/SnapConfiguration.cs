// Stand-in for the Snap AOP library (namespace Snap): the aspect configuration that binds method
// interceptors to attributes for the types of the included namespaces. Written from the callers in
// this repository (Bootstrapper); only the members they use.
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;

namespace Snap
{
    /// <summary>
    /// Entry point: fills an <see cref="AspectConfiguration"/> and hands it to an aspect container.
    /// </summary>
    public static class SnapConfiguration
    {
        /// <summary>
        /// Runs <paramref name="configure"/> on a new configuration and applies it through a new
        /// container of type <typeparamref name="T"/>.
        /// </summary>
        public static void For<T>(Action<AspectConfiguration> configure) where T : IAspectContainer, new()
        {
            var configuration = new AspectConfiguration();
            configure(configuration);
            new T().SetConfiguration(configuration);
        }
    }

    /// <summary>
    /// A container that makes the objects it builds run through the configured interceptors.
    /// </summary>
    public interface IAspectContainer
    {
        void SetConfiguration(AspectConfiguration configuration);
    }

    /// <summary>
    /// The included namespaces and the interceptor-to-attribute bindings.
    /// </summary>
    public class AspectConfiguration
    {
        #region Fields

        private readonly List<string> _Namespaces = new List<string>();
        private readonly List<InterceptorBinding> _Bindings = new List<InterceptorBinding>();

        #endregion

        #region Configuration

        /// <summary>
        /// Includes the types of a namespace; a trailing '*' also includes every namespace that
        /// starts with the text before it.
        /// </summary>
        public void IncludeNamespace(string name)
        {
            _Namespaces.Add(name);
        }

        /// <summary>
        /// Starts a binding of a new <typeparamref name="TInterceptor"/>; To names its attribute.
        /// </summary>
        public InterceptorBinding Bind<TInterceptor>() where TInterceptor : MethodInterceptor, new()
        {
            var binding = new InterceptorBinding(new TInterceptor());
            _Bindings.Add(binding);
            return binding;
        }

        #endregion

        #region Matching

        /// <summary>
        /// True when the type is in an included namespace and one of its methods carries a bound
        /// attribute.
        /// </summary>
        public bool Matches(Type type)
        {
            string typeNamespace = type.Namespace ?? string.Empty;
            bool included = _Namespaces.Any(n => n.EndsWith("*")
                                                     ? typeNamespace.StartsWith(n.Substring(0, n.Length - 1))
                                                     : typeNamespace == n);
            return included && type.GetMethods().Any(m => _Bindings.Any(b => b.Interceptor.FindAttribute(m) != null));
        }

        /// <summary>
        /// The bound interceptors, those with an Order first by that order, the others after them
        /// in the order they were bound.
        /// </summary>
        public IInterceptor[] GetInterceptors()
        {
            return _Bindings.Where(b => b.Interceptor.AttributeType != null)
                .OrderBy(b => b.OrderValue ?? int.MaxValue)
                .Select(b => (IInterceptor) b.Interceptor)
                .ToArray();
        }

        #endregion
    }

    /// <summary>
    /// One interceptor bound to one attribute type, with an optional position.
    /// </summary>
    public class InterceptorBinding
    {
        internal InterceptorBinding(MethodInterceptor interceptor)
        {
            Interceptor = interceptor;
        }

        internal MethodInterceptor Interceptor { get; private set; }

        internal int? OrderValue { get; private set; }

        /// <summary>
        /// Methods carrying <typeparamref name="TAttribute"/> run through the interceptor.
        /// </summary>
        public InterceptorBinding To<TAttribute>() where TAttribute : MethodInterceptAttribute
        {
            Interceptor.AttributeType = typeof (TAttribute);
            return this;
        }

        /// <summary>
        /// Position of the interceptor: lower runs first (outermost).
        /// </summary>
        public void Order(int order)
        {
            OrderValue = order;
        }
    }
}
