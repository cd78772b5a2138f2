/*
 * Tests the day lists of the facade against the shared test database. Tasks are saved through
 * SaveTask with a TaskContext, then read back through the load methods, the list-closing calls and
 * the available-minutes calls. Every class in the "Database" collection shares one database, and
 * rows written by earlier tests stay in it. So each test either uses dates in 2030 that no other
 * test writes to, or tags its descriptions with a GUID and looks for them with Contains.
 */
using System;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The collection attribute makes xUnit give this class the single DatabaseFixture, so the
    /// schema exists before the first test. It also keeps these tests from running in parallel with
    /// the other classes of the collection.
    /// </summary>
    [Collection("Database")]
    public class DayListsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Saves one task of 30 minutes and returns the id the facade gave it. The default of -1
        /// for availableMinutes lets a new day take its minutes from the user setting, as the last
        /// test checks.
        /// </summary>
        private int Save(DitEnums.TaskTypeAction action, string description, bool insideClosedList, DateTime date, int availableMinutes = -1, bool completed = false)
        {
            return (int)_Facade.SaveTask(null, new TaskContext(action, description, 30, completed, insideClosedList, 1, availableMinutes, date, null, 0)).Id;
        }

        [Fact]
        public void TaskSavedForADayIsLoadedInThatDaysClosedList()
        {
            var date = new DateTime(2030, 1, 7);
            // The task is saved with insideClosedList true and 45 minutes, so the assert below
            // expects it in that day's closed list with that duration.
            _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Write the report", 45, false, true, 1, -1, date, null, 0));

            var tasks = _Facade.LoadClosedListTasks(null, date);

            Assert.Contains(tasks.Cast<ClosedListTaskSummary>(), t => t.Description == "Write the report" && t.DurationMinutes == 45);
        }

        [Fact]
        public void LoadAllSplitsADayIntoClosedUrgentTomorrowAndBacklogLists()
        {
            var date = new DateTime(2030, 1, 14);
            // The 300 minutes saved with the day's first task are what LoadAll reports as
            // AvailableMinutes.
            Save(DitEnums.TaskTypeAction.Today, "LoadAll closed", true, date, 300);
            Save(DitEnums.TaskTypeAction.Urgent, "LoadAll urgent", false, date);
            // This task is saved on the next day, yet LoadAll for the earlier date returns it as
            // TomorrowsTasks. LoadTomorrowsTasks, below, is instead called with the later date
            // itself.
            Save(DitEnums.TaskTypeAction.Tomorrow, "LoadAll tomorrow", true, date.AddDays(1));
            _Facade.AddBacklogTask(null, "LoadAll backlog");

            DitData data = _Facade.LoadAll(null, date);

            // Exact equality holds because 14 and 15 January 2030 are used by this test only. The
            // backlog is shared by all tests, so it is checked with Contains only.
            Assert.Equal(new[] { "LoadAll closed" }, data.ClosedListTasks.Cast<TaskSummary>().Select(t => t.Description));
            Assert.Equal(new[] { "LoadAll urgent" }, data.TodaysUrgentTasks.Cast<TaskSummary>().Select(t => t.Description));
            Assert.Equal(new[] { "LoadAll tomorrow" }, data.TomorrowsTasks.Cast<TaskSummary>().Select(t => t.Description));
            Assert.Contains(data.BacklogTasks.Cast<TaskSummary>(), t => t.Description == "LoadAll backlog");
            Assert.Equal(300, data.AvailableMinutes);
            Assert.Equal(new[] { "LoadAll urgent" }, _Facade.LoadTodaysUrgentTasks(null, date).Cast<TaskSummary>().Select(t => t.Description));
            Assert.Equal(new[] { "LoadAll tomorrow" }, _Facade.LoadTomorrowsTasks(null, date.AddDays(1)).Cast<TaskSummary>().Select(t => t.Description));
            Assert.Contains(_Facade.LoadBacklogTasks(null).Cast<TaskSummary>(), t => t.Description == "LoadAll backlog");
        }

        [Fact]
        public void GetInitDataLoadsTodayTaskTypesBacklogHistoryAndClosedFlags()
        {
            // Today is shared with other tests and with earlier runs, so a GUID makes the
            // description unique.
            string description = "InitData " + Guid.NewGuid();
            Save(DitEnums.TaskTypeAction.Today, description, true, DateTime.Today);
            Save(DitEnums.TaskTypeAction.Today, "InitData yesterday " + Guid.NewGuid(), true, DateTime.Today.AddDays(-1), completed: true);
            // Records today's backlog count before the new backlog task. The assert after
            // GetInitData then compares against before + 1, whatever rows other tests left in the
            // backlog.
            _Facade.UpdateBacklogTasksCount(null);
            int? before = _Facade.GetInitData(null, null, null).BacklogHistoryDtos.Single(h => h.WorkingDate == DateTime.Today).BacklogTasksCount;
            _Facade.AddBacklogTask(null, "InitData backlog");
            _Facade.UpdateBacklogTasksCount(null);

            InitData data = _Facade.GetInitData(null, null, null);

            Assert.Contains(data.DitData.ClosedListTasks.Cast<TaskSummary>(), t => t.Description == description);
            // Expects exactly the five task type ids 1 to 5 in the upgraded database.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, data.TaskTypes.Cast<TaskTypesEntity>().Select(t => (int)t.Id).OrderBy(i => i));
            // Only days whose backlog count was recorded: today, not yesterday.
            Assert.Equal(before + 1, data.BacklogHistoryDtos.Single(h => h.WorkingDate == DateTime.Today).BacklogTasksCount);
            Assert.DoesNotContain(data.BacklogHistoryDtos, h => h.WorkingDate == DateTime.Today.AddDays(-1));
            // Compares First with IsListClosed for today, without assuming whether today is
            // closed.
            Assert.Equal(_Facade.IsListClosed(null, DateTime.Today), data.AreListsClosed.First);
        }

        [Fact]
        public void CloseListClosesADayWithClosedListTasksOnly()
        {
            var date = new DateTime(2030, 1, 21);
            var urgentOnly = new DateTime(2030, 1, 23);
            Save(DitEnums.TaskTypeAction.Today, "Close me", true, date);
            // The second day gets only an urgent task, with insideClosedList false.
            Save(DitEnums.TaskTypeAction.Urgent, "Urgent only", false, urgentOnly);
            Assert.False(_Facade.IsListClosed(null, date));

            _Facade.CloseList(null, date);
            // Closing a day that has no closed-list task leaves it open, as the assert below
            // shows.
            _Facade.CloseList(null, urgentOnly);

            Assert.True(_Facade.IsListClosed(null, date));
            Assert.False(_Facade.IsListClosed(null, urgentOnly));
            // From the asserts, First is the given day and Second is the day after. For 20
            // January, Second is true because 21 January was closed.
            var lists = _Facade.AreListsClosed(null, date);
            Assert.True(lists.First);
            Assert.False(lists.Second);
            lists = _Facade.AreListsClosed(null, date.AddDays(-1));
            Assert.False(lists.First);
            Assert.True(lists.Second);
        }

        [Fact]
        public void AvailableMinutesDefaultToTheSettingUntilSaved()
        {
            var date = new DateTime(2030, 1, 28);
            // The setting is stored as a string, so it is parsed before comparing.
            int setting = int.Parse(_Facade.UserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
            Assert.Equal(setting, _Facade.GetAvailableMinutes(null, date));

            _Facade.SaveAvailableMinutes(null, 215, date);
            Assert.Equal(215, _Facade.GetAvailableMinutes(null, date));
            // A second save replaces the first: 190 replaces 215 rather than adding to it.
            _Facade.SaveAvailableMinutes(null, 190, date);
            Assert.Equal(190, _Facade.GetAvailableMinutes(null, date));

            // A task saved with -1 makes its new day with the setting's minutes.
            var newDay = new DateTime(2030, 1, 29);
            Save(DitEnums.TaskTypeAction.Today, "Default minutes", true, newDay);
            Assert.Equal(setting, _Facade.LoadAll(null, newDay).AvailableMinutes);
        }
    }
}
