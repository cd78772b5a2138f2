/*
 * Declares two archiving entry points, a plain one and a manual one.
 */
namespace DallaNex.Client.Common.Managers
{
    public interface IArchivist
    {
        void Archive();
        void ArchiveManually();
    }
}
