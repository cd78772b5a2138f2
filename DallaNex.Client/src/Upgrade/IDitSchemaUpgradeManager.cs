/*
 * Declares a database version check that returns two flags, and a backup that uses a folder
 * dialog.
 */
using System.Windows.Forms;
using NConstruct.Server.Common.Core.ValueObjects;

namespace DallaNex.Client.Upgrade
{
    public interface IDitSchemaUpgradeManager
    {
        Pair<bool, bool> CheckDatabaseVersion();
        void CreateBackup(FolderBrowserDialog folderBrowserDialog);
    }
}
