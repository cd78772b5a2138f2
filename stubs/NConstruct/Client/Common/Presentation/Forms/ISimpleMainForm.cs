// Stand-in for the NConstruct application framework (client): the main window contract that the
// framework shows and brings to the front.
namespace NConstruct.Client.Common.Presentation.Forms
{
    /// <summary>
    /// Main window of a simple (single window) application.
    /// </summary>
    public interface ISimpleMainForm
    {
        void Show();

        void Activate();
    }
}
