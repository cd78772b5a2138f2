namespace DallaNex.Server.Data.Localization
{
    /// <summary>
    /// Keys of texts that the client looks up by the member's name.
    /// </summary>
    public enum LocalizationKeys
    {
        PromptBeforeExecutingArchive
    }
}
