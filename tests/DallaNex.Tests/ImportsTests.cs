using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AndroidHub;
using NConstruct.Client.Widgets.Dx;
using CounterSoft.Gemini.Commons.Entity;
using DallaNex.Client.Android;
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

        private List<string> Descriptions(DateTime day, string text)
        {
            return _Facade.LoadClosedListTasks(null, day).Cast<ITaskSummary>()
                .Concat(_Facade.LoadTodaysUrgentTasks(null, day).Cast<ITaskSummary>())
                .Select(t => t.Description).Where(d => d.Contains(text)).ToList();
        }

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
            DateTime first = DateTime.Today.AddDays(2);
            new XElement("Calendar",
                new XElement("Appointment", new XAttribute("EntryID", "multi-" + tag), new XAttribute("Subject", "Course " + tag),
                    new XAttribute("Start", first.ToString("s")), new XAttribute("End", first.AddDays(3).ToString("s")), new XAttribute("AllDayEvent", "true")))
                .Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["OutlookCalendarFile"]));

            var form = new WorkingDayForm();
            var manager = new OutlookManager(form);
            Run(manager, form);
            Run(manager, form);

            for (int day = 0; day < 3; day++)
            {
                Assert.Single(Descriptions(first.AddDays(day), tag));
            }
            Assert.Empty(Descriptions(first.AddDays(3), tag));
        }

        [Fact]
        public void AndroidImportSavesTheHubLinesToTheirDayOrTheBacklog()
        {
            string tag = Guid.NewGuid().ToString("N");
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[]
            {
                "@hub@imports.example 4321",
                "1|Planned " + tag + "|2|3.2.2037|1|NULL",
                "1|Urgent " + tag + "|1|3.2.2037|0|NULL",
                "NULL|Later " + tag + "|NULL|3.2.2037|1|NULL"
            });
            using (var hub = new AndroidHubServer(ConfigurationManager.AppSettings["AndroidHubURL"], file))
            {
                hub.Start();
                var importer = new AndroidTaskImporter(null);
                foreach (string line in new AndroidImportClient().Import("hub@imports.example", "4321"))
                {
                    importer.Parse(line);
                }
            }
            File.Delete(file);

            var day = new DateTime(2037, 2, 3);
            Assert.Contains(_Facade.LoadClosedListTasks(null, day).Cast<ITaskSummary>(), t => t.Description == "Planned " + tag);
            Assert.Contains(_Facade.LoadTodaysUrgentTasks(null, day).Cast<ITaskSummary>(), t => t.Description == "Urgent " + tag);
            Assert.Contains(_Facade.LoadBacklogTasks(null).Cast<ITaskSummary>(), t => t.Description == "Later " + tag);
        }

        [Fact]
        public void GeminiIssueIsCreatedInTheTrackerAndItsProjectIsRememberedForTheNextOne()
        {
            string tracker = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeminiTracker.xml"), tracker, true);
            var credentials = new GeminiCredentials { GeminiURL = tracker, UserName = "demo", Password = "demo" };
            string description = "Send " + Guid.NewGuid();
            Directory.CreateDirectory(DitStaticInfo.GetDitWorkingFolder());

            var form = new AddGeminiTaskSimpleForm(credentials, new TaskSummary { Description = description });
            var project = (NcLookUpEdit)typeof(AddGeminiTaskSimpleForm).GetField("_ProjectComboBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            project.SelectedValue = 2;
            typeof(AddGeminiTaskSimpleForm).GetMethod("_ConfirmButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

            XElement issue = Assert.Single(XDocument.Load(tracker).Root.Elements("Issue"), i => (string)i.Attribute("IssueSummary") == description);
            Assert.Equal("2", (string)issue.Attribute("ProjectID"));
            Assert.Equal("WEB-1", (string)issue.Attribute("IssueKey"));
            var next = new AddGeminiTaskSimpleForm(credentials, new TaskSummary { Description = description });
            Assert.Equal(2, ((NcLookUpEdit)typeof(AddGeminiTaskSimpleForm).GetField("_ProjectComboBoxEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next)).SelectedValue);
            File.Delete(tracker);
        }
    }
}
