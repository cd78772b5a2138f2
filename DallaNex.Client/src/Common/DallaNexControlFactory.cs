/*
 * The program's controls factory, created by name in DallaNexFactory.GetControlsFactory. The
 * program asks it for nothing beyond what the framework's factory gives.
 */
using NConstruct.Client.Common.Core.Controls;

namespace DallaNex.Client.Common
{
    public interface IDallaNexControlFactory : IControlsFactory
    {
    }

    public class DallaNexControlFactory : IDallaNexControlFactory
    {
    }
}
