/*
 * Snap interceptor that starts the splash screen, then lets the intercepted call proceed with no
 * error handling around it.
 */
using System.Reflection;
using Castle.DynamicProxy;
using NConstruct.Client.Common.Presentation.Forms;
using Snap;

namespace DallaNex.Client.Common.AopInterceptors
{
	/// <summary>
	/// Show splash then working.
	/// </summary>
	public class RunSplashInterceptor : MethodInterceptor
	{
		public override void InterceptMethod(IInvocation invocation, MethodBase method, System.Attribute attribute)
		{
			NcSplashScreen.Start();
			invocation.Proceed();
		}
	}
}
