/*
 * Calls the facade's Outlook task methods directly, with DevExpress appointments built in memory.
 * The checks are: an entry id is imported at most once, replacing and updating keep the same task,
 * loading into a storage does not duplicate, and deleting by entry id removes the tasks and any
 * linked pattern. Tasks filters a day's closed-list tasks by ExternalEntryId, and CountEntries
 * counts the appointments in a storage whose entry id custom field matches. Each test uses its own
 * fixed day and entry id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DallaNex.Server.Common;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraScheduler;
using NConstruct.Server.Services.SystemRemote;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Tasks and patterns imported from Outlook appointments, in the years 2032-2033.
    /// </summary>
    [Collection("Database")]
    public class OutlookTasksTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        private List<ClosedListTaskSummary> Tasks(DateTime day, string entryId)
        {
            return _Facade.LoadClosedListTasks(null, day).Cast<ClosedListTaskSummary>().Where(t => t.ExternalEntryId == entryId).ToList();
        }

        private static int CountEntries(SchedulerStorage storage, string entryId)
        {
            int count = 0;
            for (int i = 0; i < storage.Appointments.Count; i++)
            {
                // Calling Equals on entryId means an appointment whose field holds null simply
                // does not match.
                if (entryId.Equals(storage.Appointments[i].CustomFields[RecurrenceManager.EntryIdFieldName]))
                    count++;
            }
            return count;
        }

        [Fact]
        public void OutlookEntryIsImportedOnceReplacedLoadedOnceAndDeleted()
        {
            var day = new DateTime(2033, 2, 7);
            var storage = new SchedulerStorage();
            Appointment appointment = storage.CreateAppointment(AppointmentType.Normal);
            appointment.Start = day.AddHours(10);
            appointment.Duration = TimeSpan.FromMinutes(50);

            // The first import returns the new task's id. The identical second call returns -1
            // because the entry id is already imported.
            int taskId = _Facade.CreateTaskOrRecPattern(null, "entry-2033-a", appointment, day, "Dentist 2033", false, DitEnums.TaskTypeAction.Today, -1, AppointmentType.Normal);
            Assert.Equal(-1, _Facade.CreateTaskOrRecPattern(null, "entry-2033-a", appointment, day, "Dentist 2033", false, DitEnums.TaskTypeAction.Today, -1, AppointmentType.Normal));
            appointment.Duration = TimeSpan.FromMinutes(80);
            // Replace and update go through the same entry id. The task must keep its first id and
            // take the new subject and the 80-minute duration.
            _Facade.ReplaceTaskOrRecurrentPattern(null, appointment, day, "Dentist moved 2033", "entry-2033-a");
            _Facade.UpdateOutlookTask(null, "entry-2033-a", appointment, "Dentist moved 2033");

            ClosedListTaskSummary task = Assert.Single(Tasks(day, "entry-2033-a"));
            Assert.Equal(taskId, (int)task.Id);
            Assert.Equal("Dentist moved 2033", task.Description);
            Assert.Equal(80, task.DurationMinutes);

            // Loading the day twice into the same storage must leave exactly one appointment for
            // the entry.
            _Facade.LoadOutlookTasksToStorage(null, day, storage);
            _Facade.LoadOutlookTasksToStorage(null, day, storage);
            Assert.Equal(1, CountEntries(storage, "entry-2033-a"));

            // A one-off entry's delete returns 0, whereas the recurring case below returns the
            // pattern's id.
            Assert.Equal(0, _Facade.DeleteTaskAndRecurrencePattern(null, "entry-2033-a", appointment));
            Assert.Empty(Tasks(day, "entry-2033-a"));
        }

        [Fact]
        public void RecurringOutlookEntryMakesALinkedPatternWhoseTasksAreDeletedWithIt()
        {
            var day = new DateTime(2033, 4, 4);
            var syncStorage = new SchedulerStorage();
            // A daily pattern of 90 minutes ending four days after the start.
            Appointment appointment = syncStorage.CreateAppointment(AppointmentType.Pattern);
            appointment.Start = day.AddHours(9);
            appointment.Duration = new TimeSpan(1, 30, 0);
            appointment.RecurrenceInfo.Type = RecurrenceType.Daily;
            appointment.RecurrenceInfo.Range = RecurrenceRange.EndByDate;
            appointment.RecurrenceInfo.End = day.AddDays(4);

            // This overload takes no entry id. UpdateOutlookTaskWithExternalEntryId attaches it
            // afterwards, and the asserts below expect it on the pattern too.
            int taskId = _Facade.CreateTaskOrRecPattern(null, appointment, day, "Team call 2033", true, DitEnums.TaskTypeAction.Today, -1);
            _Facade.UpdateOutlookTaskWithExternalEntryId(null, taskId, "entry-2033-b", AppointmentType.Pattern);
            // The pattern's id is read back from the appointment's recurrence id custom field
            // after the create call.
            var recurrenceId = (int)appointment.CustomFields[RecurrenceManager.RecurrenceIdFieldName];
            using (var session = SessionContext.SessionProvider.SessionFactory.OpenSession())
            {
                var recurrence = session.Get<ActionRecurrencesEntity>(recurrenceId);
                Assert.Equal(90, recurrence.DurationMinutes);
                Assert.Equal("entry-2033-b", recurrence.ExternalRecurrenceId);
            }

            var storage = new SchedulerStorage();
            var outlookStorage = new SchedulerStorage();
            _Facade.GenerateRecurrentTasks(null, day, storage, outlookStorage);

            // Generation must make the linked pattern's tasks but must not put the pattern into
            // the plain storage.
            Assert.Null(RecurrenceManager.FindAppointment(storage.Appointments, recurrenceId));
            Assert.Equal(90, Assert.Single(Tasks(day, "entry-2033-b")).DurationMinutes);
            Assert.Single(Tasks(day.AddDays(1), "entry-2033-b"));

            // Deleting by entry id returns the pattern's id and removes its tasks on both days and
            // the pattern row itself.
            Assert.Equal(recurrenceId, _Facade.DeleteTaskAndRecurrencePattern(null, "entry-2033-b", appointment));
            Assert.Empty(Tasks(day, "entry-2033-b"));
            Assert.Empty(Tasks(day.AddDays(1), "entry-2033-b"));
            using (var session = SessionContext.SessionProvider.SessionFactory.OpenSession())
            {
                Assert.Null(session.Get<ActionRecurrencesEntity>(recurrenceId));
            }
        }
    }
}
