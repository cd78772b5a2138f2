/*
 * Holds the application and database file names, and builds the working folder path under the
 * user's roaming application data folder.
 */
using System.Data.SqlServerCe;

namespace DallaNex.Server.Common
{
    /// <summary>
    /// This is a place to hold application constants.
    /// </summary>
    public class DitDesktopApplication
    {
        public const string AppName = "DallaNex";

        public const string DbName = "DallaNex.sdf";

        /// <summary>
        /// Get the fully pathed folder as a string.
        /// </summary>
        /// <returns></returns>
        public static string GetDitWorkingFolder()
        {
            // Only builds the string and creates nothing on disk. With an ApplicationData folder
            // of C:\Roaming, the result is C:\Roaming\DallaNex.
            var folder = System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData );
            var ditWorkingFolder = string.Format( @"{0}\{1}", folder, AppName );
            return ditWorkingFolder;
        }
    }
}
