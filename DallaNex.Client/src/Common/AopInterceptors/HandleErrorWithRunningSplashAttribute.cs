/*
 * Attribute inheriting HandleErrorAttribute unchanged, adding no members of its own.
 */
namespace DallaNex.Client.Common.AopInterceptors
{
	public class HandleErrorWithRunningSplashAttribute : HandleErrorAttribute
	{
	}
}
