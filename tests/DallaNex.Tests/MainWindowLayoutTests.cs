using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Layouts;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The main window's layout as saved on close and restored at start, through the layout
    /// manager's files in the user's design folder (kept and put back by the test).
    /// </summary>
    [Collection("Database")]
    public class MainWindowLayoutTests
    {
        [Fact]
        public void LayoutSavedOnCloseIsRestoredAtTheNextStart()
        {
            string folder = DitStaticInfo.GetDitXmlDesignFolder();
            var kept = Directory.GetFiles(folder).ToDictionary(f => f, File.ReadAllBytes);
            try
            {
                var closing = new WorkingDayForm { Size = new Size(913, 611), Location = new Point(37, 29) };
                closing.TodayTasksGridView.Columns.AddField("Description").Width = 123;
                new WorkingDayFormLayoutManager(closing).SaveLayoutToXml();

                var starting = new WorkingDayForm();
                starting.TodayTasksGridView.Columns.AddField("Description");
                var manager = new WorkingDayFormLayoutManager(starting);
                manager.RestoreMainWindowLayoutFromXml();
                manager.RestoreControlsLayoutFromXml();

                Assert.Equal(new Size(913, 611), starting.Size);
                Assert.Equal(FormStartPosition.Manual, starting.StartPosition);
                Assert.Equal(new Point(37, 29), starting.Location);
                Assert.Equal(123, starting.TodayTasksGridView.Columns["Description"].Width);
            }
            finally
            {
                foreach (var file in Directory.GetFiles(folder).Where(f => !kept.ContainsKey(f)))
                {
                    File.Delete(file);
                }
                foreach (var file in kept)
                {
                    File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }
    }
}
