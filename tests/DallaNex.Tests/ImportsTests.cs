/*
 * Runs three end-to-end flows through the program's own classes. An Outlook calendar import reads
 * an XML file written at the path of the OutlookCalendarFile setting. An Android import reads a
 * text file served by AndroidHubServer. A Gemini issue is sent to a tracker XML file given as the
 * Gemini URL. Descriptions carry a GUID tag, so rows of other tests or earlier runs never match,
 * and results are read back through the facade's load methods or from the tracker file. Private
 * fields and handlers are reached by reflection, so the forms do their work without being shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AndroidHub;
using NConstruct.Client.Controls.Dx.Core.Forms;
using NConstruct.Client.Widgets.Dx;
using CounterSoft.Gemini.Commons.Entity;
using DallaNex.Client.Android;
using DallaNex.Client.Android.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Gemini;
using DallaNex.Client.Controls.Outlook;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Services;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// The imports from Outlook and the Android hub, and an issue sent to Gemini, each through the
    /// program's own classes against its stand-in (never through their modal dialogs).
    /// </summary>
    [Collection("Database")]
    public class ImportsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();

        /// <summary>
        /// Gathers the descriptions on one day's closed and urgent lists that contain the text.
        /// Counting them shows whether an import saved a task twice.
        /// </summary>
        private List<string> Descriptions(DateTime day, string text)
        {
            return _Facade.LoadClosedListTasks(null, day).Cast<ITaskSummary>()
                .Concat(_Facade.LoadTodaysUrgentTasks(null, day).Cast<ITaskSummary>())
                .Select(t => t.Description).Where(d => d.Contains(text)).ToList();
        }

        /// <summary>
        /// Each run creates the application object first, then gives the manager a progress view
        /// and a new DoWorkEventArgs before SynhronizeWithOutlook. Both runs of the test go through
        /// the same sequence.
        /// </summary>
        private static void Run(OutlookManager manager, WorkingDayForm form)
        {
            manager.CreateApplicationObject();
            manager.ProgressView = new OutlookImportProgressForm(form, form.UserSettings, manager);
            manager.DoWorkEventArgs = new DoWorkEventArgs(null);
            manager.SynhronizeWithOutlook();
        }

        [Fact]
        public void OutlookImportMakesATaskForEachDayOfAnEventOnlyOnce()
        {
            string tag = Guid.NewGuid().ToString("N");
            // Two days ahead, so every imported day lies in the future.
            DateTime first = DateTime.Today.AddDays(2);
            // The all-day event starts on the first day and ends at midnight three days later. The
            // asserts expect it on days 0, 1 and 2 only, so the end day itself gets no task.
            new XElement("Calendar",
                new XElement("Appointment", new XAttribute("EntryID", "multi-" + tag), new XAttribute("Subject", "Course " + tag),
                    new XAttribute("Start", first.ToString("s")), new XAttribute("End", first.AddDays(3).ToString("s")), new XAttribute("AllDayEvent", "true")),
                // A series whose end date is still ahead is imported on its first day.
                new XElement("Appointment", new XAttribute("EntryID", "series-" + tag), new XAttribute("Subject", "Series " + tag),
                    new XAttribute("Start", first.AddHours(9).ToString("s")), new XAttribute("End", first.AddHours(10).ToString("s")),
                    new XElement("Recurrence", new XAttribute("Type", "olRecursDaily"), new XAttribute("PatternEndDate", first.AddDays(1).ToString("s")), new XAttribute("Occurrences", 2))))
                .Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["OutlookCalendarFile"]));

            var form = new WorkingDayForm();
            var manager = new OutlookManager(form);
            // The second run on the same calendar must add nothing. Single below fails if an
            // appointment was saved twice.
            Run(manager, form);
            Run(manager, form);

            for (int day = 0; day < 3; day++)
            {
                Assert.Single(Descriptions(first.AddDays(day), "Course " + tag));
            }
            Assert.Single(Descriptions(first, "Series " + tag));
            // The end date of the all-day event gets no task with the tag.
            Assert.Empty(Descriptions(first.AddDays(3), tag));
        }

        [Fact]
        public void AndroidImportSavesTheHubLinesToTheirDayOrTheBacklog()
        {
            string tag = Guid.NewGuid().ToString("N");
            string file = Path.GetTempFileName();
            // The first line names the account and code that Import is called with below. Each
            // later line is one task, with the date written day first: 3.2.2037 is 3 February
            // 2037. The first two task lines differ only in their third and fifth fields, and the
            // asserts expect one on the closed list and one on the urgent list. The line whose
            // first field is NULL is expected in the backlog.
            File.WriteAllLines(file, new[]
            {
                "@hub@imports.example 4321",
                "1|Planned " + tag + "|2|3.2.2037|1|NULL",
                "1|Urgent " + tag + "|1|3.2.2037|0|NULL",
                "NULL|Later " + tag + "|NULL|3.2.2037|1|NULL"
            });
            // The server is disposed at the end of the block, before its file is deleted.
            using (var hub = new AndroidHubServer(ConfigurationManager.AppSettings["AndroidHubURL"], file))
            {
                hub.Start();
                var importer = new AndroidTaskImporter(null);
                // Every line the client returns goes to Parse, which saves it through the
                // importer.
                foreach (string line in new AndroidImportClient().Import("hub@imports.example", "4321"))
                {
                    importer.Parse(line);
                }
            }
            File.Delete(file);
            // Cancel pressed in the progress dialog: no further line is saved.
            var cancelled = new AndroidTaskImporter(null);
            // For the cancel path, the importer's private data is set directly to one backlog
            // line, with no server.
            typeof(AndroidTaskImporter).GetField("_Data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cancelled, new List<string> { "NULL|Cancelled " + tag + "|NULL|3.2.2037|1|NULL" });
            // The progress form wraps the importer. Its private worker gets a cancel request
            // before Execute runs.
            cancelled.ProgressView = new ImportAndroidTasksProgressForm(false, cancelled, new List<string> { string.Empty });
            ((BackgroundWorker)typeof(ProgressForm).GetField("_Worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cancelled.ProgressView)).CancelAsync();
            // A new DoWorkEventArgs gives Execute a place to report the cancel. The assert below
            // expects Cancel to be set, and the last assert expects the line not to be saved.
            cancelled.DoWorkEventArgs = new DoWorkEventArgs(null);
            cancelled.Execute();
            Assert.True(cancelled.DoWorkEventArgs.Cancel);

            var day = new DateTime(2037, 2, 3);
            Assert.Contains(_Facade.LoadClosedListTasks(null, day).Cast<ITaskSummary>(), t => t.Description == "Planned " + tag);
            Assert.Contains(_Facade.LoadTodaysUrgentTasks(null, day).Cast<ITaskSummary>(), t => t.Description == "Urgent " + tag);
            Assert.Contains(_Facade.LoadBacklogTasks(null).Cast<ITaskSummary>(), t => t.Description == "Later " + tag);
            Assert.DoesNotContain(_Facade.LoadBacklogTasks(null).Cast<ITaskSummary>(), t => t.Description == "Cancelled " + tag);
        }

        [Fact]
        public void GeminiIssueIsCreatedInTheTrackerAndItsProjectIsRememberedForTheNextOne()
        {
            string tracker = Path.GetTempFileName();
            // The tracker file copies GeminiTracker.xml and adds project 3 with one type and, as
            // the later comment says, no resources.
            XDocument trackerData = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeminiTracker.xml"));
            trackerData.Root.Add(new XElement("Project", new XAttribute("ProjectID", 3), new XAttribute("ProjectCode", "OPS"), new XAttribute("ProjectName", "Operations"),
                new XElement("Type", new XAttribute("ID", 4), new XAttribute("Description", "Task"))));
            trackerData.Save(tracker);
            string description = "Send " + Guid.NewGuid();
            // The working folder may not exist yet, and SaveToXml writes into it.
            Directory.CreateDirectory(DitStaticInfo.GetDitWorkingFolder());
            // The login's credentials are saved with the password encrypted, and read back.
            string saved = Path.Combine(DitStaticInfo.GetDitWorkingFolder(), GeminiController.GeminiFileName);
            new GeminiCredentials { GeminiURL = tracker, UserName = "demo", Password = "demo" }.SaveToXml(saved);
            // The saved file must not hold the plain password as a Password element value.
            Assert.DoesNotContain(">demo</Password>", File.ReadAllText(saved));
            var credentials = GeminiCredentials.RestoreFromXml(saved);

            var form = new AddGeminiTaskSimpleForm(credentials, new TaskSummary { Description = description });
            var project = (NcLookUpEdit)typeof(AddGeminiTaskSimpleForm).GetField("_ProjectComboBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Project 2 is chosen in the private lookup, then the confirm handler runs as a click
            // would.
            project.SelectedValue = 2;
            typeof(AddGeminiTaskSimpleForm).GetMethod("_ConfirmButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

            XElement issue = Assert.Single(XDocument.Load(tracker).Root.Elements("Issue"), i => (string)i.Attribute("IssueSummary") == description);
            Assert.Equal("2", (string)issue.Attribute("ProjectID"));
            Assert.Equal("WEB-1", (string)issue.Attribute("IssueKey"));
            // A new form with the same credentials must preselect project 2. This shows the last
            // project is kept between forms.
            var next = new AddGeminiTaskSimpleForm(credentials, new TaskSummary { Description = description });
            Assert.Equal(2, ((NcLookUpEdit)typeof(AddGeminiTaskSimpleForm).GetField("_ProjectComboBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next)).SelectedValue);

            // A project without resources lists no assignee: the issue is sent without one.
            ((NcLookUpEdit)typeof(AddGeminiTaskSimpleForm).GetField("_ProjectComboBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next)).SelectedValue = 3;
            // Confirming with project 3 must still write an issue, even though that project has no
            // assignee.
            typeof(AddGeminiTaskSimpleForm).GetMethod("_ConfirmButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(next, new object[] { null, EventArgs.Empty });
            Assert.Contains(XDocument.Load(tracker).Root.Elements("Issue"), i => (string)i.Attribute("ProjectID") == "3");
            File.Delete(tracker);
        }
    }
}
