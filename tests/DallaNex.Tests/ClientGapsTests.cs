/*
 * Exercises client classes against the shared test database: a facade reads and saves settings and
 * tasks, and the forms are driven by calling their non-public click handlers through reflection,
 * so no window is shown. The start-up test changes a user setting and puts the old value back in a
 * finally block. The two pattern tests build appointments with Pattern, and the dialog test
 * compares rules through the Describe text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using AndroidHub;
using DallaNex.Client.Common;
using DallaNex.Client.Common.Managers;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Extensions;
using DallaNex.Server.Services;
using DevExpress.XtraScheduler;
using NConstruct.Client.Common;
using NConstruct.Client.Controls.Dx.Core.Controls;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Rules of the client's own classes that the jobs rest on: the start-up handling of past
    /// uncompleted tasks, the recurrence dialog, the pattern list's removal, the Android hub
    /// sign-in and the task timer's caption.
    /// </summary>
    [Collection("Database")]
    public class ClientGapsTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own facade.
        /// </summary>
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        [Fact]
        public void PastUncompletedTasksStayOrGoToTheBacklogAsTheStartUpSettingSays()
        {
            const DitEnums.UserSettingsKeys key = DitEnums.UserSettingsKeys.ActionForUncompletedTasks;
            // The current value is kept so the finally block can restore it whatever the
            // assertions do.
            string setting = _Facade.UserSetting(key);
            string description = "Left over " + Guid.NewGuid();
            // The task's date is yesterday's, which makes it the past task this test follows by
            // its id; the GUID keeps its description unique for the backlog check.
            int id = (int)_Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, description, 30, false, true, 1, -1, DateTime.Today.AddDays(-1), null, 0)).Id;
            // Queries afresh on every call, so each assertion sees the state after the latest
            // handling run.
            Func<bool> isUncompleted = () => _Facade.GetUncompletedTasks(null).Cast<UncompletedTask>().Any(t => (int)t.Id == id);
            try
            {
                _Facade.SaveUserSetting(null, key, DitEnums.ActionForUncompletedTasks.DoNothing.ToString());
                // With DoNothing the handling leaves the task in the uncompleted list.
                new UncompletedTasksManager().HandleUncompletedTasks();
                Assert.True(isUncompleted());

                _Facade.SaveUserSetting(null, key, DitEnums.ActionForUncompletedTasks.CopyToBacklog.ToString());
                // With CopyToBacklog the task leaves the uncompleted list, and a backlog task with
                // the same description must exist.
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
            // Every second week on Monday and Wednesday, ending after 5 occurrences.
            var weekly = Pattern("Team call", 45, RecurrenceType.Weekly, WeekDays.Monday | WeekDays.Wednesday, WeekOfMonth.None, RecurrenceRange.OccurrenceCount);
            weekly.RecurrenceInfo.Periodicity = 2;
            weekly.RecurrenceInfo.OccurrenceCount = 5;
            // The last Friday of each month, ending on a fixed date.
            var monthly = Pattern("Invoices", 90, RecurrenceType.Monthly, WeekDays.Friday, WeekOfMonth.Last, RecurrenceRange.EndByDate);
            monthly.RecurrenceInfo.End = new DateTime(2036, 12, 31);
            // Each work day, with no end.
            var everyWeekday = Pattern("Mail", 15, RecurrenceType.Daily, WeekDays.WorkDays, WeekOfMonth.None, RecurrenceRange.NoEndDate);

            foreach (Appointment pattern in new[] { weekly, monthly, everyWeekday })
            {
                // Taken before the form opens, so any change the dialog makes to the rule shows up
                // as a different text.
                var before = Describe(pattern.RecurrenceInfo);
                RecurrenceInfo confirmed = null;
                string description = null;
                int duration = 0;
                using (var form = new ActionRecurrenceForm(pattern, FirstDayOfWeek.Monday, null, new DateTime(2036, 3, 3)))
                {
                    // The handler copies the confirmed values out for the assertions after the
                    // form is disposed.
                    form.OnRaiseConfirm += (info, text, minutes) =>
                    {
                        confirmed = info;
                        description = text;
                        duration = minutes;
                    };
                    // If the handler is renamed, GetMethod returns null and the Invoke call
                    // throws.
                    typeof(ActionRecurrenceForm).GetMethod("OnConfirmButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                                .Invoke(form, new object[] { null, EventArgs.Empty });
                }
                // The same instance must come back, with its rule unchanged and the pattern's own
                // description and duration, for example 45 for the weekly pattern.
                Assert.Same(pattern.RecurrenceInfo, confirmed);
                Assert.Equal(before, Describe(confirmed));
                Assert.Equal(pattern.Description, description);
                Assert.Equal((int)pattern.Duration.TotalMinutes, duration);
            }
        }

        /// <summary>
        /// The main window imports from the hub only after the hub accepts the stored email and
        /// PIN.
        /// </summary>
        [Fact]
        public void AndroidHubAcceptsOnlyTheAccountsEmailAndPin()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "@ann@mail.example 1234", "1|Buy milk|1|3.2.2037|1|NULL" });
            // The hub reads the account and tasks from the temp file and is disposed at the end of
            // the block.
            using (var hub = new AndroidHubServer(ConfigurationManager.AppSettings["AndroidHubURL"], file))
            {
                hub.Start();
                var client = new AndroidImportClient();
                // The right PIN is accepted and a wrong one is refused for the same email.
                Assert.True(client.Authentication("ann@mail.example", "1234"));
                Assert.False(client.Authentication("ann@mail.example", "9999"));
            }
            File.Delete(file);
        }

        [Fact]
        public void TimerCaptionShowsMinutesAndSecondsAndHoursFromOneHourOn()
        {
            // Under one hour only minutes and seconds are shown, so 4 min 5 s gives 04:05; 1 h 23
            // min 45 s adds the hours field.
            Assert.Equal("04:05", new TimeSpan(0, 4, 5).GetTimerCaptionFromTimeSpan());
            Assert.Equal("00:00", TimeSpan.Zero.GetTimerCaptionFromTimeSpan());
            Assert.Equal("01:23:45", new TimeSpan(1, 23, 45).GetTimerCaptionFromTimeSpan());
        }

        /// <summary>
        /// Remove recurrence in the edit dialog of the pattern list removes the pattern the list's
        /// Edit opened.
        /// </summary>
        [Fact]
        public void PatternListsEditDialogRemovesTheEditedPattern()
        {
            var pattern = Pattern("Removed 2036", 30, RecurrenceType.Daily, WeekDays.EveryDay, WeekOfMonth.None, RecurrenceRange.NoEndDate);
            // The pattern is stored first, so the list has a saved entity whose id the last
            // assertion can look for.
            var saved = (ActionRecurrencesEntity)Remote.GetInstance().Save(AppointmentTransformer.GetInstance().CreateActionRecurrence(pattern, 30));
            using (var form = new RemovingPatternGridForm())
            {
                ((NcXtraGrid)typeof(RecurrencePatternGridForm).GetField("_RepetitiveTasksGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).MakeRowVisible(saved);
                typeof(RecurrencePatternGridForm).GetMethod("OnEditButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            }
            // object.Equals compares the ids by value even when they are boxed.
            Assert.DoesNotContain(Remote.GetInstance().LoadEntityList(typeof(ActionRecurrencesEntity)).Cast<ActionRecurrencesEntity>(), r => Equals(r.Id, saved.Id));
        }

        /// <summary>
        /// The pattern list whose edit dialog is answered at once with Remove recurrence.
        /// </summary>
        private class RemovingPatternGridForm : RecurrencePatternGridForm
        {
            public RemovingPatternGridForm() : base(null, new SchedulerStorage(), new SchedulerStorage(), new WorkingDayForm())
            {
            }

            /// <summary>
            /// Skips the dialog and answers at once with Remove recurrence for the pattern that
            /// Edit passed in.
            /// </summary>
            public override void ShowEditForm(Appointment recurrencePattern)
            {
                OnRemoveRecurrence(recurrencePattern.RecurrenceInfo, recurrencePattern.Description, false);
            }
        }

        /// <summary>
        /// Every pattern starts on the same date, so only the arguments given here tell them apart.
        /// </summary>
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
            // The end date and the count are only written for the range that uses them, and are
            // left empty otherwise.
            string end = info.Range == RecurrenceRange.EndByDate ? info.End.ToShortDateString() : "";
            string count = info.Range == RecurrenceRange.OccurrenceCount ? info.OccurrenceCount.ToString() : "";
            // Week days are only written where the rule uses them: weekly, a set week of month, or
            // work days. This keeps the unused default on other rules out of the text.
            string weekDays = info.Type == RecurrenceType.Weekly || info.WeekOfMonth != WeekOfMonth.None || info.WeekDays == WeekDays.WorkDays ? info.WeekDays.ToString() : "";
            // For the weekly pattern the text holds Weekly, 2, its days, None, the start date,
            // OccurrenceCount, an empty end field and 5.
            return string.Join(";", info.Type, info.Periodicity, weekDays, info.WeekOfMonth, info.Start.ToShortDateString(), info.Range, end, count);
        }
    }
}
