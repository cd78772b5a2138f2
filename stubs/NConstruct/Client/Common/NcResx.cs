// Stand-in for the NConstruct application framework (client): keys of the framework's texts,
// looked up through LocalizationManager.GetLocalizedText.
namespace NConstruct.Client.Common
{
    /// <summary>
    /// Text keys of the framework; each key is its own name.
    /// </summary>
    public static class NcResx
    {
        public const string MsgApplicationMustRestart = "MsgApplicationMustRestart";
        public const string MsgDeleteConfirmation = "MsgDeleteConfirmation";
        public const string RestartApp2 = "RestartApp2";
        public const string RestartApp3 = "RestartApp3";
        public const string SplashLoginWaitingText = "SplashLoginWaitingText";
        public const string TitleQuestion = "TitleQuestion";
    }

    /// <summary>
    /// Text keys of the login window.
    /// </summary>
    public static class ApplicationConstants
    {
        public const string LocalizationKeyLoginSubTitle = "LoginSubTitle";
        public const string LocalizationKeyLoginFooter = "LoginFooter";
    }
}
