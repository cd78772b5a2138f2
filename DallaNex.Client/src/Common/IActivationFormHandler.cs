/*
 * Contract with one call that opens the activation window.
 */
namespace DallaNex.Client.Common {
    public interface IActivationFormHandler {
        void OpenActivationForm();
    }
}
