/*
 * Calls the server facade directly, without any form, for text search, filtering by group and
 * include options, working-day report data and the weekly, monthly and annual summary data. Each
 * test saves its own tasks through Save, which returns the new task's id, and compares the
 * facade's results with totals worked out from those tasks. Breaks are saved next to ordinary
 * tasks in every test, so their exclusion from lists and sums is checked each time. Each test uses
 * its own dates, so the tasks of one stay out of the others' queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using NConstruct.Server.Data.Core.Components;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Search, print and report data. The summary reports own the year 2031; the other tests here
    /// use 2030.
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// availableMinutes goes into the TaskContext slot after type, with -1 when a test sets
        /// none. SaveTask's result carries the saved task's Id, cast here to int.
        /// </summary>
        private int Save(string description, DateTime date, int? minutes, bool completed, bool insideClosedList = true, int type = 1, string group = null, int availableMinutes = -1)
        {
            var action = insideClosedList ? DitEnums.TaskTypeAction.Today : DitEnums.TaskTypeAction.Urgent;
            return (int)_Facade.SaveTask(null, new TaskContext(action, description, minutes, completed, insideClosedList, type, availableMinutes, date, group, 0)).Id;
        }

        private static DateInterval Interval(DateTime from, DateTime to)
        {
            return new DateInterval { FromDate = from, ToDate = to };
        }

        [Fact]
        public void TextSearchFindsDatedAndBacklogTasksButNoBreaks()
        {
            var date = new DateTime(2030, 3, 4);
            int dated = Save("Call the zyxwv plumber", date, 10, false);
            Save("zyxwv break", date, 10, false, type: (int)DitEnums.TaskTypes.Break);
            // The backlog task is added without a date or minutes.
            int backlog = (int)_Facade.AddBacklogTask(null, "Pay the zyxwv bill").Id;

            // The search term is padded with spaces and is still expected to find both tasks.
            var found = _Facade.TextSearch(null, " zyxwv ");

            // The expected order is the backlog task first, then the dated one. The break
            // containing the same word is not returned.
            Assert.Equal(new[] { backlog, dated }, found.Select(t => (int)t.Id));
            Assert.Equal(date, found[1].WorkingDate);
            Assert.True(found[0].IsBacklogTask());
        }

        [Fact]
        public void GetTasksFiltersByGroupsAndIncludeOptions()
        {
            var from = new DateTime(2030, 3, 11);
            var to = new DateTime(2030, 3, 12);
            Save("Open A", from, 20, false, group: "A");
            Save("Done A", to, 30, true, group: "A");
            Save("Dismissed B", to, 10, false, type: (int)DitEnums.TaskTypes.Dismissed, group: "B");
            Save("No group", to, 15, false);
            Save("Break A", to, 15, false, type: (int)DitEnums.TaskTypes.Break, group: "A");
            Save("Outside A", to.AddDays(1), 5, false, group: "A");
            var all = new IncludeOptions { ShowRepetitive = true, ShowUnfinished = true, ShowDismissed = true };

            // Outside A, a day after the interval, adds no group. The ungrouped task adds a null
            // entry, which the next assertion checks separately.
            Assert.Equal(new[] { "A", "B" }, _Facade.GetGroups(null, Interval(from, to)).Where(g => g != null).OrderBy(g => g));
            Assert.Contains(null, _Facade.GetGroups(null, Interval(from, to)));
            // Group A yields only Open A and Done A, so Break A is dropped as a break and Outside
            // A by date. The NoGroup enum name, as a string, selects the task whose group is null.
            Assert.Equal(new[] { "Done A", "Open A" }, _Facade.GetTasks(null, Interval(from, to), new List<string> { "A" }, all).Select(t => t.Description).OrderBy(d => d));
            Assert.Equal(new[] { "Dismissed B", "No group" }, _Facade.GetTasks(null, Interval(from, to), new List<string> { "B", DitEnums.TaskGroups.NoGroup.ToString() }, all).Select(t => t.Description).OrderBy(d => d));
            var completedOnly = new IncludeOptions { ShowRepetitive = true };
            // With ShowUnfinished and ShowDismissed false, only the completed task remains across
            // all three groups.
            Assert.Equal(new[] { "Done A" }, _Facade.GetTasks(null, Interval(from, to), new List<string> { "A", "B", DitEnums.TaskGroups.NoGroup.ToString() }, completedOnly).Select(t => t.Description).OrderBy(d => d));
        }

        [Fact]
        public void WorkingDayReportLeavesOutBreaksAndSumsMinutes()
        {
            var date = new DateTime(2030, 3, 18);
            Save("Report done", date, 30, true);
            Save("Report done without time", date, null, true);
            Save("Report open", date, 45, false, false);
            Save("Report break", date, 15, true, type: (int)DitEnums.TaskTypes.Break);

            // Only the break is left out, and the urgent task stays in the list.
            WorkingDayReportSummary report = _Facade.GetWorkingDayReportData(null, date);

            // The list runs in save order, numbered 1 to 3.
            Assert.Equal(new[] { "Report done", "Report done without time", "Report open" }, report.List.Select(t => t.Description));
            Assert.Equal(new[] { 1, 2, 3 }, report.List.Select(t => t.SortOrder));
            // Planned 75 is 30 + 45, and the task with null minutes adds nothing. Realised 30
            // comes from the only completed task with minutes. Completed 2 counts both done tasks.
            Assert.Equal(75, report.Planned);
            Assert.Equal(30, report.Realised);
            Assert.Equal(2, report.Completed);
        }

        [Fact]
        public void SummaryReportsCountTasksAndMinutesForEachPeriod()
        {
            var monday = new DateTime(2031, 3, 3);
            var wednesday = new DateTime(2031, 3, 5);
            var april = new DateTime(2031, 4, 10);
            // availableMinutes sets a working day's available time: 300 on monday, 200 on
            // wednesday and 100 in April. Tasks saved without it pass -1.
            Save("Sum done", monday, 30, true, availableMinutes: 300);
            Save("Sum done without time", monday, null, true);
            Save("Sum open", monday, 45, false);
            Save("Sum urgent", monday, 20, false, false);
            Save("Sum break", monday, 15, true, type: (int)DitEnums.TaskTypes.Break);
            Save("Sum urgent without time", wednesday, null, false, false, availableMinutes: 200);
            Save("Sum april", april, null, true, availableMinutes: 100);

            foreach (var period in new[] { DitEnums.TimePeriodTypes.Weekly, DitEnums.TimePeriodTypes.Monthly })
            {
                // Both intervals cover monday and wednesday but not April, so every figure checked
                // in the loop is the same for week and month.
                var interval = period == DitEnums.TimePeriodTypes.Weekly ? Interval(monday, monday.AddDays(6)) : Interval(new DateTime(2031, 3, 1), new DateTime(2031, 3, 31));
                TaskSummaryReportData data = _Facade.LoadFinAndUnFinTaskResultData(null, interval, period);

                // Completed counts the two done tasks, not the break. Uncompleted counts open,
                // urgent and the urgent task without time on wednesday.
                Assert.Equal(2, data.TaskCompletenessData.SumOfCompletedTasks);
                Assert.Equal(3, data.TaskCompletenessData.SumOfUncompletedTasks);
                // One record per day: 7 for the week, 31 for March.
                Assert.Equal(period == DitEnums.TimePeriodTypes.Weekly ? 7 : 31, data.TaskCompletenessData.RecordList.Count);
                var mondayRow = data.TaskCompletenessData.RecordList.Cast<CompletenessTask>().Single(c => c.Date == monday);
                Assert.Equal(2, mondayRow.Completed);
                // monday's uncompleted tasks are the open and the urgent one. The wednesday task
                // is in its own row.
                Assert.Equal(2, mondayRow.Uncompleted);
                var workload = data.WorkloadMonthlyData.RecordList.Cast<WorkloadDaily>().ToList();
                // PlannedTimeMinutes is the day's available time, 300, not the 75 minutes of task
                // estimates. Realised 30 is the done task's minutes.
                Assert.Equal(300, workload.Single(w => w.Date == monday).PlannedTimeMinutes);
                Assert.Equal(30, workload.Single(w => w.Date == monday).RealisedTimeMinutes);
                // 250 matches the mean of monday's 300 and wednesday's 200. The realised average
                // stays 30 although wednesday realised nothing.
                Assert.Equal(250, data.WorkloadMonthlyData.AvgPlannedTime);
                Assert.Equal(30, data.WorkloadMonthlyData.AvgRealisedTime);
                var plannedAndUrgent = data.PlannedAndUrgentTasksMonthly;
                // Planned tasks are the three in the closed list, with 30 + 45 minutes. The urgent
                // tasks are the two urgent ones, and only one of them has minutes, 20.
                Assert.Equal(3, plannedAndUrgent.SumPlannedTasks);
                Assert.Equal(75, plannedAndUrgent.SumPlannedTaskTime);
                Assert.Equal(2, plannedAndUrgent.SumUrgentTasks);
                Assert.Equal(20, plannedAndUrgent.SumUrgentTaskTime);
            }

            // The annual view adds the April task, giving 12 monthly records and 3 completed tasks
            // in all.
            TaskSummaryReportData year = _Facade.LoadFinAndUnFinTaskResultData(null, Interval(new DateTime(2031, 1, 1), new DateTime(2031, 12, 31)), DitEnums.TimePeriodTypes.Annual);

            Assert.Equal(3, year.TaskCompletenessData.SumOfCompletedTasks);
            Assert.Equal(3, year.TaskCompletenessData.SumOfUncompletedTasks);
            Assert.Equal(12, year.TaskCompletenessData.RecordList.Count);
            // Monthly records are identified by SortIndex, 3 for March. March holds both dated
            // days: 2 completed, 3 uncompleted.
            var march = year.TaskCompletenessData.RecordList.Cast<CompletenessTask>().Single(c => c.SortIndex == 3);
            Assert.Equal(2, march.Completed);
            Assert.Equal(3, march.Uncompleted);
            var months = year.WorkloadMonthlyData.RecordList.Cast<WorkloadDaily>().ToList();
            // months[2] is March with 300 + 200 = 500 available minutes. months[3] is April with
            // 100 and no realised time, since its task has none.
            Assert.Equal(500, months[2].PlannedTimeMinutes);
            Assert.Equal(100, months[3].PlannedTimeMinutes);
            Assert.Equal(0, months[3].RealisedTimeMinutes);
            Assert.Equal(200, year.WorkloadMonthlyData.AvgPlannedTime);
            Assert.Equal(15, year.WorkloadMonthlyData.AvgRealisedTime);
            // The April task raises the year's planned tasks to 4, but its null minutes leave the
            // planned time at 75.
            Assert.Equal(4, year.PlannedAndUrgentTasksMonthly.SumPlannedTasks);
            Assert.Equal(75, year.PlannedAndUrgentTasksMonthly.SumPlannedTaskTime);
            Assert.Equal(20, year.PlannedAndUrgentTasksMonthly.SumUrgentTaskTime);
        }
    }
}
