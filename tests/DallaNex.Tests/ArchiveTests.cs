/*
 * Tests archiving through the facade: tasks and recurrence patterns are moved into a separate
 * database file, listed from it and imported back into the live database. xUnit makes a new
 * instance for every test, so the constructor prepares the archive file before each one and then
 * restores the shared fixture's setup. The live database is shared, so each test marks its rows
 * with its own description prefix or name and finds them again through LoadTasks and LoadPattern.
 */
using System;
using System.Linq;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.DallaNex.Entity;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Server.Services.Core.Dao;
using NConstruct.Server.Services.SystemRemote;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Classes in one xUnit collection share the DatabaseFixture and never run at the same time, so
    /// these tests don't touch the shared database in parallel with the other classes in it.
    /// </summary>
    [Collection("Database")]
    public class ArchiveTests
    {
        /// <summary>
        /// A relative name, so the file is in the working directory; the same name is the archive
        /// location in _Settings and the file that listing and import read.
        /// </summary>
        private const string ArchiveFile = "DallaNexArchiveTests.sdf";
        private readonly DallaNexFacade _Facade = new DallaNexFacade();
        private readonly ArchiveSettings _Settings = new ArchiveSettings { MoveOldTasksToArhiveLocation = ArchiveFile };

        /// <summary>
        /// Makes a new archive file the way the client makes it, then gives the schema upgrade
        /// its connection string back.
        /// </summary>
        public ArchiveTests(DatabaseFixture database)
        {
            // The finally block makes the upgrade constructor run even when creating the archive
            // file throws.
            try
            {
                DatabaseFixture.CreateDatabase(ArchiveFile, ArchiveRepository.GetConnectionString(ArchiveFile));
            }
            finally
            {
                new UpgradeTo0_0(database.ConnectionString);
            }
        }

        [Fact]
        public void ArchivedTasksLeaveTheLiveDatabaseAndAreListedFromTheArchive()
        {
            var date = new DateTime(2034, 1, 9);
            _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Archive 2034 first", 20, true, true, 1, -1, date, null, 0));
            _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Archive 2034 second", 30, false, true, 1, -1, date, null, 0));
            _Facade.AddBacklogTask(null, "Archive 2034 backlog");

            // The prefix "Archive 2034 " takes the three tasks made above but not "Archive 2035
            // cleared" from another test.
            foreach (TasksEntity task in LoadTasks("Archive 2034 "))
            {
                _Facade.ArhiveTask(null, task, _Settings);
            }

            Assert.Empty(_Facade.LoadClosedListTasks(null, date));
            Assert.Empty(LoadTasks("Archive 2034 "));
            var archived = _Facade.GetTasksToImport(null, ArchiveFile);
            // The two planned tasks keep their working date in the archive, while the backlog
            // task, which had none, comes back with default(DateTime).
            Assert.Equal(2, archived.Count(t => t.WorkingDate == date && t.Description.StartsWith("Archive 2034 ")));
            Assert.Contains(archived, t => t.Description == "Archive 2034 backlog" && t.WorkingDate == default(DateTime));
        }

        [Fact]
        public void ArchivedTaskIsImportedBackOnce()
        {
            var date = new DateTime(2034, 2, 6);
            _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Import 2034 planned", 25, false, true, 1, -1, date, null, 0));
            _Facade.AddBacklogTask(null, "Import 2034 backlog");
            foreach (TasksEntity task in LoadTasks("Import 2034 "))
            {
                _Facade.ArhiveTask(null, task, _Settings);
            }
            var archived = _Facade.GetTasksToImport(null, ArchiveFile);

            // Each listed row imports exactly once: the first call returns true and a second call
            // for the same id returns false.
            foreach (ImportedTask task in archived)
            {
                Assert.True(_Facade.ImportTask(null, (int)task.Id, ArchiveFile));
                Assert.False(_Facade.ImportTask(null, (int)task.Id, ArchiveFile));
            }

            Assert.Contains(_Facade.LoadClosedListTasks(null, date).Cast<ClosedListTaskSummary>(), t => t.Description == "Import 2034 planned" && t.DurationMinutes == 25);
            Assert.Single(LoadTasks("Import 2034 backlog"), t => t.WorkingDay == null);

            // A percent sign in the description is no wildcard: a live task that it would match
            // does not count as the same task.
            _Facade.AddBacklogTask(null, "Share 2034 50%");
            _Facade.ArhiveTask(null, LoadTasks("Share 2034 50%").Single(), _Settings);
            // Read as a LIKE pattern, "Share 2034 50%" would match this description (the %
            // standing for the last "0"), so the import below returns true only if descriptions
            // are compared literally.
            _Facade.AddBacklogTask(null, "Share 2034 500");
            ImportedTask share = _Facade.GetTasksToImport(null, ArchiveFile).Single(t => t.Description == "Share 2034 50%");
            Assert.True(_Facade.ImportTask(null, (int)share.Id, ArchiveFile));
        }

        [Fact]
        public void ArchivedPatternIsFlaggedListedAndImportedOnlyWhenNoPatternHasItsName()
        {
            TransactionProcessor.Execute(() => EntityDao.GetInstance().Save(new ActionRecurrencesEntity { Name = "Archive 2035 pattern", OccurrenceCount = 3, RecurrenceType = DitEnums.RecurrenceTypes.Daily, RecurrenceRange = DitEnums.RecurrenceRanges.OccurrenceCount }));
            ActionRecurrencesEntity pattern = LoadPattern();

            _Facade.ArhiveRecurrencePattern(null, pattern, _Settings);

            // Unlike an archived task, the archived pattern stays in the live database with
            // IsArchived set.
            Assert.True(LoadPattern().IsArchived);
            ActionRecurrencesToImport archived = _Facade.GetActionRecurrencesToImport(null, ArchiveFile).Single(r => r.Name == "Archive 2035 pattern");
            // Import is refused while a live pattern has the same name; after that pattern is
            // deleted, the import works once and then refuses again.
            Assert.False(_Facade.ImportRecurrence(null, (int)archived.Id, ArchiveFile));
            TransactionProcessor.Execute(() => SessionContext.SessionProvider.GetSession().Delete(LoadPattern()));
            Assert.True(_Facade.ImportRecurrence(null, (int)archived.Id, ArchiveFile));
            Assert.False(_Facade.ImportRecurrence(null, (int)archived.Id, ArchiveFile));
            // LoadPattern's Single shows that the import left exactly one pattern with this name.
            ActionRecurrencesEntity imported = LoadPattern();
            Assert.False(imported.IsArchived);
            Assert.Equal(3, imported.OccurrenceCount);
        }

        [Fact]
        public void ArchiveIsReopenedAfterItsConfigurationIsCleared()
        {
            _Facade.AddBacklogTask(null, "Archive 2035 cleared");
            _Facade.ArhiveTask(null, LoadTasks("Archive 2035 cleared").Single(), _Settings);

            // The listing below finds the task only if the archive is opened again after its
            // configuration is cleared.
            _Facade.ClearConfiguration(null, ArchiveFile);

            Assert.Contains(_Facade.GetTasksToImport(null, ArchiveFile), t => t.Description == "Archive 2035 cleared");
        }

        /// <summary>
        /// The query and ToArray run inside Execute, so the rows are read while its transaction is
        /// open, and the array leaves through the captured local.
        /// </summary>
        private static TasksEntity[] LoadTasks(string descriptionStart)
        {
            TasksEntity[] tasks = null;
            TransactionProcessor.Execute(() => tasks = EntityDao.GetInstance().GetData<TasksEntity>(t => t.Description.StartsWith(descriptionStart)).ToArray());
            return tasks;
        }

        /// <summary>
        /// Single throws unless exactly one pattern has this name, so every call also checks for
        /// duplicates.
        /// </summary>
        private static ActionRecurrencesEntity LoadPattern()
        {
            ActionRecurrencesEntity pattern = null;
            TransactionProcessor.Execute(() => pattern = EntityDao.GetInstance().GetData<ActionRecurrencesEntity>(r => r.Name == "Archive 2035 pattern").Single());
            return pattern;
        }
    }
}
