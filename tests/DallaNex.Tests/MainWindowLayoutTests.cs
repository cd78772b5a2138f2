/*
 * Drives the main window and the module forms in code to check three behaviours end to end. First,
 * a layout saved by one window is restored into a new one. Second, the tasks action leads through
 * the module table and a task form to a recurrence pattern that is added through the lookup and
 * saved with the task. Third, minimising with the tray option on hides the window until the tray
 * icon is clicked. Non-public handlers are reached by name through Invoke, and open forms are
 * found by type name through OpenForms. Each test puts back what it changes in its finally block:
 * design files, a user setting, open forms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Editors;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Layouts;
using DallaNex.Client.Presentation.Actions.DallaNex;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using NConstruct.Client.Common;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Server.Data.Core.DTO;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The main window's layout as saved on close and restored at start, through the layout
    /// manager's files in the user's design folder (kept and put back by the test), the task's
    /// recurrence lookup of the module forms, and minimising to the tray.
    /// </summary>
    [Collection("Database")]
    public class MainWindowLayoutTests
    {
        [Fact]
        public void LayoutSavedOnCloseIsRestoredAtTheNextStart()
        {
            // Every file in the design folder is snapshotted, keyed by path, with its bytes. The
            // finally block can then delete files the save creates and rewrite the ones it
            // overwrote.
            string folder = DitStaticInfo.GetDitXmlDesignFolder();
            var kept = Directory.GetFiles(folder).ToDictionary(f => f, File.ReadAllBytes);
            try
            {
                // Size and location are set to values no default would give, so restoring them
                // cannot pass by accident.
                var closing = new WorkingDayForm { Size = new Size(913, 611), Location = new Point(37, 29) };
                // The column has to exist before saving for its width of 123 to be written. The
                // starting window adds the same field so the restore has a column to apply the
                // width to.
                closing.TodayTasksGridView.Columns.AddField("Description").Width = 123;
                new WorkingDayFormLayoutManager(closing).SaveLayoutToXml();

                // A second window, as at the next start, restores only from what the first one
                // wrote. Window placement and control layout are restored by separate calls.
                var starting = new WorkingDayForm();
                starting.TodayTasksGridView.Columns.AddField("Description");
                var manager = new WorkingDayFormLayoutManager(starting);
                manager.RestoreMainWindowLayoutFromXml();
                manager.RestoreControlsLayoutFromXml();

                Assert.Equal(new Size(913, 611), starting.Size);
                // Restoring a location has to switch StartPosition to Manual, because with any
                // other value Windows Forms places the window itself when it is shown and the
                // restored Location would be lost.
                Assert.Equal(FormStartPosition.Manual, starting.StartPosition);
                Assert.Equal(new Point(37, 29), starting.Location);
                Assert.Equal(123, starting.TodayTasksGridView.Columns["Description"].Width);
            }
            finally
            {
                // Files the save created are deleted first. Every kept file is then written back,
                // which also undoes any file the save replaced.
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
        public void TasksActionOpensATaskWhoseRecurrenceLookupSavesThePatternAddedThroughIt()
        {
            // The working day is far in the future, away from other data. The task needs a task
            // type with id 1 to exist in the database.
            var day = (WorkingDaysEntity)Remote.GetInstance().Save(new WorkingDaysEntity { WorkingDate = new DateTime(2049, 6, 7) });
            var task = (TasksEntity)Remote.GetInstance().Save(new TasksEntity { Description = "Generic form task 2049", WorkingDay = day, TaskType = (TaskTypesEntity)Remote.GetInstance().Load(typeof(TaskTypesEntity), 1) });
            // With this off, generic entity forms do not open as dialogs, so Execute returns and
            // the test can keep driving the forms through Application.OpenForms. The finally block
            // turns the setting back on.
            NcApplication.LoggedUserSettings.ShowDialogGenericEntityForms = false;
            try
            {
                var actions = new AActionsManager(typeof(WorkingDayAction).Assembly);
                // Runs the one TasksAction found across all groups of the actions in the assembly
                // that holds WorkingDayAction. That opens a single module table form.
                actions.GetGroups().SelectMany(actions.GetActions).OfType<TasksAction>().Single().Execute(null, EventArgs.Empty);
                var table = OpenForms("ModuleTableForm").Single();
                var list = table.Controls.OfType<DataGridView>().Single();
                // The saved task's row is found by comparing each bound DTO's Id. The current cell
                // is put on the first visible cell because DataGridView throws when a hidden cell
                // is made current.
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => Equals(((GenericBaseDTO)r.DataBoundItem).Id, task.Id)).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Invoke(table, "OpenEntity", false);
                var taskForm = OpenForms("GenericEntityForm").Single();
                // The recurrence lookup is an in-place editor inside the vertical grid's controls.
                // Its row must bind to ActionRecurrence for the task save below to carry the
                // pattern.
                var editor = taskForm.Controls.OfType<VGridControl>().Single().Controls.OfType<EntityLookUpEditRecurrences>().Single();
                Assert.Equal("ActionRecurrence", editor.Properties.EditorRow.Properties.FieldName);
                var dayRow = taskForm.Controls.OfType<VGridControl>().Single().Rows.OfType<EditorRow>().Single(r => r.Properties.FieldName == "WorkingDay");
                // The working day lookup shows the date as DateTime.ToString formats it, which
                // proves the task form holds the day saved above.
                Assert.Equal(day.WorkingDate.ToString(), dayRow.Properties.RowEdit.GetDisplayText(dayRow.Properties.Value));

                // Presses the lookup button tagged Add, which opens a second generic entity form
                // for the new pattern. That form is told apart from the task form by reference.
                Invoke(editor, "OnClickButton", new EditorButtonObjectInfoArgs(editor.Properties.Buttons.Cast<EditorButton>().Single(b => "Add".Equals(b.Tag))));
                var patternForm = OpenForms("GenericEntityForm").Single(f => f != taskForm);
                var patternRows = patternForm.Controls.OfType<VGridControl>().Single().Rows.OfType<EditorRow>().ToList();
                patternRows.Single(r => r.Properties.FieldName == "Name").Properties.Value = "Generic form pattern 2049";
                patternRows.Single(r => r.Properties.FieldName == "OccurrenceCount").Properties.Value = 3m;
                patternRows.Single(r => r.Properties.FieldName == "RecurrenceDateInterval.FromDate").Properties.Value = day.WorkingDate;
                // Saving the pattern form must hand the new pattern back to the lookup, whose text
                // then shows its name, before the task is saved with it.
                Invoke(patternForm, "OnSaveClick", null, EventArgs.Empty);
                Assert.Equal("Generic form pattern 2049", editor.Text);
                Invoke(taskForm, "OnSaveClick", null, EventArgs.Empty);

                // The task is reloaded from the server, so the asserts check what was stored
                // rather than objects still held by the forms.
                var saved = (TasksEntity)Remote.GetInstance().Load(typeof(TasksEntity), task.Id);
                Assert.Equal("Generic form pattern 2049", saved.ActionRecurrence.Name);
                Assert.Equal(day.WorkingDate, saved.ActionRecurrence.RecurrenceDateInterval.FromDate);
            }
            finally
            {
                NcApplication.LoggedUserSettings.ShowDialogGenericEntityForms = true;
                // Closes every module table and generic form left open, including when an assert
                // failed partway through.
                foreach (var form in OpenForms("ModuleTableForm").Concat(OpenForms("GenericEntityForm")))
                {
                    form.Close();
                }
            }
        }

        [Fact]
        public void MinimisedWindowHidesToTheTrayAndTheTrayIconShowsItAgain()
        {
            const DitEnums.UserSettingsKeys key = DitEnums.UserSettingsKeys.MinimizeAppToSystemTray;
            var facade = new DallaNexFacade();
            // The current tray setting is kept so the finally block can write it back.
            string setting = facade.UserSetting(key);
            var form = new WorkingDayForm();
            try
            {
                // The tray option is stored before the resize handler is called, so the handler
                // sees it.
                facade.SaveUserSetting(null, key, DitEnums.MinimizeAppToSystemTrayOptions.YesMinimizeToSystemTray.ToString());
                // Before its handle is made the window reports the state it is given (no window
                // manager here minimises it).
                form.WindowState = FormWindowState.Minimized;
                // The resize handler is called directly. With the tray option on and the state
                // Minimized, it must hide the window.
                Invoke(form, "OnFormResize", form, EventArgs.Empty);
                Assert.False(form.Visible);

                // One tray icon click must both show the window again and return it to Normal.
                Invoke(form, "OnAppNotifyIconClick", null, EventArgs.Empty);
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
            finally
            {
                facade.SaveUserSetting(null, key, setting);
                form.Dispose();
            }
        }

        /// <summary>
        /// Matches the runtime type's short name exactly, so forms of a derived type with another
        /// name are not returned.
        /// </summary>
        private static Form[] OpenForms(string typeName)
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == typeName).ToArray();
        }

        /// <summary>
        /// Calls a non-public instance method by name. A missing name makes GetMethod return null
        /// and the call throw NullReferenceException, and an overloaded name makes GetMethod throw
        /// AmbiguousMatchException. Exceptions from the called method arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Invoke(object target, string method, params object[] arguments)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, arguments);
        }
    }
}
