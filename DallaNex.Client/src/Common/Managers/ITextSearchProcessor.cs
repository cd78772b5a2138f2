/*
 * Declares a text search that takes the text and finds the first match.
 */
namespace DallaNex.Client.Common.Managers
{
    public interface ITextSearchProcessor
    {
        void FindFirst(string text);
    }
}
