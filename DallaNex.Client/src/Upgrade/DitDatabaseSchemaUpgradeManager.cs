/*
 * Compares the schema version the application asks for with the version stored in the single-row
 * DitDbInfo table of the SQL Server Compact database. When the database is older, it copies the
 * database file and then runs one reflected UpgradeToN method for each missing version. It records
 * the new version last. Each manager keeps the connection string it was constructed with, so a
 * manager must be constructed with a connection before any version check or upgrade runs.
 */
namespace DallaNex.Client.Upgrade
{
    using System;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using NConstruct.Client.Common;
    using NConstruct.Client.Common.ApplicationEngine;
    using NConstruct.Client.Common.Presentation.Exceptions;
    using NConstruct.Client.SchemaUpgrades;
    using NConstruct.Server.Common.Core.Localization;
    using NConstruct.Server.Common.Core.ValueObjects;
    using Server.Common;
    using Server.Data.Enumerations;
    using Server.Upgrade;
    using log4net;

    public class DitDatabaseSchemaUpgradeManager : IDitSchemaUpgradeManager
    {
        /// <summary>
        /// Per instance, so a manager made for the archive does not move the main one.
        /// </summary>
        private readonly string _ConnectionString;
        private readonly DatabaseSchemaUpgradeManager.AnswerArg _AnswerArg = new DatabaseSchemaUpgradeManager.AnswerArg();
        public DitDatabaseSchemaUpgradeManager()
        {
        }

        public DitDatabaseSchemaUpgradeManager(String connectionString)
        {
            _ConnectionString = connectionString;
        }

        public DitDatabaseSchemaUpgradeManager(string username, string password)
        {
            _ConnectionString = NConstruct.Server.Services.SystemRemote.SessionContext.RequestContext.GetConnectionString(username, password);
        }

        public delegate void MessageBoxYesNo(object sender, DatabaseSchemaUpgradeManager.AnswerArg e);

        public Pair<bool, bool> CheckDatabaseVersion(MessageBoxYesNo yesNo)
        {
           return CheckDatabaseVersion(DatabaseSchemaUpgradeManager.CreationType.ServerClient, yesNo);
        }

        public Pair<bool, bool> CheckDatabaseVersion()
        {
            return CheckDatabaseVersion(DatabaseSchemaUpgradeManager.CreationType.ServerClient, null);
        }

        /// <summary>
        /// Returns (true,false) when the versions match, (false,true) after an upgrade and
        /// (false,false) when the database is newer than the application. Example: requested 5,
        /// stored 3, so UpdateSchema(3) runs UpgradeTo4 and UpgradeTo5, the version becomes 5, and
        /// (false,true) is returned.
        /// </summary>
        public Pair<bool, bool> CheckDatabaseVersion(DatabaseSchemaUpgradeManager.CreationType type,
            MessageBoxYesNo yesNo)
        {
            // Must come first, because UpdateSchema and Upgrade read the requested version from
            // this shared context rather than from a parameter.
            NcApplicationContext.ApplicationRequestedDbVersion = NcApplicationContext.LoadDbInfoFromXml();
            int dbVersion = GetVersion();

            if (NcApplicationContext.ApplicationRequestedDbVersion < dbVersion)
            {
                return new Pair<bool, bool>(false,false);
            }
            
            if (NcApplicationContext.ApplicationRequestedDbVersion > dbVersion)
            {
                UpdateSchema(dbVersion);

                // Writes the same value that UpdateSchema has just written; the UPDATE sets it
                // again.
                SetVersion(NcApplicationContext.ApplicationRequestedDbVersion);

                return new Pair<bool, bool>(false, true);
            }
            

            return new Pair<bool, bool>(true, false);
        }

        private int GetVersion()
        {
            int dbVersion;
            using (SqlCeConnection ceConnection = new SqlCeConnection(_ConnectionString))
            {
                using (var ceCommand = new SqlCeCommand("SELECT DbVersion FROM DitDbInfo", ceConnection))
                {
                    ceCommand.Connection.Open();
                    // ExecuteScalar returns the first column of the first row. On an empty table it
                    // returns null, so ToString throws before int.Parse runs.
                    dbVersion = int.Parse(ceCommand.ExecuteScalar().ToString());
                }
            }
            return dbVersion;
        }

        public void SetVersion(int applicationRequestedDbVersion)
        {
            // The UPDATE has no WHERE, so it sets every row. Only when no row exists yet does the
            // INSERT create one, which keeps exactly one version row in the table.
            string readText = "UPDATE DitDbInfo SET DbVersion = " + applicationRequestedDbVersion;
            int recordsAffected = ExecuteMsSqlNonQuery(readText);
            if (recordsAffected == 0)
            {
                string sql = "INSERT INTO DitDbInfo (DbVersion) VALUES (" + applicationRequestedDbVersion + ")";
                ExecuteMsSqlNonQuery(sql);
            }
        }

        /// <summary>
        /// Opens a new connection for each statement and closes it through using; returns the
        /// number of affected rows.
        /// </summary>
        public int ExecuteMsSqlNonQuery(string readText)
        {
            using (SqlCeConnection ceConnection = new SqlCeConnection(_ConnectionString))
            {
                using (var ceCommand = new SqlCeCommand(readText, ceConnection))
                {
                    ceCommand.Connection.Open();
                    return ceCommand.ExecuteNonQuery();
                }
            }
        }

        public void UpdateSchema(int dbUserVersion)
        {
            // The copy is made before any upgrade step runs and is named after the old version,
            // e.g. DallaNex_3.sdf beside DallaNex.sdf when upgrading from 3.
            CreateBackup(dbUserVersion);

            Upgrade(dbUserVersion, NcApplicationContext.ApplicationRequestedDbVersion);

            SetVersion(NcApplicationContext.ApplicationRequestedDbVersion);
        }

        /// <summary>
        /// Errors are logged and not rethrown, so the upgrade goes on without a backup. Without the
        /// overwrite flag, File.Copy throws if a copy for this version already exists, and that
        /// error is only logged.
        /// </summary>
        private void CreateBackup(int dbUserVersion)
        {
            try
            {
                string databaseTmpFileName = new SqlCeConnection(_ConnectionString).DataSource;
                if (File.Exists(databaseTmpFileName))
                {
                    File.Copy(databaseTmpFileName, Path.ChangeExtension(databaseTmpFileName, null) + "_" + dbUserVersion + ".sdf");
                }
                else {
                    _Log.Info(String.Format("No backup created since the file does not exist: {0}", databaseTmpFileName) );
                }
            }
            catch (Exception ex)
            {
                _Log.Error(ex);
            }
        }

        /// <summary>
        /// Unlike the private overload, this one overwrites the target, names the copy by the
        /// current stored version and returns its path. A missing database file raises a localized
        /// ClientApplicationException.
        /// </summary>
        public string CreateBackup(string targetFolder)
        {
            string databaseTmpFileName = new SqlCeConnection(_ConnectionString).DataSource;
            if (File.Exists(databaseTmpFileName))
            {
                string destFileName = String.Format("{0}\\DallaNex_{1}.sdf", targetFolder, GetVersion());
                File.Copy(databaseTmpFileName,destFileName, true  );
                return destFileName;
            }
            
            throw new ClientApplicationException(String.Format(LocalizationManager.GetLocalizedText("NoBackupCreatedExceptionMsg"), Environment.NewLine + Environment.NewLine, databaseTmpFileName));
        }
        
        /// <summary>
        /// Starts with class UpgradeTo0_0 in the DallaNex.Server assembly and looks for a public
        /// method UpgradeTo{i+1} for each missing version. If the method is not found, it moves on
        /// to UpgradeTo0_1, UpgradeTo0_2 and so on. Because lowVersion only grows, later versions
        /// must live in the same or later classes. When no class has the method, as for versions
        /// below 31, it throws a ClientApplicationException.
        /// </summary>
        public void Upgrade(int fromVersion, int toVersion)
        {
            Type upgradeType = Type.GetType("DallaNex.Server.Upgrade.UpgradeTo0x.UpgradeTo0_0, DallaNex.Server", false);
            int lowVersion = 0;
            SchemaUpgrade schemaUpgrade = null;
            for (var i = fromVersion; i < toVersion; i++)
            {
                MethodInfo methodInfo = null;
                do
                {
                    try
                    {
                        if (upgradeType != null)
                        {
                            methodInfo = upgradeType.GetMethod(String.Format("UpgradeTo{0}", i + 1));
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        methodInfo = null;
                    }
                    if (methodInfo == null)
                    {
                        lowVersion++;
                        upgradeType = Type.GetType(String.Format("DallaNex.Server.Upgrade.UpgradeTo0x.UpgradeTo0_{0}, DallaNex.Server", lowVersion));
                        if (upgradeType == null) throw new ClientApplicationException(String.Format("No schema upgrade step leads to version {0}.", i + 1));
                    }
                } while (methodInfo == null);

                // The instance is built from the class that supplied the method, through its
                // constructor that takes a connection string, and it is reused for later steps
                // from the same class.
                if (schemaUpgrade == null || schemaUpgrade.GetType() != upgradeType)
                {
                    Type[] ctorTypes = { typeof (string) };
                    string[] ctorValues = { _ConnectionString };
                    ConstructorInfo constructorInfo = upgradeType.GetConstructor(ctorTypes);
                    schemaUpgrade = constructorInfo.Invoke(ctorValues) as SchemaUpgrade;
                }
                methodInfo.Invoke(schemaUpgrade, null);
            }
        }

        /// <summary>
        /// Cancelling the dialog does nothing. On OK the database is copied into the chosen folder,
        /// and the saved path is shown in an info message.
        /// </summary>
        public void CreateBackup(FolderBrowserDialog folderBrowserDialog)
        {
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string folderPath = folderBrowserDialog.SelectedPath;
                ExceptionEventHandler.Run(() =>
                                              {
                                                  string savedFile = CreateBackup(folderPath);
                                                  ANcFactory.Instance().CreateInfoMessageBox(String.Format("Backup successfully created at: {0}{1}{2}", Environment.NewLine, Environment.NewLine, savedFile));

                                              });
            }
        }

        /// <summary>
        /// Used by the private backup overload to record a missing file or a failed copy.
        /// </summary>
        private static readonly ILog _Log = LogManager.GetLogger(typeof(DitDatabaseSchemaUpgradeManager));
    }
}
