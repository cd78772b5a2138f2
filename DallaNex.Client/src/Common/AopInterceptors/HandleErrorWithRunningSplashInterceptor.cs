/*
 * Starts the splash screen, then hands the call to the base error-handling interception, so the
 * wrapped method runs while the splash shows.
 */
using System.Reflection;
using Castle.DynamicProxy;
using NConstruct.Client.Common.Presentation.Forms;

namespace DallaNex.Client.Common.AopInterceptors
{
	/// <summary>
	/// Show splash then working.
	/// </summary>
	public class HandleErrorWithRunningSplashInterceptor : HandleErrorInterceptor
	{
		public override void InterceptMethod(IInvocation invocation, MethodBase method, System.Attribute attribute)
		{
			NcSplashScreen.Start();
			base.InterceptMethod(invocation, method, attribute);
		}
	}
}
