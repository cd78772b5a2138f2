using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Editors;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Layouts;
using DallaNex.Server.Data.DallaNex.Entity;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Presentation.Context;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The main window's layout as saved on close and restored at start, through the layout
    /// manager's files in the user's design folder (kept and put back by the test), and the task's
    /// recurrence lookup of the module forms.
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

        [Fact]
        public void RecurrenceLookupSelectsThePatternSavedThroughItsAddButton()
        {
            var row = new EditorRow();
            row.Properties.RowEdit = new RepositoryItemLookUpEditRecurrences { AssociatedType = typeof(ActionRecurrencesEntity), EditorRow = row, ValueMember = "Id", DisplayMember = "Name" };
            var grid = new VGridControl();
            grid.Rows.Add(row);
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            try
            {
                var editor = grid.Controls.OfType<EntityLookUpEditRecurrences>().Single();
                typeof(EntityLookUpEditRecurrences).GetMethod("OnClickButton", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { new EditorButtonObjectInfoArgs(editor.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => "Add".Equals(b.Tag))) });
                var saved = (ActionRecurrencesEntity)Remote.GetInstance().Save(new ActionRecurrencesEntity { Name = "Lookup pattern 2049", OccurrenceCount = 3 });

                typeof(EntityLookUpEditRecurrences).GetMethod("OnGenericEntityFormRaiseRefreshData", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { null, new ContextData(new EntityContext(saved)) });

                Assert.Equal(saved.Id, row.Properties.Value);
                Assert.Equal("Lookup pattern 2049", editor.Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
