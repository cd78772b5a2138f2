/*
 * Method interceptor that times the intercepted call. It starts a stopwatch, lets the call
 * proceed, then logs the elapsed time with the method name; if the call throws, nothing is logged.
 */
using System.Reflection;
using Castle.DynamicProxy;
using log4net;
using NConstruct.Server.Common.Core.Utils;
using Snap;

namespace DallaNex.Client.Common.AopInterceptors {
    public class TimeWatchInterceptor : MethodInterceptor {
        private static readonly ILog Log = LogManager.GetLogger(typeof (TimeWatchInterceptor));

        public override void InterceptMethod(IInvocation invocation, MethodBase method, System.Attribute attribute) {
            StopWatch stopWatch = StopWatch.StartNew();

            invocation.Proceed();

            stopWatch.Log(Log, "Method name: " + method.Name);
        }
    }
}
