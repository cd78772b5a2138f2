/*
 * Builds per-user folder and config-file paths under the roaming application-data folder, reports
 * the assembly version, and supplies the licence serial number. The version field is static but is
 * only set when an instance is constructed, so ApplicationVersion stays null until something
 * creates a DitStaticInfo. The layout-folder getters create their directories on demand, and the
 * default folder nests inside the current language folder. GetSerialNumber falls back to the trial
 * serial when the stored user setting is null or empty, and IsTrial accepts any serial sharing the
 * trial serial's first four characters.
 */
using System;
using System.IO;
using System.Reflection;
using DallaNex.Server.Data.Enumerations;
using NConstruct.Client.Common;

namespace DallaNex.Client.Common
{
    public class DitStaticInfo
    {
        public const string AppName = "DallaNex";
        public const string DbName = "DallaNex.sdf";
        public const string DbArchiveName = "DitArchive.sdf";
        public const string CSerialNumberTrial = "DITT-DWBQ-LQBE-SL0R-ALDF-BT19";
        private static string _ApplicationVersion;

        public DitStaticInfo()
        {
            SetApplicationVersion();
        }

        private void SetApplicationVersion()
        {
            // GetType returns the runtime type, so a subclass declared in another assembly reports
            // that assembly's version.
            string assemblyPath = Assembly.GetAssembly(GetType()).Location;
            AssemblyName assemblyName = AssemblyName.GetAssemblyName(assemblyPath);
            _ApplicationVersion = assemblyName.Version.ToString();
        }

        public static string GetDitWorkingFolder()
        {
            var path = string.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppName);

            return path;
        }

        public static string GetDitXmlDesignFolder()
        {
            // Each two-letter UI language gets its own subfolder, keeping layouts separate per
            // language.
            var currentLanguageFolder = GetDitWorkingFolder() + "\\UIDesigns\\" + NcApplication.GetTwoLetterISOLanguageName;

            if (!Directory.Exists(currentLanguageFolder))
            {
                Directory.CreateDirectory(currentLanguageFolder);
            }

            return currentLanguageFolder;
        }

        public static string GetDefaultDitXmlDesignFolder()
        {
            var defaultDesignFolder = GetDitXmlDesignFolder() + "\\Default\\";

            if (!Directory.Exists(defaultDesignFolder))
            {
                Directory.CreateDirectory(defaultDesignFolder);
            }

            return defaultDesignFolder;
        }

        public static string GetConfigPathAndFileName()
        {
            var config = string.Format("{0}\\{1}.Client.StartApplication.exe.config", GetDitWorkingFolder(), AppName);

            return config;
        }

        public static string GetBinConfigFileName()
        {
            // Unlike the per-user config above, this points beside the running executable and
            // takes its name from the entry assembly.
            var config = string.Format("{0}\\{1}.exe.config", AppDomain.CurrentDomain.BaseDirectory, Assembly.GetEntryAssembly().GetName().Name);

            return config;
        }

        public static string ApplicationVersion
        {
            get
            {
                return _ApplicationVersion;
            }
        }

        public static bool IsTrial(string serialNumber)
        {
            // A null serial throws here, so pass the non-null value from GetSerialNumber.
            return serialNumber.StartsWith(CSerialNumberTrial.Substring(0, 4));
        }

        public static string GetSerialNumber()
        {
            var serialNumber = DitRemote.GetInstance().UserSetting(DitEnums.UserSettingsKeys.SerialNumber);
            if (string.IsNullOrEmpty(serialNumber))
            {
                return CSerialNumberTrial;
            }

            return serialNumber;
        }
    }
}
