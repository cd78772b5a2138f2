// Stand-in for the NConstruct application framework (client): the database version the
// program asks for, read from the DbInfo.xml file that ships beside the program.
using System;
using System.IO;
using System.Xml;

namespace NConstruct.Client.Common.ApplicationEngine
{
    /// <summary>
    /// Shared start-up values of the application.
    /// </summary>
    public static class NcApplicationContext
    {
        #region Constants

        /// <summary>
        /// File beside the program: &lt;DbInfo&gt;&lt;DbVersion&gt;62&lt;/DbVersion&gt;&lt;/DbInfo&gt;.
        /// </summary>
        public const string DbInfoFileName = "DbInfo.xml";

        #endregion

        #region Properties

        /// <summary>
        /// The database schema version the program works with.
        /// </summary>
        public static int ApplicationRequestedDbVersion { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the requested database version from DbInfo.xml in the program's folder; throws
        /// when the file or its DbVersion element is missing.
        /// </summary>
        public static int LoadDbInfoFromXml()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DbInfoFileName);
            var document = new XmlDocument();
            document.Load(path);
            XmlNode versionNode = document.SelectSingleNode("/DbInfo/DbVersion");
            if (versionNode == null)
            {
                throw new InvalidDataException("No DbInfo/DbVersion element in " + path);
            }
            return int.Parse(versionNode.InnerText.Trim());
        }

        #endregion
    }
}
