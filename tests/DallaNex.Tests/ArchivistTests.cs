/*
 * Tests the schema upgrade manager and the import wizard, using the shared fixture database and
 * extra database files in the working directory. Each test that builds another file runs the
 * upgrade constructor on the fixture's connection string afterwards, in a finally block.
 * CreateDatabase builds a file from the base schema up to a chosen version, and Call reaches the
 * wizard's private methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Wizards;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Client.Common.ApplicationEngine;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common;
using NConstruct.Server.Common.Core.ValueObjects;
using Xunit;

namespace DallaNex.Tests
{
    [Collection("Database")]
    public class ArchivistTests
    {
        private readonly DatabaseFixture _Database;

        public ArchivistTests(DatabaseFixture database)
        {
            _Database = database;
        }

        /// <summary>
        /// The main database is one version behind; the archive is made and checked the way
        /// Archivist does it. The main manager must still check (and upgrade) the main file, and
        /// each upgrade backs up its own file.
        /// </summary>
        [Fact]
        public void ArchiveCheckLeavesTheMainManagerOnTheMainDatabase()
        {
            string mainConnection = ArchiveRepository.GetConnectionString("ArchivistMain.sdf");
            string archiveConnection = ArchiveRepository.GetConnectionString("ArchivistArchive.sdf");
            try
            {
                var main = new DitDatabaseSchemaUpgradeManager(mainConnection);
                // The main file is built at version 61 and the archive at the version read from
                // the XML info. The archive is checked first, and the main manager, made before
                // it, must still check its own file afterwards.
                CreateDatabase(main, mainConnection, "ArchivistMain", 61);
                CreateDatabase(new DitDatabaseSchemaUpgradeManager(archiveConnection), archiveConnection, "ArchivistArchive", NcApplicationContext.LoadDbInfoFromXml());

                Pair<bool, bool> archiveCheck = new DitDatabaseSchemaUpgradeManager(archiveConnection).CheckDatabaseVersion();
                Pair<bool, bool> mainCheck = main.CheckDatabaseVersion();

                Assert.True(archiveCheck.First);
                Assert.False(mainCheck.First);
                Assert.True(mainCheck.Second);
                // Backups take the file name plus an underscore and a version, so the main file at
                // 61 gives ArchivistMain_61.sdf; the name*.sdf delete in CreateDatabase also
                // removes them on the next run.
                Assert.True(File.Exists("ArchivistArchive_31.sdf"));
                Assert.True(File.Exists("ArchivistMain_61.sdf"));
            }
            finally
            {
                new UpgradeTo0_0(_Database.ConnectionString);
            }
        }

        [Fact]
        public async Task UpgradeStopsWhenNoStepLeadsToTheVersion()
        {
            var manager = new DitDatabaseSchemaUpgradeManager(_Database.ConnectionString);
            // The upgrade runs on a pool thread raced against a 5 second delay. If the upgrade
            // from 20 to 21 never ended, WhenAny would return the delay and Assert.Same would fail
            // instead of hanging; awaiting run rethrows a failed Assert.Throws.
            Task run = Task.Run(() => Assert.Throws<ClientApplicationException>(() => manager.Upgrade(20, 21)));
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(5000)));
            await run;
        }

        /// <summary>
        /// Tasks archived through the client remote are listed by the wizard from the archive file
        /// and imported back into the live database (the wizard's non-modal data path).
        /// </summary>
        [Fact]
        public void ArchivedTasksAreImportedBackByTheWizard()
        {
            const string archiveFile = "DallaNexWizardTests.sdf";
            var date = new DateTime(2036, 3, 4);
            var facade = new DallaNexFacade();
            try
            {
                DatabaseFixture.CreateDatabase(archiveFile, ArchiveRepository.GetConnectionString(archiveFile));
            }
            finally
            {
                new UpgradeTo0_0(_Database.ConnectionString);
            }
            facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Wizard 2036 task", 35, false, true, 1, -1, date, null, 0));
            foreach (TasksEntity task in Remote<TasksEntity>.GetInstance().GetData(t => t.Description == "Wizard 2036 task"))
            {
                // Archived through the client remote, not the facade.
                DitRemote.GetInstance().ArhiveTask(task, new ArchiveSettings { MoveOldTasksToArhiveLocation = archiveFile });
            }
            Assert.Empty(facade.LoadClosedListTasks(null, date));

            using (var wizard = new ImportWizard(null))
            {
                // The lists are loaded from the archive file before Import runs; the using block
                // disposes the wizard afterwards.
                Call(wizard, "LoadLists", archiveFile);
                Call(wizard, "Import");
            }

            Assert.Contains(facade.LoadClosedListTasks(null, date).Cast<ClosedListTaskSummary>(), t => t.Description == "Wizard 2036 task" && t.DurationMinutes == 35);
        }

        /// <summary>
        /// A missing name gives null and a NullReferenceException, an overloaded one an
        /// AmbiguousMatchException, and an exception thrown inside arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        private static void Call(ImportWizard wizard, string method, params object[] arguments)
        {
            typeof(ImportWizard).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, arguments);
        }

        /// <summary>
        /// Makes a new database file as a first start does, up to the given version.
        /// </summary>
        private static void CreateDatabase(DitDatabaseSchemaUpgradeManager manager, string connectionString, string name, int version)
        {
            // Removes the file and its backups from earlier runs, so each run starts from a new
            // file.
            foreach (string file in Directory.GetFiles(".", name + "*.sdf"))
            {
                File.Delete(file);
            }
            new UpgradeTo0_0(connectionString).CreateBaseSchema();
            // A static setting, read by the upgrade below, that stays set after this method
            // returns.
            NcApplicationContext.ApplicationRequestedDbVersion = version;
            manager.UpdateSchema(31);
        }
    }
}
