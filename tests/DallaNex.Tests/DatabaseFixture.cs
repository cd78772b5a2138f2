using System;
using System.IO;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Client.Common.ApplicationEngine;
using NConstruct.Server.Services.SystemRemote;
using Xunit;

namespace DallaNex.Tests
{
    /// <summary>
    /// Makes the test database the way a first start does: the version 31 schema, then every
    /// upgrade step in order.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            ConnectionString = SessionContext.RequestContext.GetConnectionString(null, null);
            CreateDatabase("DallaNexTests.sdf", ConnectionString);
        }

        /// <summary>
        /// Makes a new database file as the start program does: the version 31 schema, then the
        /// schema manager's upgrade to the version of DbInfo.xml. SchemaUpgrade keeps the given
        /// connection string for every later instance.
        /// </summary>
        public static void CreateDatabase(string file, string connectionString)
        {
            File.Delete(file);
            new UpgradeTo0_0(connectionString).CreateBaseSchema();
            NcApplicationContext.ApplicationRequestedDbVersion = NcApplicationContext.LoadDbInfoFromXml();
            new DitDatabaseSchemaUpgradeManager(connectionString).UpdateSchema(31);
        }

        public string ConnectionString { get; private set; }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
