/*
 * Tests the task operations of DallaNexFacade against the database: saving, editing, renaming,
 * promoting and deleting a task, backlog ordering, moving and copying between days and the
 * backlog, closed-list rules, and clearing past uncompleted tasks. The Save, Closed and Backlog
 * helpers wrap the facade calls that most tests repeat. Each test works on its own far-future
 * dates so that its lists do not mix with another test's data. The uncompleted-tasks test must use
 * the real yesterday, so it marks its descriptions with a GUID and filters on that instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using NConstruct.Server.Data.Core.Components;
using NConstruct.Server.Data.SystemData.Exceptions;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// xUnit never runs tests in the same named collection in parallel, so these tests do not
    /// change shared database state at the same time as other tests in the "Database" collection.
    /// </summary>
    [Collection("Database")]
    public class TaskEditingTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own facade.
        /// </summary>
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Saves a task with 30 minutes, not completed, no group and priority 0, and returns its
        /// new id. The first test reads these argument positions back as DurationMinutes,
        /// IsCompleted, TaskGroup and TaskPriority. Passing false for the closed-list flag also
        /// switches the action to Urgent.
        /// </summary>
        private int Save(string description, DateTime date, bool insideClosedList = true)
        {
            var action = insideClosedList ? DitEnums.TaskTypeAction.Today : DitEnums.TaskTypeAction.Urgent;
            return (int)_Facade.SaveTask(null, new TaskContext(action, description, 30, false, insideClosedList, 1, -1, date, null, 0)).Id;
        }

        /// <summary>
        /// Returns null when the id is not in that date's closed list. SingleOrDefault would throw
        /// if the id appeared twice.
        /// </summary>
        private ClosedListTaskSummary Closed(DateTime date, int id)
        {
            return _Facade.LoadClosedListTasks(null, date).Cast<ClosedListTaskSummary>().SingleOrDefault(t => (int)t.Id == id);
        }

        /// <summary>
        /// Keeps the ids in the order the facade returns them, because the ordering test compares
        /// their positions.
        /// </summary>
        private List<int> Backlog()
        {
            return _Facade.LoadBacklogTasks(null).Cast<TaskSummary>().Select(t => (int)t.Id).ToList();
        }

        [Fact]
        public void SavedTaskIsUpdatedRenamedMadeCurrentInitiativeAndDeleted()
        {
            var date = new DateTime(2030, 2, 4);
            // Saving this task first means the edited task is not at the top, so the
            // current-initiative assertion further down proves that the task really moves to index
            // 0.
            Save("Listed first until the initiative", date);
            TaskSummary saved = _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Edit me", 30, false, true, 1, 400, date, null, 0));
            int id = (int)saved.Id;
            // A new task takes its colour from the CommonTaskAgrbColour user setting, parsed as an
            // int.
            Assert.Equal(int.Parse(_Facade.UserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour)), saved.ArgbColour);

            // Every field changes at once: 30→50 minutes, completed, group "G", priority 2, and
            // 400→420 in the slot that GetAvailableMinutes reports for the date.
            _Facade.UpdateTask(null, new TaskContext(id, DitEnums.TaskTypeAction.Today, "Edited", 50, true, true, 1, 420, date, "G", 2));
            ClosedListTaskSummary task = Closed(date, id);
            Assert.Equal("Edited", task.Description);
            Assert.Equal(50, task.DurationMinutes);
            Assert.True(task.IsCompleted);
            Assert.Equal("G", task.TaskGroup);
            Assert.Equal(2, task.TaskPriority);
            Assert.Equal(420, _Facade.GetAvailableMinutes(null, date));

            // This overload changes only the description.
            _Facade.UpdateTask(null, id, "Renamed");
            Assert.Equal("Renamed", Closed(date, id).Description);

            _Facade.UpdateTaskAsCurrentInitiative(null, id);
            Assert.Equal((int)DitEnums.TaskTypes.CurrentInitiative, Closed(date, id).TaskTypeId);
            // Index 0 of the date's closed list must now be this task, ahead of the one saved
            // first.
            Assert.Equal(id, (int)((TaskSummary)_Facade.LoadClosedListTasks(null, date)[0]).Id);

            _Facade.DeleteTask(null, id);
            Assert.Null(Closed(date, id));
            // Deleting an id that is already gone must not throw, or the test fails.
            _Facade.DeleteTask(null, id);
        }

        [Fact]
        public void BacklogTasksKeepTheOrderTheyWereAddedIn()
        {
            // This task is created before the two backlog tasks, but it reaches the backlog only
            // after them.
            int dated = Save("Goes to backlog last", new DateTime(2030, 2, 6));
            int first = (int)_Facade.AddBacklogTask(null, "Backlog first").Id;
            int second = (int)_Facade.AddBacklogTask(null, "Backlog second").Id;

            // DateTime.MinValue as the target date, with the first flag set, sends the task to the
            // backlog. The same pattern appears in the next test.
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, new DateTime(2030, 2, 6), DateTime.MinValue, true, false, new List<int> { dated }, false);

            List<int> backlog = Backlog();
            // The backlog is ordered by when each task entered it, not by id: the dated task was
            // created first yet comes last.
            Assert.True(backlog.IndexOf(first) < backlog.IndexOf(second));
            Assert.True(backlog.IndexOf(second) < backlog.IndexOf(dated));
        }

        [Fact]
        public void MoveOrCopyMovesAndCopiesBetweenDaysAndTheBacklog()
        {
            var from = new DateTime(2030, 2, 11);
            var to = new DateTime(2030, 2, 12);
            int moved = Save("Moved", from);
            int copied = Save("Copied", from);
            int toBacklog = Save("Moved to backlog", from);
            int copiedToBacklog = Save("Copied to backlog", from);
            int fromBacklog = (int)_Facade.AddBacklogTask(null, "Moved from backlog").Id;
            int copiedFromBacklog = (int)_Facade.AddBacklogTask(null, "Copied from backlog").Id;

            // A move with the last argument true puts the task among the target day's urgent tasks
            // rather than in its closed list, as the urgent assertion shows.
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, from, to, false, false, new List<int> { moved }, true);
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Copy, from, to, false, false, new List<int> { copied }, false);
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, from, DateTime.MinValue, true, false, new List<int> { toBacklog }, false);
            // A copy to the backlog uses the second flag, unlike the move above, which uses the
            // first.
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Copy, from, DateTime.MinValue, false, true, new List<int> { copiedToBacklog }, false);
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.MoveFromBacklog, DateTime.MinValue, to, false, false, new List<int> { fromBacklog }, false);
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.CopyFromBacklog, DateTime.MinValue, to, false, false, new List<int> { copiedFromBacklog }, false);

            var fromList = _Facade.LoadClosedListTasks(null, from).Cast<TaskSummary>().Select(t => t.Description).ToList();
            var toList = _Facade.LoadClosedListTasks(null, to).Cast<TaskSummary>().Select(t => t.Description).ToList();
            var urgent = _Facade.LoadTodaysUrgentTasks(null, to).Cast<TaskSummary>().Select(t => t.Description).ToList();
            var backlog = _Facade.LoadBacklogTasks(null).Cast<TaskSummary>().ToList();
            // Copies leave their source on the original day, while both moved tasks leave it.
            Assert.Equal(new[] { "Copied", "Copied to backlog" }, fromList);
            Assert.Equal(new[] { "Copied", "Moved from backlog", "Copied from backlog" }, toList);
            Assert.Equal(new[] { "Moved" }, urgent);
            Assert.Contains(backlog, t => (int)t.Id == toBacklog);
            // Copying to the backlog creates a new task with a different id and the same
            // description.
            Assert.Contains(backlog, t => (int)t.Id != copiedToBacklog && t.Description == "Copied to backlog");
            // Moving from the backlog removes the task there, while copying from it keeps the
            // task.
            Assert.DoesNotContain(backlog, t => (int)t.Id == fromBacklog);
            Assert.Contains(backlog, t => (int)t.Id == copiedFromBacklog);
        }

        [Fact]
        public void StrictlyClosedListsRefuseMovesInAndOutButAllowCopiesOut()
        {
            var closed = new DateTime(2030, 2, 18);
            var open = new DateTime(2030, 2, 19);
            int inClosed = Save("In closed list", closed);
            int inOpen = Save("In open list", open);
            int inBacklog = (int)_Facade.AddBacklogTask(null, "Backlog to closed").Id;
            // Closes the list so that each MoveOrCopy below is tested against the strict
            // closed-list setting.
            _Facade.CloseList(null, closed);

            // Moves out of, moves into, copies into and moves from the backlog into a closed list
            // each raise ServerApplicationException.
            Assert.Throws<ServerApplicationException>(() => _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, closed, open, false, false, new List<int> { inClosed }, false));
            Assert.Throws<ServerApplicationException>(() => _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, closed, DateTime.MinValue, true, false, new List<int> { inClosed }, false));
            Assert.Throws<ServerApplicationException>(() => _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, open, closed, false, false, new List<int> { inOpen }, false));
            Assert.Throws<ServerApplicationException>(() => _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Copy, open, closed, false, false, new List<int> { inOpen }, false));
            Assert.Throws<ServerApplicationException>(() => _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.MoveFromBacklog, DateTime.MinValue, closed, false, false, new List<int> { inBacklog }, false));
            // Copying out is the one allowed case. The closed list keeps its only task, and a
            // duplicate appears on the open day.
            _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Copy, closed, open, false, false, new List<int> { inClosed }, false);
            Assert.Equal(new[] { "In closed list" }, _Facade.LoadClosedListTasks(null, closed).Cast<TaskSummary>().Select(t => t.Description));
            Assert.Contains(_Facade.LoadClosedListTasks(null, open).Cast<TaskSummary>(), t => t.Description == "In closed list");

            // The setting is stored in the shared database, so its current value is saved here and
            // restored in finally, even if an assertion fails.
            string strict = _Facade.UserSetting(DitEnums.UserSettingsKeys.StrictClosedList);
            _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.StrictClosedList, DitEnums.StrictClosedListOptions.ChangesAllowed.ToString());
            try
            {
                // With ChangesAllowed the same move into the closed list succeeds, and afterwards
                // the list is no longer reported as closed.
                _Facade.MoveOrCopy(null, DitEnums.MoveOrCopyAction.Move, open, closed, false, false, new List<int> { inOpen }, false);
                Assert.NotNull(Closed(closed, inOpen));
                Assert.False(_Facade.IsListClosed(null, closed));
            }
            finally
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.StrictClosedList, strict);
            }
        }

        [Fact]
        public void PastUncompletedTasksAreListedMovedCopiedAndDismissed()
        {
            // Uncompleted tasks come from past days, so a fixed future date cannot be used. The
            // GUID tag separates this run's tasks from any other task dated yesterday.
            DateTime yesterday = DateTime.Today.AddDays(-1);
            var target = new DateTime(2030, 2, 25);
            string tag = " " + Guid.NewGuid();
            int handled = Save("Handled" + tag, yesterday);
            int copied = Save("Copied" + tag, yesterday);
            int copiedToBacklog = Save("Copied to backlog" + tag, yesterday);
            int movedToBacklog = Save("Moved to backlog" + tag, yesterday);
            int movedWithAll = Save("Moved with all" + tag, yesterday, false);
            int dismissed = Save("Dismissed" + tag, yesterday);
            int recurring = Save("Recurring" + tag, yesterday);
            // A daily recurrence that starts and ends yesterday, applied to an already-saved task.
            _Facade.UpdateTask(null, recurring, new ActionRecurrencesEntity
            {
                Name = "Recurring" + tag, RecurrenceType = DitEnums.RecurrenceTypes.Daily, RecurrenceRange = DitEnums.RecurrenceRanges.EndByDate,
                Periodicity = 1, RecurrenceDateInterval = new DateInterval { FromDate = yesterday, ToDate = yesterday }, DurationMinutes = 30
            });

            var uncompleted = _Facade.GetUncompletedTasks(null).Cast<UncompletedTask>().Where(t => t.Description.EndsWith(tag)).ToList();
            // All seven tasks, including the urgent one and the recurring one, show up as
            // uncompleted for yesterday.
            Assert.Equal(7, uncompleted.Count);
            Assert.All(uncompleted, t => Assert.Equal(yesterday, t.WorkingDate));

            _Facade.HandleUncompletedTasks(null, new ArrayList { handled }, target);
            _Facade.CopyUncompletedTasks(null, new ArrayList { copied }, target);
            _Facade.CopyUncompletedTasksToBacklog(null, new ArrayList { copiedToBacklog, recurring });
            _Facade.MoveUncompletedTasksToBacklog(null, new ArrayList { movedToBacklog });
            _Facade.DismissUncompletedTasks(null, new ArrayList { dismissed });
            // With no id list, every remaining uncompleted task is moved to the backlog. Only
            // movedWithAll is still left at this point, as the later assertion on its id shows.
            _Facade.MoveUncompletedTasksToBacklog(null);

            Assert.Empty(_Facade.GetUncompletedTasks(null).Cast<UncompletedTask>().Where(t => t.Description.EndsWith(tag)));
            // The handled task and the copied task land on the target day in call order.
            Assert.Equal(new[] { "Handled" + tag, "Copied" + tag }, _Facade.LoadClosedListTasks(null, target).Cast<TaskSummary>().Select(t => t.Description));
            var backlog = _Facade.LoadBacklogTasks(null).Cast<TaskSummary>().Where(t => t.Description.EndsWith(tag)).ToList();
            // Backlog order follows the calls: both copies first, in list order, then the two
            // moves.
            Assert.Equal(new[] { "Copied to backlog", "Recurring", "Moved to backlog", "Moved with all" }, backlog.Select(t => t.Description.Replace(tag, "")));
            // Moved tasks keep their ids in the backlog.
            Assert.Contains(backlog, t => (int)t.Id == movedToBacklog);
            Assert.Contains(backlog, t => (int)t.Id == movedWithAll);
            var yesterdays = _Facade.LoadClosedListTasks(null, yesterday).Cast<ClosedListTaskSummary>().Where(t => t.Description.EndsWith(tag)).ToList();
            Assert.Equal((int)DitEnums.TaskTypes.Dismissed, yesterdays.Single(t => (int)t.Id == dismissed).TaskTypeId);
            Assert.True(yesterdays.Single(t => (int)t.Id == dismissed).IsCompleted);
            // Copying an uncompleted task to a day marks the source as Dismissed, the same type an
            // explicit dismiss gives.
            Assert.Equal((int)DitEnums.TaskTypes.Dismissed, yesterdays.Single(t => (int)t.Id == copied).TaskTypeId);
            // Copying the recurring task to the backlog marks its original as completed.
            Assert.True(yesterdays.Single(t => (int)t.Id == recurring).IsCompleted);
        }
    }
}
