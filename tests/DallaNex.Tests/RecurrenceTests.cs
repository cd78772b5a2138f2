/*
 * Tests recurrence patterns end to end against the database: tasks generated from patterns for a
 * day, tasks saved from appointment occurrences, removal of a pattern, and pattern edits made
 * through the main window's presenter and the pattern list form. AddTaskWithPattern builds a
 * pattern by turning a DevExpress pattern appointment into an ActionRecurrencesEntity and
 * attaching it to a new task with UpdateTask. Tasks reads a day back by exact description. Window
 * and ShowDay, together with the reflection helpers Call, Field and Set, reach non-public members
 * so the presenter flows can run without showing a form. Fixed days in 2032 and 2033 and unique
 * descriptions keep the tests from reading each other's tasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Presenters;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraScheduler;
using NConstruct.Client.Common;
using NConstruct.Server.Services.SystemRemote;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Recurrence patterns turned into tasks, in the years 2032-2033.
    /// </summary>
    [Collection("Database")]
    public class RecurrenceTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Saves a task on the day and gives it a pattern ending by the given day, the way the
        /// client's recurrence dialog does.
        /// </summary>
        private ActionRecurrencesEntity AddTaskWithPattern(DateTime day, string description, RecurrenceType type, WeekDays weekDays, DateTime end, bool isArchived = false)
        {
            // The first task is saved for the day with a 30-minute duration and the given
            // description.
            int taskId = (int)_Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, description, 30, false, true, 1, -1, day, null, 0)).Id;
            Appointment pattern = new SchedulerStorage().CreateAppointment(AppointmentType.Pattern);
            pattern.RecurrenceInfo.Start = day;
            pattern.RecurrenceInfo.End = end;
            pattern.RecurrenceInfo.Range = RecurrenceRange.EndByDate;
            pattern.RecurrenceInfo.Type = type;
            pattern.RecurrenceInfo.WeekDays = weekDays;
            pattern.Description = description;
            // The pattern's own duration is 45 minutes, unlike the task's 30, so generated tasks
            // can be told apart from the first one by duration.
            ActionRecurrencesEntity recurrence = AppointmentTransformer.GetInstance().CreateActionRecurrence(pattern, 45);
            // The archived flag is set before saving, which lets a test check that generation
            // skips archived patterns.
            recurrence.IsArchived = isArchived;
            // UpdateTask returns the saved recurrence, and tests use its Id and Name.
            return _Facade.UpdateTask(null, taskId, recurrence);
        }

        private List<ClosedListTaskSummary> Tasks(DateTime day, string description)
        {
            return _Facade.LoadClosedListTasks(null, day).Cast<ClosedListTaskSummary>().Where(t => t.Description == description).ToList();
        }

        [Fact]
        public void GeneratedTasksFallOnThePatternsDaysOnceAndNotOnDeletedOccurrences()
        {
            // The day is a Monday. The weekly pattern falls on days 0 and 2 of each week, and the
            // 13-day end covers two weeks.
            var monday = new DateTime(2032, 3, 1);
            AddTaskWithPattern(monday, "Weekly review 2032", RecurrenceType.Weekly, WeekDays.Monday | WeekDays.Wednesday, monday.AddDays(13));
            AddTaskWithPattern(monday, "Daily standup 2032", RecurrenceType.Daily, WeekDays.EveryDay, monday.AddDays(13));
            AddTaskWithPattern(monday, "Archived rule 2032", RecurrenceType.Daily, WeekDays.EveryDay, monday.AddDays(13), true);
            var storage = new SchedulerStorage();
            var outlookStorage = new SchedulerStorage();

            _Facade.GenerateRecurrentTasks(null, monday, storage, outlookStorage);

            Assert.Equal((int)DitEnums.TaskTypes.Recurrence, Assert.Single(Tasks(monday, "Weekly review 2032")).TaskTypeId);
            Assert.Single(Tasks(monday, "Daily standup 2032"));
            // On Tuesday there is no weekly task, and the archived pattern makes no task on any
            // day.
            Assert.Empty(Tasks(monday.AddDays(1), "Weekly review 2032"));
            Assert.Empty(Tasks(monday.AddDays(1), "Archived rule 2032"));
            ClosedListTaskSummary tuesdayStandup = Assert.Single(Tasks(monday.AddDays(1), "Daily standup 2032"));
            // 45 is the pattern's duration, not the 30 of the task AddTaskWithPattern saved.
            Assert.Equal(45, tuesdayStandup.DurationMinutes);

            // Tuesday's generated task is deleted and Tuesday is generated again. It must not come
            // back, while Wednesday's tasks appear from the same call.
            _Facade.DeleteTask(null, (int)tuesdayStandup.Id);
            _Facade.GenerateRecurrentTasks(null, monday.AddDays(1), storage, outlookStorage);

            Assert.Empty(Tasks(monday.AddDays(1), "Daily standup 2032"));
            Assert.Single(Tasks(monday.AddDays(2), "Daily standup 2032"));
            Assert.Single(Tasks(monday.AddDays(2), "Weekly review 2032"));
        }

        [Fact]
        public void TasksSavedByAppointmentsAreCreatedOncePerDay()
        {
            var day = new DateTime(2032, 5, 3);
            ActionRecurrencesEntity recurrence = AddTaskWithPattern(day, "Water the plants 2032", RecurrenceType.Daily, WeekDays.EveryDay, day.AddDays(6));
            var storage = new SchedulerStorage();
            // One RecurrenceManager adds the pattern appointment to the storage, and a second one
            // over that same storage yields the occurrences.
            Appointment pattern = AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(storage, recurrence);
            new RecurrenceManager(storage).AddRecurrence(pattern);
            var manager = new RecurrenceManager(storage);

            // Saving the same day's task twice must still leave one task.
            _Facade.SaveTaskByAppointment(null, day.AddDays(1), (int)recurrence.Id, "Water the plants 2032");
            _Facade.SaveTaskByAppointment(null, day.AddDays(1), (int)recurrence.Id, "Water the plants 2032");
            for (int i = 0; i < 2; i++)
            {
                // Today's and tomorrow's occurrences are saved twice over, so any duplicate would
                // show in the counts below.
                _Facade.SaveTasksByAppointments(null, manager.GetOccurences(day.AddDays(1)), manager.GetOccurences(day.AddDays(2)), day.AddDays(1));
            }

            // Day 0 holds the task AddTaskWithPattern saved, days 1 and 2 the ones saved here, and
            // day 3 has none because nothing was saved for it.
            for (int i = 0; i < 3; i++)
            {
                Assert.Single(Tasks(day.AddDays(i), "Water the plants 2032"));
            }
            Assert.Empty(Tasks(day.AddDays(3), "Water the plants 2032"));
        }

        [Fact]
        public void RemovedRecurrenceLeavesItsTasksUnlinkedAndDeletesFutureOnesOnlyWhenAsked()
        {
            var day = new DateTime(2032, 7, 5);
            ActionRecurrencesEntity kept = AddTaskWithPattern(day, "Keep future tasks 2032", RecurrenceType.Daily, WeekDays.EveryDay, day.AddDays(6));
            ActionRecurrencesEntity cut = AddTaskWithPattern(day, "Cut future tasks 2032", RecurrenceType.Daily, WeekDays.EveryDay, day.AddDays(6));
            foreach (ActionRecurrencesEntity recurrence in new[] { kept, cut })
            {
                // Besides its first task on day 0, each pattern gets tasks on days 1 and 2.
                _Facade.SaveTaskByAppointment(null, day.AddDays(1), (int)recurrence.Id, recurrence.Name);
                _Facade.SaveTaskByAppointment(null, day.AddDays(2), (int)recurrence.Id, recurrence.Name);
            }
            object lastCutTaskId = Tasks(day.AddDays(2), "Cut future tasks 2032").Single().Id;

            // Only tasks after the given day count: after day 1 there is day 2's task, and after
            // day 2 there is none.
            Assert.True(_Facade.TasksInTheFutureWithRecurrenceExist(null, (int)kept.Id, day.AddDays(1)));
            Assert.False(_Facade.TasksInTheFutureWithRecurrenceExist(null, (int)kept.Id, day.AddDays(2)));
            // With false the call returns day 2's task id but keeps the task. With true it returns
            // the same id and deletes the task.
            Assert.Equal(new[] { lastCutTaskId }, _Facade.DeleteFutureTasksAndReturnTheirIds(null, (int)cut.Id, day.AddDays(1), false).Cast<object>());
            Assert.Single(Tasks(day.AddDays(2), "Cut future tasks 2032"));
            Assert.Equal(new[] { lastCutTaskId }, _Facade.DeleteFutureTasksAndReturnTheirIds(null, (int)cut.Id, day.AddDays(1), true).Cast<object>());
            Assert.Empty(Tasks(day.AddDays(2), "Cut future tasks 2032"));

            // cut is removed together with its tasks after day 0, and kept is removed without
            // touching its tasks.
            _Facade.RemoveRecurrence(null, (int)cut.Id, day, true);
            _Facade.RemoveRecurrence(null, (int)kept.Id, day, false);

            Assert.Empty(Tasks(day.AddDays(1), "Cut future tasks 2032"));
            // Four tasks remain: cut's day 0 and kept's days 0 to 2. Each must lose its pattern
            // link and become a common task, and both patterns must be gone.
            var remaining = new List<ClosedListTaskSummary>(Tasks(day, "Cut future tasks 2032"));
            for (int i = 0; i < 3; i++)
            {
                remaining.Add(Assert.Single(Tasks(day.AddDays(i), "Keep future tasks 2032")));
            }
            using (var session = SessionContext.SessionProvider.SessionFactory.OpenSession())
            {
                Assert.Null(session.Get<ActionRecurrencesEntity>(kept.Id));
                Assert.Null(session.Get<ActionRecurrencesEntity>(cut.Id));
                Assert.All(remaining, t => Assert.Null(session.Get<TasksEntity>(t.Id).ActionRecurrence));
            }
            Assert.Equal(4, remaining.Count(t => t.TaskTypeId == (int)DitEnums.TaskTypes.CommonTask));
        }

        private static void Call(object owner, string name, params object[] args)
        {
            // A missing or overloaded name fails as in GetMethod. Exceptions from the method
            // arrive wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private static object Field(object owner, string name)
        {
            // GetField returns null for a missing name, so the read then throws
            // NullReferenceException.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);
        }

        private static RecurrenceInfo Weekly(DateTime start, WeekDays weekDays)
        {
            // Only the RecurrenceInfo is used. The appointment is created on a throwaway storage
            // and not added to it.
            Appointment pattern = new SchedulerStorage().CreateAppointment(AppointmentType.Pattern);
            pattern.RecurrenceInfo.Start = start;
            pattern.RecurrenceInfo.Type = RecurrenceType.Weekly;
            pattern.RecurrenceInfo.WeekDays = weekDays;
            pattern.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
            return pattern.RecurrenceInfo;
        }

        /// <summary>The main window with the storages its constructor makes before the presenter.</summary>
        private static WorkingDayForm Window()
        {
            var window = new WorkingDayForm();
            // The storage is initialised before its custom field mappings are added.
            Call(window, "InitSchedulerStorage");
            Call(window, "AddCustomFieldMappingsToSchedulleStorage");
            return window;
        }

        /// <summary>Picks the day in the side calendar and loads it, as a day change does.</summary>
        private static void ShowDay(WorkingDayForm window, WorkingDayPresenter presenter, DateTime day)
        {
            ((DateNavigator)Field(window, "_DateNavigator")).DateTime = day;
            // LoadData picks up the day just set on the navigator.
            presenter.LoadData();
        }

        /// <summary>
        /// A task's own pattern, added through the main window with a day change before it is
        /// edited and removed through the task, makes tasks on the edited days only and none once
        /// removed (a second copy loaded by the day change kept the old days, then failed).
        /// </summary>
        [Fact]
        public void TasksOwnRecurrenceEditedAndRemovedAfterADayChangeLeavesNoOldCopy()
        {
            var thursday = new DateTime(2033, 3, 3);
            const string description = "Gym 2033";
            int taskId = (int)_Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, description, 30, false, true, 1, -1, thursday, null, 0)).Id;
            var window = Window();
            var presenter = new WorkingDayPresenter(window);
            // Each day change reloads the presenter and points its current row at the task by
            // description. FirstOrDefault leaves the row null on days the task is not listed.
            Action<DateTime> showDay = day =>
            {
                ShowDay(window, presenter, day);
                Set(presenter, "_CurrentlyProcessedDataRowView", ((DataTable)Field(presenter, "_TodayTasksDataTable")).DefaultView
                    .Cast<DataRowView>().FirstOrDefault(r => description.Equals(r["Description"])));
            };
            showDay(thursday);

            // Adds a Monday and Friday pattern, then changes to day +1, a Friday.
            Call(presenter, "OnAddRecurrenceRaiseConfirm", Weekly(thursday, WeekDays.Monday | WeekDays.Friday), description, 30);
            showDay(thursday.AddDays(1));
            ActionRecurrencesEntity recurrence = ((TasksEntity)Remote.GetInstance().Load(typeof(TasksEntity), taskId)).ActionRecurrence;
            // The pattern appointment is rebuilt from the stored recurrence into the window's
            // storage before the edit changes it to Tuesday only.
            Set(presenter, "_RecurrencePattern", AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(window.DitSchedulerStorage, recurrence));
            Call(presenter, "EditRecurrenceRaiseConfirm", Weekly(thursday, WeekDays.Tuesday), description, 30);
            showDay(thursday.AddDays(4));

            // Day +4 is a Monday, one of the old days, and must get no task. Day +5 is a Tuesday
            // and gets one.
            Assert.Empty(Tasks(thursday.AddDays(4), description));
            Assert.Single(Tasks(thursday.AddDays(5), description));

            showDay(thursday.AddDays(5));
            presenter.RemoveRecurrence(Weekly(thursday, WeekDays.Tuesday), description, thursday.AddDays(5), false);
            showDay(thursday.AddDays(11));

            // After removal neither the next Monday (+11) nor the next Tuesday (+12) gets a task.
            Assert.Empty(Tasks(thursday.AddDays(11), description));
            Assert.Empty(Tasks(thursday.AddDays(12), description));
        }

        /// <summary>
        /// A pattern added through the pattern list and edited there after a day change makes
        /// tasks on the edited days only (the day change had loaded a second copy with the old days).
        /// </summary>
        [Fact]
        public void PatternListsPatternEditedAfterADayChangeLeavesNoOldCopy()
        {
            var thursday = new DateTime(2033, 4, 7);
            const string description = "Pattern list 2033";
            var window = Window();
            var presenter = new WorkingDayPresenter(window);
            // The window's _Presenter field is set to this presenter before the pattern list form
            // is made with the window.
            Set(window, "_Presenter", presenter);
            ShowDay(window, presenter, thursday);
            using (var form = new RecurrencePatternGridForm(null, window.DitSchedulerStorage, window.OutlookSchedulerStorage, window))
            {
                // The form's own presenter, read from its _Presenter field, makes the add and the
                // edit.
                object patterns = Field(form, "_Presenter");
                Call(patterns, "AddRecurrenceRaiseConfirm", Weekly(thursday, WeekDays.Monday | WeekDays.Friday), description, 30);
                ShowDay(window, presenter, thursday.AddDays(1));
                // The new pattern is found by name among all stored patterns, since the add call
                // returns nothing.
                var recurrence = Remote.GetInstance().LoadEntityList(typeof(ActionRecurrencesEntity)).Cast<ActionRecurrencesEntity>().Single(r => r.Name == description);
                Set(patterns, "_RecurrencePattern", AppointmentTransformer.GetInstance().CreateRecurrentPatternAppointment(window.DitSchedulerStorage, recurrence));
                Call(patterns, "EditRecurrenceRaiseConfirm", Weekly(thursday, WeekDays.Tuesday), description, 30);
            }
            ShowDay(window, presenter, thursday.AddDays(4));

            // Day +4 is a Monday, an old day, and stays empty. Day +5 is a Tuesday and gets one
            // task.
            Assert.Empty(Tasks(thursday.AddDays(4), description));
            Assert.Single(Tasks(thursday.AddDays(5), description));
        }
    }
}
