/*
 * Runs jobs of the main window through its own forms and presenter. They are move or copy,
 * dismissal to the backlog, text search, marking the current initiative, the caption date,
 * start-up with changes allowed, and parsing one Android line. Tasks are saved through the facade
 * on 2048 dates that only this class uses, so exact list contents can be asserted. Helpers build
 * the row table the move/copy form takes, read private fields, and call private handlers. The call
 * helper rethrows a handler's own exception so ThrowsAny can see it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DallaNex.Client.Android;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.GridColumnBuilders;
using DallaNex.Client.Presenters;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Jobs of the main window through its own forms, on tasks of the year 2048 saved through the
    /// server. The confirm handlers are called directly, so no dialog is shown.
    /// </summary>
    [Collection("Database")]
    public class MainWindowJobsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Saves a 30-minute task to the day's closed list and returns its id.
        /// </summary>
        private int Save(string description, DateTime date)
        {
            return (int)_Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, description, 30, false, true, 1, -1, date, null, 0)).Id;
        }

        private IEnumerable<string> Day(DateTime date)
        {
            return _Facade.LoadClosedListTasks(null, date).Cast<TaskSummary>().Select(t => t.Description);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invoke wraps a handler's exception in TargetInvocationException. Unwrapping it lets an
        /// assert see the exception the handler threw.
        /// </summary>
        private static void Call(object owner, string name, params object[] args)
        {
            try
            {
                owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Opens the move/copy form on the given tasks and picks the target day.</summary>
        private static MoveOrCopyForm OpenMoveOrCopy(DitEnums.MoveOrCopyAction action, DateTime from, DateTime to, params object[] idsAndTexts)
        {
            // The table has the Id and Description columns the form reads. The arguments alternate
            // id and text, so (5, "a", 6, "b") gives two rows. An odd count throws
            // IndexOutOfRangeException on the last pair.
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Description", typeof(string));
            for (int i = 0; i < idsAndTexts.Length; i += 2)
            {
                table.Rows.Add(idsAndTexts[i], idsAndTexts[i + 1]);
            }
            // The rows are passed as DataRowViews, and from is the day of the list they come from.
            var form = new MoveOrCopyForm(action, null, table.DefaultView.Cast<DataRowView>().ToList(), from);
            Field<DateNavigator>(form, "_MoveOrCopyDateNavigator").DateTime = to;
            // A no-op callback, so the job has nothing to refresh after it runs.
            form.RefreshAfterCopyOrMove = (s, e) => { };
            return form;
        }

        [Fact]
        public void MoveOrCopyFormSendsTheChosenActionFromTheListsDay()
        {
            var from = new DateTime(2048, 1, 6);
            var to = new DateTime(2048, 1, 13);
            int moved = Save("MOC 2048 moved", from);
            int copied = Save("MOC 2048 copied", from);

            // Opened with Move, Move is preselected.
            var form = OpenMoveOrCopy(DitEnums.MoveOrCopyAction.Move, from, to, moved, "MOC 2048 moved");
            // Index 1 of the radio group is Move and index 0 is Copy.
            Assert.Equal(1, Field<RadioGroup>(form, "_MoveOrCopyRadioGroup").SelectedIndex);
            Call(form, "OnMoverOrCopy", form, EventArgs.Empty);

            // Opened with Move, picking Copy copies.
            form = OpenMoveOrCopy(DitEnums.MoveOrCopyAction.Move, from, to, copied, "MOC 2048 copied");
            Field<RadioGroup>(form, "_MoveOrCopyRadioGroup").SelectedIndex = 0;
            Call(form, "OnMoverOrCopy", form, EventArgs.Empty);

            // The moved task has left the first day, and the copied task is on both days.
            Assert.Equal(new[] { "MOC 2048 copied" }, Day(from));
            Assert.Equal(new[] { "MOC 2048 copied", "MOC 2048 moved" }, Day(to).OrderBy(d => d));

            // A move out of a strictly closed list is refused, since the list's day is sent.
            _Facade.CloseList(null, from);
            // Closing the first day makes the same move throw. Because the helper unwraps,
            // ThrowsAny sees the handler's exception, and the day stays unchanged.
            form = OpenMoveOrCopy(DitEnums.MoveOrCopyAction.Move, from, to, copied, "MOC 2048 copied");
            Assert.ThrowsAny<Exception>(() => Call(form, "OnMoverOrCopy", form, EventArgs.Empty));
            Assert.Equal(new[] { "MOC 2048 copied" }, Day(from));
        }

        [Fact]
        public void MoveOrCopyFormShownOnTwoTasksCopiesBoth()
        {
            var from = new DateTime(2048, 1, 20);
            var to = new DateTime(2048, 1, 21);
            // Both tasks are saved as arguments are built, and each id is paired with its text.
            var form = OpenMoveOrCopy(DitEnums.MoveOrCopyAction.Copy, from, to, Save("MOC 2048 first", from), "MOC 2048 first", Save("MOC 2048 second", from), "MOC 2048 second");

            // The rows the form selects before it is shown are still selected when the user confirms.
            form.Show();
            // Confirming after Show must copy both rows, so the selection made before showing
            // survives it.
            Call(form, "OnMoverOrCopy", form, EventArgs.Empty);

            Assert.Equal(new[] { "MOC 2048 first", "MOC 2048 second" }, Day(to).OrderBy(d => d));
        }

        [Fact]
        public void TasksDismissalFormSendsBacklogMovesForAClosedDay()
        {
            var day = new DateTime(2048, 2, 3);
            var closedDay = new DateTime(2048, 2, 10);
            string description = "Dismissal 2048 " + Guid.NewGuid();
            int id = Save(description, day);
            Save("Dismissal 2048 closed day", closedDay);
            _Facade.CloseList(null, closedDay);

            // One uncompleted task of the first day, given to the form as its list.
            var form = new TasksDismissalForm(new ArrayList { new UncompletedTask(id, description, null, 0, day) });
            Field<DateEdit>(form, "_StartDateEdit").EditValue = closedDay;
            // Index 3 picks the action the asserts expect: the task leaves its day and appears in
            // the backlog.
            Field<RadioGroup>(form, "_ActionRadioGroup").SelectedIndex = 3;
            Call(form, "OnConfirmClick", form, EventArgs.Empty);

            Assert.DoesNotContain(description, Day(day));
            Assert.Contains(_Facade.LoadBacklogTasks(null).Cast<TaskSummary>(), t => t.Description == description);
        }

        [Fact]
        public void TextSearchShowsTheFoundTasksWithTheirDays()
        {
            var date = new DateTime(2048, 3, 2);
            string word = Guid.NewGuid().ToString("N");
            Save("Search 2048 " + word, date);
            var window = new WorkingDayForm();
            // A result link opened while no row is selected leaves the results grid enabled.
            var results = Field<GridControl>(window, "_SearchResultsGridControl");
            // A link added to the results grid is clicked while no result row is selected. The
            // handler must leave the grid enabled.
            var link = new HyperLinkEdit();
            results.Controls.Add(link);
            Call(new TaskSearchGridColumnBuilder(typeof(TaskSearchResultData), (GridView)results.MainView, results), "OnHyperLinkEditClick", link, EventArgs.Empty);
            Assert.True(results.Enabled);

            // FindFirst fills the results grid. The GUID word makes the one saved task its only
            // match.
            new TextSearchProcessor(window).FindFirst(word);

            var rows = ((DataTable)Field<GridControl>(window, "_SearchResultsGridControl").DataSource).Rows.Cast<DataRow>();
            Assert.Equal(new[] { "Search 2048 " + word }, rows.Select(r => (string)r["Description"]));
            Assert.Equal(date, (DateTime)rows.Single()["WorkingDate"]);
            // The first match is marked: its row is the grid's current row.
            var grid = Field<GridControl>(window, "_SearchResultsGridControl").Controls.OfType<System.Windows.Forms.DataGridView>().Single();
            // Row 0 is the current row, so the first match is the one marked.
            Assert.Equal(0, grid.CurrentCellAddress.Y);
        }

        [Fact]
        public void CurrentInitiativeToggleMarksTheTaskAndItsRow()
        {
            var date = new DateTime(2048, 3, 9);
            int id = Save("Initiative 2048", date);
            // A one-row table with the columns the presenter reads. The row stands for the saved
            // task as a common task.
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("TaskTypeId", typeof(int));
            table.Columns.Add("ArgbColour", typeof(int));
            table.Rows.Add(id, (int)DitEnums.TaskTypes.CommonTask, 0);
            var presenter = new WorkingDayPresenter(new WorkingDayForm());
            // The row is set as the one being processed, as a context menu would set it.
            typeof(WorkingDayPresenter).GetField("_CurrentlyProcessedDataRowView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(presenter, table.DefaultView[0]);

            Call(presenter, "UpdateTaskAsCurrentInitiative");

            // The toggle changes both the row in the table and the saved task.
            Assert.Equal((int)DitEnums.TaskTypes.CurrentInitiative, table.Rows[0]["TaskTypeId"]);
            Assert.Equal((int)DitEnums.TaskTypes.CurrentInitiative, _Facade.LoadClosedListTasks(null, date).Cast<TaskSummary>().Single().TaskTypeId);

            // Unmarking saves the task as common again.
            Call(presenter, "UpdateTaskAsCurrentInitiative");

            // A second toggle puts both back to a common task.
            Assert.Equal((int)DitEnums.TaskTypes.CommonTask, table.Rows[0]["TaskTypeId"]);
            Assert.Equal((int)DitEnums.TaskTypes.CommonTask, _Facade.LoadClosedListTasks(null, date).Cast<TaskSummary>().Single().TaskTypeId);
        }

        [Fact]
        public void CalendarTodayButtonPutsTodayInTheCaption()
        {
            var window = new WorkingDayForm();
            var navigator = Field<DateNavigator>(window, "_DateNavigator");
            // A different date first, so the caption must change for the assert to pass.
            window.DateNavigatorDate = new DateTime(2048, 12, 23);

            // The Today button selects today, then runs the form's handler with itself as sender.
            navigator.DateTime = DateTime.Today;
            // The handler is called with the Today button as sender, as the button itself would
            // call it.
            Call(window, "OnDateNavigatorEditDateModified", navigator.TodayButton, EventArgs.Empty);

            Assert.Equal(string.Format("{0} - DallaNex", DateTime.Today.ToLongDateString()), window.Text);
        }

        [Fact]
        public void StartWithChangesAllowedGivesTodayAndTomorrowANewTaskRow()
        {
            // The setting is kept and restored in finally, because the database and its user
            // settings are shared with the other tests.
            string strict = _Facade.UserSetting(DitEnums.UserSettingsKeys.StrictClosedList);
            _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.StrictClosedList, DitEnums.StrictClosedListOptions.ChangesAllowed.ToString());
            try
            {
                var window = new WorkingDayForm();
                // The scheduler storage and its field mappings are set up before the presenter, as
                // the window's start would do.
                Call(window, "InitSchedulerStorage");
                Call(window, "AddCustomFieldMappingsToSchedulleStorage");
                var presenter = new WorkingDayPresenter(window);

                // The data from InitData is passed to InitializeParallel, as at start-up.
                presenter.InitializeParallel(presenter.InitData());

                Assert.NotEqual(NewItemRowPosition.None, window.TodayTasksGridView.OptionsView.NewItemRowPosition);
                Assert.NotEqual(NewItemRowPosition.None, window.TomorrowTasksGridView.OptionsView.NewItemRowPosition);
            }
            finally
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.StrictClosedList, strict);
            }
        }

        [Fact]
        public void AndroidImportSavesALinesTaskOnItsDayWithoutTakingTheSortNumberAsDuration()
        {
            string description = "Android 2048 " + Guid.NewGuid();

            // The line has 7 in its third field and an empty last field, and the date is read day
            // first as 5 April 2048.
            new AndroidTaskImporter(null).Parse("1|" + description + "|7|05.04.2048|1|");

            var task = _Facade.LoadClosedListTasks(null, new DateTime(2048, 4, 5)).Cast<ClosedListTaskSummary>().Single(t => t.Description == description);
            // No duration is saved, so the 7 did not become 7 minutes.
            Assert.Null(task.DurationMinutes);
        }
    }
}
