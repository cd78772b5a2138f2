using System;
using System.IO;
using System.Reflection;
using DallaNex.Server.Upgrade.UpgradeTo0x;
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
        /// Makes a new database file: the version 31 schema, then UpgradeTo32 .. UpgradeTo62 on the
        /// given connection string. SchemaUpgrade keeps that string for every later instance.
        /// </summary>
        public static void CreateDatabase(string file, string connectionString)
        {
            File.Delete(file);
            var upgrade = new UpgradeTo0_0(connectionString);
            upgrade.CreateBaseSchema();
            for (int version = 32; version <= 62; version++)
            {
                typeof(UpgradeTo0_0).GetMethod("UpgradeTo" + version).Invoke(upgrade, null);
            }
        }

        public string ConnectionString { get; private set; }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
