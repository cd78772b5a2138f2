using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Reports;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Extensions;
using DallaNex.Server.Services;
using DevExpress.XtraScheduler;
using NConstruct.Server.Common.Core.Localization;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Rules of the client's own classes that the jobs rest on: the start-up handling of past
    /// uncompleted tasks, the recurrence dialog, the summary and group report tables, the Android
    /// hub client and the task timer's caption.
    /// </summary>
    [Collection("Database")]
    public class ClientGapsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        [Fact]
        public void PastUncompletedTasksStayOrGoToTheBacklogAsTheStartUpSettingSays()
        {
            const DitEnums.UserSettingsKeys key = DitEnums.UserSettingsKeys.ActionForUncompletedTasks;
            string setting = _Facade.UserSetting(key);
            string description = "Left over " + Guid.NewGuid();
            int id = (int)_Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, description, 30, false, true, 1, -1, DateTime.Today.AddDays(-1), null, 0)).Id;
            Func<bool> isUncompleted = () => _Facade.GetUncompletedTasks(null).Cast<UncompletedTask>().Any(t => (int)t.Id == id);
            try
            {
                _Facade.SaveUserSetting(null, key, DitEnums.ActionForUncompletedTasks.DoNothing.ToString());
                new UncompletedTasksManager().HandleUncompletedTasks();
                Assert.True(isUncompleted());

                _Facade.SaveUserSetting(null, key, DitEnums.ActionForUncompletedTasks.CopyToBacklog.ToString());
                new UncompletedTasksManager().HandleUncompletedTasks();
                Assert.False(isUncompleted());
                Assert.Contains(_Facade.LoadBacklogTasks(null).Cast<TaskSummary>(), t => t.Description == description);
            }
            finally
            {
                _Facade.SaveUserSetting(null, key, setting);
            }
        }

        [Fact]
        public void RecurrenceDialogConfirmsThePatternsRuleDescriptionAndDurationAsItShowedThem()
        {
            var weekly = Pattern("Team call", 45, RecurrenceType.Weekly, WeekDays.Monday | WeekDays.Wednesday, WeekOfMonth.None, RecurrenceRange.OccurrenceCount);
            weekly.RecurrenceInfo.Periodicity = 2;
            weekly.RecurrenceInfo.OccurrenceCount = 5;
            var monthly = Pattern("Invoices", 90, RecurrenceType.Monthly, WeekDays.Friday, WeekOfMonth.Last, RecurrenceRange.EndByDate);
            monthly.RecurrenceInfo.End = new DateTime(2036, 12, 31);
            var everyWeekday = Pattern("Mail", 15, RecurrenceType.Daily, WeekDays.WorkDays, WeekOfMonth.None, RecurrenceRange.NoEndDate);

            foreach (Appointment pattern in new[] { weekly, monthly, everyWeekday })
            {
                var before = Describe(pattern.RecurrenceInfo);
                RecurrenceInfo confirmed = null;
                string description = null;
                int duration = 0;
                using (var form = new ActionRecurrenceForm(pattern, FirstDayOfWeek.Monday, null, new DateTime(2036, 3, 3)))
                {
                    form.OnRaiseConfirm += (info, text, minutes) =>
                    {
                        confirmed = info;
                        description = text;
                        duration = minutes;
                    };
                    typeof(ActionRecurrenceForm).GetMethod("OnConfirmButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                                .Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.Same(pattern.RecurrenceInfo, confirmed);
                Assert.Equal(before, Describe(confirmed));
                Assert.Equal(pattern.Description, description);
                Assert.Equal((int)pattern.Duration.TotalMinutes, duration);
            }
        }

        [Fact]
        public void SummaryReportJoinsTheDaysOfItsThreeListsAndGroupReportSumsEachGroup()
        {
            var days = new[] { new DateTime(2036, 5, 4), new DateTime(2036, 5, 5) };
            var data = new TaskSummaryReportData
            {
                TaskCompletenessData = new TaskCompleteness { RecordList = days.Select((d, i) => new CompletenessTask { Date = d, Completed = i + 1, Uncompleted = 2 }).ToList() },
                WorkloadMonthlyData = new WorkloadMonthly { RecordList = days.Select((d, i) => new WorkloadDaily { Date = d, PlannedTimeMinutes = 90, RealisedTimeMinutes = 30 * i }).ToList() },
                PlannedAndUrgentTasksMonthly = new PlannedAndUrgentTasksMonthly { RecordList = days.Select((d, i) => new PlannedAndUrgentTaskDaily { Date = d, PlannedTaskItems = 3, UrgentTaskItems = i }).ToList() }
            };
            DataTable summary = TasksSummaryReport.CreateSummaryTable(data, DitEnums.TimePeriodTypes.Weekly);
            Assert.Equal(new[] { days[0].ToShortDateString(), "1", "2", "1.5", "0", "3", "0" }, Cells(summary.Rows[0]));
            Assert.Equal(new[] { days[1].ToShortDateString(), "2", "2", "1.5", "0.5", "3", "1" }, Cells(summary.Rows[1]));

            var tasks = new List<TaskToPrint>
            {
                new TaskToPrint("Home", 1, "Garden", 30) { WorkingDate = days[1] },
                new TaskToPrint(null, 2, "Mail", 15) { WorkingDate = days[0] },
                new TaskToPrint("Home", 3, "Kitchen", 45) { WorkingDate = days[0] }
            };
            string noGroup = LocalizationManager.GetLocalizedText("NoGroup");
            DataTable groups = GroupSummaryReport.CreateTasksTable(tasks, true);
            Assert.Equal(new[] { new[] { "Home", "2", "1:15" }, new[] { noGroup, "1", "0:15" } }.OrderBy(r => r[0], StringComparer.Ordinal),
                         groups.Rows.Cast<DataRow>().Select(Cells));
            DataTable details = GroupSummaryReport.CreateTasksTable(tasks, false);
            Assert.Equal(new[] { "Kitchen", "Garden" }, details.Rows.Cast<DataRow>().Where(r => (string)r["TaskGroup"] == "Home").Select(r => (string)r["Description"]));
        }

        /// <summary>
        /// The hub answers as the WCF contract writes its replies; the client reads them from the
        /// address of the AndroidHubURL setting (127.0.0.1:18731/hub/ in the tests' App.config).
        /// </summary>
        [Fact]
        public void AndroidHubClientAsksWithEmailAndPinAndReadsTheHubsReplies()
        {
            var requests = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:18731/hub/");
                listener.Start();
                var server = new Thread(() =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        HttpListenerContext context = listener.GetContext();
                        string path = context.Request.RawUrl;
                        requests.Add(path);
                        string reply = path.Contains("/Import/")
                            ? "<ArrayOfstring xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"><string>1|Buy milk|30</string><string>2|Call Ann|15</string></ArrayOfstring>"
                            : "<boolean xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">" + (path.EndsWith("/1234") ? "true" : "false") + "</boolean>";
                        byte[] body = Encoding.UTF8.GetBytes(reply);
                        context.Response.ContentType = "application/xml";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                server.Start();

                var client = new AndroidImportClient();
                Assert.True(client.Authentication("ann@mail.example", "1234"));
                Assert.False(client.Authentication("ann@mail.example", "9999"));
                Assert.Equal(new[] { "1|Buy milk|30", "2|Call Ann|15" }, client.Import("ann@mail.example", "1234"));
                server.Join();
            }
            Assert.Equal(new[] { "/hub/Authentication/ann%40mail.example/1234", "/hub/Authentication/ann%40mail.example/9999", "/hub/Import/ann%40mail.example/1234" }, requests);
        }

        [Fact]
        public void TimerCaptionShowsMinutesAndSecondsAndHoursFromOneHourOn()
        {
            Assert.Equal("04:05", new TimeSpan(0, 4, 5).GetTimerCaptionFromTimeSpan());
            Assert.Equal("00:00", TimeSpan.Zero.GetTimerCaptionFromTimeSpan());
            Assert.Equal("01:23:45", new TimeSpan(1, 23, 45).GetTimerCaptionFromTimeSpan());
        }

        private static Appointment Pattern(string description, int minutes, RecurrenceType type, WeekDays weekDays, WeekOfMonth weekOfMonth, RecurrenceRange range)
        {
            var pattern = new Appointment(AppointmentType.Pattern) { Description = description, Duration = TimeSpan.FromMinutes(minutes) };
            pattern.RecurrenceInfo.Type = type;
            pattern.RecurrenceInfo.WeekDays = weekDays;
            pattern.RecurrenceInfo.WeekOfMonth = weekOfMonth;
            pattern.RecurrenceInfo.Range = range;
            pattern.RecurrenceInfo.Start = new DateTime(2036, 3, 2);
            return pattern;
        }

        private static string Describe(RecurrenceInfo info)
        {
            string end = info.Range == RecurrenceRange.EndByDate ? info.End.ToShortDateString() : "";
            string count = info.Range == RecurrenceRange.OccurrenceCount ? info.OccurrenceCount.ToString() : "";
            string weekDays = info.Type == RecurrenceType.Weekly || info.WeekOfMonth != WeekOfMonth.None || info.WeekDays == WeekDays.WorkDays ? info.WeekDays.ToString() : "";
            return string.Join(";", info.Type, info.Periodicity, weekDays, info.WeekOfMonth, info.Start.ToShortDateString(), info.Range, end, count);
        }

        private static string[] Cells(DataRow row)
        {
            return row.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
