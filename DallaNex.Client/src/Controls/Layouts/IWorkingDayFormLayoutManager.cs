/*
 * Declares saving and restoring window and control layouts as XML, keeping a separate default
 * layout, and resetting the side bar.
 */
namespace DallaNex.Client.Controls.Layouts
{
    public interface IWorkingDayFormLayoutManager
    {
        void RestoreMainWindowLayoutFromXml();
        void RestoreControlsLayoutFromXml();
        void RestoreDefaultLayoutFromXml();
        void SaveDefaultLayoutToXml();
        void SaveLayoutToXml();
        void ResetSideBarLayoutBar();
    }
}
