/*
 * Builds the working-day report, the closed-list pie chart, the interval form and the summary and
 * group reports on tasks the tests save through the facade, then reads what they show. The reports
 * and forms keep their labels and grids in non-public fields, so Field reaches them by reflection,
 * and Invoke calls the forms' private event handlers directly instead of clicking. Each assertion
 * is traced from exactly the tasks saved in the same test. Both tests share the "Database"
 * collection, so xUnit never runs them in parallel with the other database tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DallaNex.Client.Controls.Charts;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Reports;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraCharts;
using NConstruct.Server.Data.Core.Components;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The reports and the pie chart as the main window builds them, on tasks of the year 2046 that
    /// the tests save through the server. Nothing is previewed or printed.
    /// </summary>
    [Collection("Database")]
    public class ReportFormsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// insideClosedList picks the action: true saves the task for today's closed list, false
        /// saves it as urgent. type 1 is the default when no other type is given, and -1 fills the
        /// slot that ReportsTests names availableMinutes.
        /// </summary>
        private void Save(string description, DateTime date, int? minutes, bool completed, bool insideClosedList = true, string group = null, int type = 1)
        {
            var action = insideClosedList ? DitEnums.TaskTypeAction.Today : DitEnums.TaskTypeAction.Urgent;
            _Facade.SaveTask(null, new TaskContext(action, description, minutes, completed, insideClosedList, type, -1, date, group, 0));
        }

        /// <summary>
        /// Looks up a private instance field by name on the runtime type. A wrong name makes
        /// GetField return null, so the call throws NullReferenceException, and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string Text(object report, string label)
        {
            return Field<DevExpress.XtraReports.UI.XRLabel>(report, label).Text;
        }

        [Fact]
        public void WorkingDayReportAndPieChartShowTheDaysTasks()
        {
            var date = new DateTime(2046, 3, 5);
            // Three tasks count for the report: 30 minutes done, 45 open and 15 urgent. The
            // completed 20-minute break is saved alongside them.
            Save("Day report done", date, 30, true);
            Save("Day report open", date, 45, false);
            Save("Day report urgent", date, 15, false, false);
            Save("Day report break", date, 20, true, type: (int)DitEnums.TaskTypes.Break);

            var report = new WorkingDayReport(date);

            // Planned 1:30 is 30 + 45 + 15 minutes with the break left out. Realised 0:30 is only
            // the completed 30-minute task, and 1/3 counts it against the three non-break tasks.
            Assert.Equal("Planned working time: 1:30", Text(report, "_PlannedWorkingTimeLabel"));
            Assert.Equal("Realised working time: 0:30", Text(report, "_RealisedWorkingTimeLabel"));
            Assert.Equal("Tasks completed: 1/3", Text(report, "_TasksCompletedLabel"));
            Assert.Contains(date.ToLongDateString(), Text(report, "_ReportCaptionLabel"));
            // The grid's data source is a DataTable. The descriptions are sorted before comparing,
            // so row order does not matter.
            var rows = (DataTable)Field<DevExpress.XtraGrid.GridControl>(report, "_TasksGridControl").DataSource;
            Assert.Equal(new[] { "Day report done", "Day report open", "Day report urgent" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["Description"]).OrderBy(d => d));

            // The closed list holds the break too; the urgent task is not in it.
            var tasks = _Facade.LoadClosedListTasks(null, date);
            // By time the sums are minutes, otherwise task counts. Closed is 30 done + 20 break =
            // 50 minutes, or 2 tasks. Open is the single 45-minute task. TaskCompletedCount is 2
            // in both modes.
            foreach (bool byTime in new[] { true, false })
            {
                var chart = new ClosedTasksPieChart(new ChartControl(), byTime);
                var pie = chart.FindTasks(tasks);
                Assert.Equal(byTime ? 50 : 2, pie["Closed"].SumOfClosed);
                Assert.Equal(byTime ? 45 : 1, pie["Opened"].SumOfOpened);
                Assert.Equal(2, chart.TaskCompletedCount);
            }
        }

        [Fact]
        public void SummaryAndGroupReportsShowTheChosenPeriodsTasks()
        {
            var monday = new DateTime(2046, 4, 2);
            Save("Week done", monday, 30, true, group: "Reports2046");
            Save("Week open", monday.AddDays(2), 45, false, group: "Reports2046");
            Save("Week urgent", monday.AddDays(2), 20, false, false);
            Save("Next week", monday.AddDays(7), 60, true, group: "Reports2046");

            DateInterval interval = null;
            object sender = null;
            // The form gets a day three days after monday and the weekly period. Confirming before
            // anyone subscribes must not throw. Only the second confirm, after subscribing,
            // delivers the interval.
            using (var form = new TasksSummaryIntervalDefinitionForm(monday.AddDays(3), DitEnums.TimePeriodTypes.Weekly))
            {
                Invoke(form, "OnFormLoad");
                Invoke(form, "OnConfirmButtonClick");
                form.ConfirmTasksSummaryInterval += (s, e) =>
                {
                    sender = s;
                    interval = ((DateIntervalEventArgs)e).DateInterval;
                };
                Invoke(form, "OnConfirmButtonClick");
                Assert.Same(form, sender);
            }
            // The week starts on the culture's first day. On a Monday-first culture it begins at
            // monday, otherwise the test expects the day before.
            Assert.Equal(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Monday ? monday : monday.AddDays(-1), interval.FromDate);

            // Runs to the last millisecond before monday + 7, so Next week falls outside the
            // interval.
            interval = new DateInterval { FromDate = monday, ToDate = monday.AddDays(7).AddMilliseconds(-1) };
            var summary = new TasksSummaryReport(interval, DitEnums.TimePeriodTypes.Weekly);
            // Done, open and urgent fall in the week: 1 completed, 2 not. The two planned tasks
            // take 30 + 45 = 1:15 and the urgent one 0:20.
            Assert.Equal("Tasks completed: 1, uncompleted: 2", Text(summary, "_TasksCompletedLabel"));
            Assert.EndsWith("average realised time: 0:30", Text(summary, "_WorkloadLabel"));
            Assert.Equal("Planned tasks: 2 (1:15), urgent tasks: 1 (0:20)", Text(summary, "_PlannedAndUrgentTasksLabel"));
            var days = (DataTable)Field<DevExpress.XtraGrid.GridControl>(summary, "_SummaryGridControl").DataSource;
            // One row per day. Row 2 is monday + 2, whose open and urgent tasks make 2
            // uncompleted, stored as a long.
            Assert.Equal(7, days.Rows.Count);
            Assert.Equal(2L, days.Rows[2]["Uncompleted"]);

            var all = new IncludeOptions { ShowRepetitive = true, ShowUnfinished = true, ShowDismissed = true };
            var groups = new List<string> { "Reports2046" };
            var detail = new GroupSummaryReport(new DateIntervalAndGroupsEventArgs(interval, groups, false, all));
            // With every include option the group holds Week done and Week open, 30 + 45 = 1:15.
            // Next week lies outside the interval.
            Assert.Equal("Tasks: 2, time: 1:15", Text(detail, "_TotalLabel"));
            // With the third argument true and only ShowRepetitive set, the grid row is the group
            // name, 1 task and 0:30, which is the completed task alone.
            var onlyGroups = new GroupSummaryReport(new DateIntervalAndGroupsEventArgs(interval, groups, true, new IncludeOptions { ShowRepetitive = true }));
            var rows = (DataTable)Field<DevExpress.XtraGrid.GridControl>(onlyGroups, "_TasksGridControl").DataSource;
            Assert.Equal(new object[] { "Reports2046", 1, "0:30" }, rows.Rows[0].ItemArray);
        }

        /// <summary>
        /// Passes the form as sender and EventArgs.Empty, matching an EventHandler signature. A
        /// wrong handler name makes GetMethod return null and the call throw
        /// NullReferenceException.
        /// </summary>
        private static void Invoke(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}
