/*
 * Checks the database the tests run on: its schema version, its seeded settings and task types, a
 * backup copy of its file, saved settings and the first-run flag. The DatabaseFixture given to the
 * constructor provides the connection string. ReadStored uses that connection string to query
 * DitUserSettings directly, so values are checked in the table itself and not only through the
 * facade. Tests that change settings read the old values first and write them back in finally, so
 * the shared "Database" collection keeps its state for the other test classes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Data.DallaNex.DTO;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Services;
using NConstruct.Client.Common.ApplicationEngine;
using NConstruct.Server.Common.Core.ValueObjects;
using Xunit;

namespace DallaNex.Tests
{
    [Collection("Database")]
    public class SettingsTests
    {
        private readonly DallaNexFacade _Facade = new DallaNexFacade();
        private readonly DatabaseFixture _Database;

        /// <summary>
        /// Only the fixture's connection string is used in this class.
        /// </summary>
        public SettingsTests(DatabaseFixture database)
        {
            _Database = database;
        }

        [Fact]
        public void UpgradeChainSeedsEverySettingAndTaskTypesOneToFive()
        {
            // First must be true for the test database, and the program must request version 62.
            Pair<bool, bool> versionCheck = new DitDatabaseSchemaUpgradeManager(_Database.ConnectionString).CheckDatabaseVersion();
            Assert.True(versionCheck.First);
            Assert.Equal(62, NcApplicationContext.ApplicationRequestedDbVersion);
            // Every UserSettingsKeys value must have a stored setting, and the four keys below
            // must hold their seeded defaults.
            Assert.All(Enum.GetValues(typeof(DitEnums.UserSettingsKeys)).Cast<DitEnums.UserSettingsKeys>(), key => Assert.NotNull(_Facade.UserSetting(key)));
            Assert.Equal("480", _Facade.UserSetting(DitEnums.UserSettingsKeys.WorkingDayDefaultAvailableMinutes));
            Assert.Equal("StrictlyClosed", _Facade.UserSetting(DitEnums.UserSettingsKeys.StrictClosedList));
            Assert.Equal("XXXX-XXXX-XXXX-XXXX-XXXX-XXXX", _Facade.UserSetting(DitEnums.UserSettingsKeys.SerialNumber));
            Assert.Equal("-332841", _Facade.UserSetting(DitEnums.UserSettingsKeys.DismissedTaskAgrbColour));

            var types = new Dictionary<int, string>();
            using (var connection = new SqlCeConnection(_Database.ConnectionString))
            {
                connection.Open();
                using (var reader = new SqlCeCommand("SELECT IdTaskType, Name, ArgbColour FROM TaskTypes", connection).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Dictionary.Add throws on a repeated id, so duplicate task types fail the
                        // test. Name and colour are joined so that one string comparison checks
                        // both.
                        types.Add(Convert.ToInt32(reader[0]), reader[1] + " " + reader[2]);
                    }
                }
            }
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, types.Keys.OrderBy(k => k));
            // The Dismissed type carries the same colour as the DismissedTaskAgrbColour setting
            // checked above.
            Assert.Equal("Dismissed -332841", types[4]);
            Assert.Equal("Break -8531", types[5]);
        }

        [Fact]
        public void BackupCopiesTheDatabaseTheProgramRunsOn()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DallaNexBackupTests");
            // CreateDirectory does nothing when the folder already exists, so repeated runs reuse
            // it.
            Directory.CreateDirectory(folder);

            string saved = new DitDatabaseSchemaUpgradeManager(_Database.ConnectionString).CreateBackup(folder);

            // The backup name carries the schema version 62. Its size must equal that of the file
            // named by the connection string's DataSource.
            Assert.EndsWith("DallaNex_62.sdf", saved);
            Assert.Equal(new FileInfo(new SqlCeConnection(_Database.ConnectionString).DataSource).Length, new FileInfo(saved).Length);
        }

        [Fact]
        public void SavedSettingIsReadBackAndColourKeysRecolourTheirTaskType()
        {
            string limit = _Facade.UserSetting(DitEnums.UserSettingsKeys.TaskDurationWarningLimit);
            string colour = _Facade.UserSetting(DitEnums.UserSettingsKeys.CommonTaskAgrbColour);
            try
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.TaskDurationWarningLimit, "75");
                // A colour is saved as a signed ARGB integer in text. Saving it here must also
                // change the colour given to a newly saved task of type 1.
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.CommonTaskAgrbColour, "-256");

                Assert.Equal("75", _Facade.UserSetting(DitEnums.UserSettingsKeys.TaskDurationWarningLimit));
                // The value is read from both the facade and the table itself.
                Assert.Equal("75", ReadStored("TaskDurationWarningLimit"));
                TaskSummary task = _Facade.SaveTask(null, new TaskContext(DitEnums.TaskTypeAction.Today, "Recoloured", 30, false, true, 1, -1, new DateTime(2030, 4, 1), null, 0));
                Assert.Equal(-256, task.ArgbColour);
            }
            finally
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.TaskDurationWarningLimit, limit);
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.CommonTaskAgrbColour, colour);
            }
        }

        [Fact]
        public void FirstRunFinishedStoresTheFlagAndTheLanguage()
        {
            string firstRun = _Facade.UserSetting(DitEnums.UserSettingsKeys.FirstRunFinished);
            string language = _Facade.UserSetting(DitEnums.UserSettingsKeys.Language);
            try
            {
                // The culture name sl is expected to be stored as the language name Slovenian,
                // with the flag stored as True.
                _Facade.SaveUserSettingAfterFirstRunFinished(null, "sl");

                Assert.Equal("True", ReadStored("FirstRunFinished"));
                Assert.Equal("Slovenian", _Facade.UserSetting(DitEnums.UserSettingsKeys.Language));
                Assert.Equal("Slovenian", ReadStored("Language"));
            }
            finally
            {
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.FirstRunFinished, firstRun);
                _Facade.SaveUserSetting(null, DitEnums.UserSettingsKeys.Language, language);
            }
        }

        /// <summary>
        /// Reads SettingValue for one key with a parameterised query. ExecuteScalar returns null
        /// when no row matches, so a missing key reads as null.
        /// </summary>
        private string ReadStored(string key)
        {
            using (var connection = new SqlCeConnection(_Database.ConnectionString))
            {
                connection.Open();
                var command = new SqlCeCommand("SELECT SettingValue FROM DitUserSettings WHERE SettingKey = @key", connection);
                command.Parameters.Add(new SqlCeParameter { ParameterName = "@key", Value = key });
                return (string)command.ExecuteScalar();
            }
        }
    }
}
