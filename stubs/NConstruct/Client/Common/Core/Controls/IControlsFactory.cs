// Stand-in for the NConstruct application framework (client): the factory of an application's
// own controls, which ANcFactory hands out.
namespace NConstruct.Client.Common.Core.Controls
{
    /// <summary>
    /// Creates the controls of an application; the application's factory interface derives from
    /// it.
    /// </summary>
    public interface IControlsFactory
    {
    }
}
