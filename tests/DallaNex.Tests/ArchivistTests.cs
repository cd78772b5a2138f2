using System.IO;
using System.Threading.Tasks;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Services;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Client.Common.ApplicationEngine;
using NConstruct.Client.Common.Presentation.Exceptions;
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
            string mainConnection = SomeRepository.GetConnectionString("ArchivistMain.sdf");
            string archiveConnection = SomeRepository.GetConnectionString("ArchivistArchive.sdf");
            try
            {
                var main = new DitDatabaseSchemaUpgradeManager(mainConnection);
                CreateDatabase(main, mainConnection, "ArchivistMain", 61);
                CreateDatabase(new DitDatabaseSchemaUpgradeManager(archiveConnection), archiveConnection, "ArchivistArchive", NcApplicationContext.LoadDbInfoFromXml());

                Pair<bool, bool> archiveCheck = new DitDatabaseSchemaUpgradeManager(archiveConnection).CheckDatabaseVersion();
                Pair<bool, bool> mainCheck = main.CheckDatabaseVersion();

                Assert.True(archiveCheck.First);
                Assert.False(mainCheck.First);
                Assert.True(mainCheck.Second);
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
            Task run = Task.Run(() => Assert.Throws<ClientApplicationException>(() => manager.Upgrade(20, 21)));
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(5000)));
            await run;
        }

        /// <summary>
        /// Makes a new database file as a first start does, up to the given version.
        /// </summary>
        private static void CreateDatabase(DitDatabaseSchemaUpgradeManager manager, string connectionString, string name, int version)
        {
            foreach (string file in Directory.GetFiles(".", name + "*.sdf"))
            {
                File.Delete(file);
            }
            new UpgradeTo0_0(connectionString).CreateBaseSchema();
            NcApplicationContext.ApplicationRequestedDbVersion = version;
            manager.UpdateSchema(31);
        }
    }
}
