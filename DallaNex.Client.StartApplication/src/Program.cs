/*
 * Starts the planner. The program reads the per-user copy of its config, so Main first copies the
 * config beside the program to %APPDATA%\DallaNex when there is no copy yet and runs again in an
 * application domain that reads the copy. It then makes the database from the base schema when the
 * file does not exist, or brings an older one up to the version of DbInfo.xml, and sets up the
 * factory, the static info and the container. With the splash shown, a first run opens the settings
 * wizard. The main window gets the schema manager and the licence dialog's handler.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using DallaNex.Client.Common;
using DallaNex.Client.Controls.Forms;
using DallaNex.Client.Controls.Wizards;
using DallaNex.Client.Presentation.Actions.DallaNex;
using DallaNex.Client.Upgrade;
using DallaNex.Server.Data.Enumerations;
using DallaNex.Server.Upgrade.UpgradeTo0x;
using NConstruct.Client.Common;
using NConstruct.Client.Common.ApplicationEngine;
using NConstruct.Client.Common.Core.Generators;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Services.SystemRemote;

namespace DallaNex.Client.StartApplication
{
    public static class Program
    {
        /// <summary>
        /// Schema version of the base schema script; UpgradeTo32 and later build on it.
        /// </summary>
        private const int BaseSchemaVersion = 31;

        [STAThread]
        public static void Main(string[] args)
        {
            if (AppDomain.CurrentDomain.IsDefaultAppDomain())
            {
                RunWithUserConfig(args);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string connectionString = SessionContext.RequestContext.GetConnectionString(null, null);
            var schemaManager = new DitDatabaseSchemaUpgradeManager(connectionString);
            string databaseFile = new SqlCeConnection(connectionString).DataSource;
            if (!File.Exists(databaseFile))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(databaseFile));
                new UpgradeTo0_0(connectionString).CreateBaseSchema();
                NcApplicationContext.ApplicationRequestedDbVersion = NcApplicationContext.LoadDbInfoFromXml();
                schemaManager.UpdateSchema(BaseSchemaVersion);
            }
            else
            {
                // (false, false): the database was made by a newer program.
                Pair<bool, bool> versionCheck = schemaManager.CheckDatabaseVersion();
                if (!versionCheck.First && !versionCheck.Second)
                {
                    MessageBox.Show(string.Format("The database {0} is newer than this program.", databaseFile), DitStaticInfo.AppName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            new DallaNexFactory();
            new DitStaticInfo();
            Bootstrapper.Restart();
            NcSplashScreen.StartOnStartUp(typeof(StartupSplashScreen));

            if (!Convert.ToBoolean(DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.FirstRunFinished)))
            {
                NcSplashScreen.Stop();
                using (var wizard = new UserSettingsWizard(null))
                {
                    wizard.ShowDialog();
                }
                DitRemote.GetInstance().SaveUserSettingAfterFirstRunFinished(NcApplication.GetTwoLetterISOLanguageName);
                NcSplashScreen.StartOnStartUp(typeof(StartupSplashScreen));
            }

            NcApplication.ActionsManager = new AActionsManager(typeof(WorkingDayAction).Assembly);
            Application.Run(new WorkingDayForm(schemaManager, new DallaNexApplication()));
        }

        /// <summary>
        /// Copies the config beside the program to the per-user config when there is none yet, then
        /// runs Main again in a domain that reads the per-user config.
        /// </summary>
        private static void RunWithUserConfig(string[] args)
        {
            string userConfig = DitStaticInfo.GetConfigPathAndFileName();
            if (!File.Exists(userConfig))
            {
                Directory.CreateDirectory(DitStaticInfo.GetDitWorkingFolder());
                File.Copy(DitStaticInfo.GetBinConfigFileName(), userConfig);
            }

            var setup = new AppDomainSetup
                            {
                                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                                ConfigurationFile = userConfig
                            };
            AppDomain.CreateDomain(DitStaticInfo.AppName, null, setup).ExecuteAssembly(typeof(Program).Assembly.Location, args);
        }
    }
}
