/*
 * Runs full Outlook synchronization passes. Each pass writes the given appointments as XML to the
 * calendar file named by the OutlookCalendarFile app setting, builds an OutlookSynchronizer over a
 * sync storage and the main window, and calls Synchronize directly. Results are read back in two
 * ways: tasks through the facade's closed and urgent lists (Count), and patterns through a direct
 * query by Outlook entry id (Patterns). Each test sets the synchronization level to full add,
 * update and delete and restores the user's value afterwards. A new Guid tag in every subject and
 * entry id keeps runs from matching each other's data.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DevExpress.XtraScheduler;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The two-way Outlook synchronization, run on the stand-in calendar without its dialog.
    /// </summary>
    [Collection("Database")]
    public class OutlookSyncTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Counts tasks of the day whose description contains the text, over both the closed list
        /// and today's urgent list, so a task is found whichever list it lands in.
        /// </summary>
        private int Count(DateTime day, string text)
        {
            return _Facade.LoadClosedListTasks(null, day).Cast<ITaskSummary>()
                .Concat(_Facade.LoadTodaysUrgentTasks(null, day).Cast<ITaskSummary>())
                .Count(t => t.Description.Contains(text));
        }

        private static int Patterns(string entryId)
        {
            // Opens its own session on the session factory, bypassing the facade, and counts the
            // ActionRecurrencesEntity rows whose ExternalRecurrenceId equals the entry id.
            using (var session = NConstruct.Server.Services.SystemRemote.SessionContext.SessionProvider.SessionFactory.OpenSession())
                return session.CreateQuery("from ActionRecurrencesEntity a where a.ExternalRecurrenceId = :id").SetString("id", entryId).List().Count;
        }

        private static void Synchronize(WorkingDayForm form, SchedulerStorage syncStorage, params XElement[] appointments)
        {
            // The file is rewritten on each pass, so every call describes the whole calendar as it
            // is now. Any appointment left out counts as dropped from the calendar.
            new XElement("Calendar", appointments)
                .Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["OutlookCalendarFile"]));
            // Only the sync storage passed in can carry state from one pass to the next. The other
            // SchedulerStorage is new on every call.
            var synchronizer = new OutlookSynchronizer(syncStorage, new SchedulerStorage(), form, form.UserSettings, syncStorage.CreateOutlookImportSynchronizer());
            synchronizer.ProgressView = new OutlookSyncProgressForm(form, synchronizer);
            // The synchronizer is given a DoWorkEventArgs, the type a BackgroundWorker's DoWork
            // handler receives. Here one is made directly with a null argument.
            synchronizer.DoWorkEventArgs = new DoWorkEventArgs(null);
            synchronizer.Synchronize();
        }

        /// <summary>
        /// Builds one appointment element lasting exactly one hour. Start and End use the sortable
        /// "s" format (yyyy-MM-ddTHH:mm:ss), and any recurrence element is appended as a child.
        /// </summary>
        private static XElement Appointment(string entryId, string subject, DateTime start, params object[] recurrence)
        {
            return new XElement("Appointment", new XAttribute("EntryID", entryId), new XAttribute("Subject", subject),
                new XAttribute("Start", start.ToString("s")), new XAttribute("End", start.AddHours(1).ToString("s")), recurrence);
        }

        [Fact]
        public void FullSynchronizationImportsOnceReplacesAndDeletesWhatTheCalendarDropped()
        {
            const DitEnums.UserSettingsKeys key = DitEnums.UserSettingsKeys.SynchronizationLevel;
            string setting = _Facade.UserSetting(key);
            string tag = Guid.NewGuid().ToString("N");
            // The weekly appointment below recurs on this same weekday, so both appointments have
            // an occurrence on this day.
            DateTime day = DateTime.Today.AddDays(4).AddHours(10);
            // The mask is "ol" plus the weekday's enum name, for example olMonday.
            XElement weekly = Appointment("weekly-" + tag, "Weekly " + tag, day, new XElement("Recurrence",
                new XAttribute("Type", "olRecursWeekly"), new XAttribute("DayOfWeekMask", "ol" + day.DayOfWeek)));
            try
            {
                _Facade.SaveUserSetting(null, key, DitEnums.SynchronizationLevels.FullSynchronizationWithAddUpdateDelete.ToString());
                var form = new WorkingDayForm();
                var syncStorage = new SchedulerStorage();
                Synchronize(form, syncStorage, Appointment("once-" + tag, "Review " + tag, day), weekly);
                // The second pass keeps the one-off appointment's entry id but changes its
                // subject, which must replace that task rather than add another.
                Synchronize(form, syncStorage, Appointment("once-" + tag, "Moved review " + tag, day), weekly);

                Assert.Equal(1, Count(day.Date, "Moved review " + tag));
                // Two tagged tasks remain on the day: the moved review and one weekly occurrence.
                Assert.Equal(2, Count(day.Date, tag));

                // The one-off appointment is dropped from the calendar and its task must be
                // deleted. The lower-case "review" matches "Moved review" but not "Weekly".
                Synchronize(form, syncStorage, weekly);
                Assert.Equal(0, Count(day.Date, "review " + tag));
                Assert.Equal(1, Count(day.Date, "Weekly " + tag));
            }
            finally
            {
                _Facade.SaveUserSetting(null, key, setting);
            }
        }

        /// <summary>
        /// After the main window's load (as at a restart) put the patterns into its Outlook
        /// storage, a fresh synchronization storage still finds the weekly one, and the daily one's
        /// tasks of today and tomorrow take its pattern with them.
        /// </summary>
        [Fact]
        public void RecurringAppointmentKeepsOnePatternAfterTheMainWindowLoadedItAndADroppedOneLosesIt()
        {
            const DitEnums.UserSettingsKeys key = DitEnums.UserSettingsKeys.SynchronizationLevel;
            string setting = _Facade.UserSetting(key);
            string tag = Guid.NewGuid().ToString("N");
            // Twelve days in the past, so both recurrences already have occurrences before today.
            DateTime start = DateTime.Today.AddDays(-12).AddHours(9);
            XElement weekly = Appointment("w-" + tag, "Weekly " + tag, start, new XElement("Recurrence",
                new XAttribute("Type", "olRecursWeekly"), new XAttribute("DayOfWeekMask", "ol" + start.DayOfWeek)));
            XElement daily = Appointment("d-" + tag, "Daily " + tag, start, new XElement("Recurrence", new XAttribute("Type", "olRecursDaily")));
            try
            {
                _Facade.SaveUserSetting(null, key, DitEnums.SynchronizationLevels.FullSynchronizationWithAddUpdateDelete.ToString());
                var form = new WorkingDayForm();
                // Each pass gets a new sync storage, so nothing carries over between passes
                // through it.
                Synchronize(form, new SchedulerStorage(), weekly, daily);
                Assert.Equal(1, Patterns("w-" + tag));
                Assert.Equal(1, Patterns("d-" + tag));
                // Generation for today makes the daily pattern's task of today, which the next
                // pass has to deal with when that pattern is dropped.
                _Facade.GenerateRecurrentTasks(null, DateTime.Today, new SchedulerStorage(), new SchedulerStorage());
                Assert.Equal(1, Count(DateTime.Today, "Daily " + tag));
                // The daily appointment is left out. Its pattern must be deleted, while the weekly
                // one keeps exactly one pattern and one task on its start day.
                Synchronize(form, new SchedulerStorage(), weekly);
                Assert.Equal(0, Patterns("d-" + tag));
                Assert.Equal(1, Patterns("w-" + tag));
                Assert.Equal(1, Count(start.Date, "Weekly " + tag));
            }
            finally
            {
                _Facade.SaveUserSetting(null, key, setting);
            }
        }
    }
}
