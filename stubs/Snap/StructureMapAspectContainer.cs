// Stand-in for the Snap AOP library's StructureMap binding (namespace Snap.StructureMap): objects
// that StructureMap's ObjectFactory builds from the included namespaces are wrapped in Castle
// DynamicProxy interface proxies that run the bound interceptors. Written from the callers in this
// repository (Bootstrapper); only the members they use.
using System;
using System.Linq;
using Castle.DynamicProxy;
using StructureMap;
using StructureMap.Interceptors;

namespace Snap.StructureMap
{
    /// <summary>
    /// Registers the configuration with ObjectFactory's container, which must be initialized
    /// first.
    /// </summary>
    public class StructureMapAspectContainer : IAspectContainer
    {
        public void SetConfiguration(AspectConfiguration configuration)
        {
            ObjectFactory.Configure(x => x.RegisterInterceptor(new AspectTypeInterceptor(configuration)));
        }

        /// <summary>
        /// Replaces each matching object by a proxy of its public interfaces; calls made through
        /// those interfaces pass the interceptors before reaching the object.
        /// </summary>
        private class AspectTypeInterceptor : TypeInterceptor
        {
            private static readonly ProxyGenerator _Generator = new ProxyGenerator();
            private readonly AspectConfiguration _Configuration;

            public AspectTypeInterceptor(AspectConfiguration configuration)
            {
                _Configuration = configuration;
            }

            public bool MatchesType(Type type)
            {
                return GetInterfaces(type).Length > 0 && _Configuration.Matches(type);
            }

            public object Process(object target, IContext context)
            {
                Type[] interfaces = GetInterfaces(target.GetType());
                return _Generator.CreateInterfaceProxyWithTarget(interfaces[0], interfaces.Skip(1).ToArray(), target,
                                                                 _Configuration.GetInterceptors());
            }

            private static Type[] GetInterfaces(Type type)
            {
                return type.GetInterfaces().Where(i => i.IsPublic || i.IsNestedPublic).ToArray();
            }
        }
    }
}
