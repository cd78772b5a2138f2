// Stand-in for the NConstruct application framework (server namespaces, used by the client):
// writes the database connection string into a program configuration file.
using System.Xml;

namespace NConstruct.Server.Common.Core.Config
{
    /// <summary>
    /// The configuration file at the given path; the connection string is the
    /// connection.connection_string property of its hibernate-configuration section.
    /// </summary>
    public class ClientConfigSettings
    {
        private readonly string _ConfigFilePath;

        public ClientConfigSettings(string configFilePath)
        {
            _ConfigFilePath = configFilePath;
        }

        /// <summary>
        /// Replaces the connection string in the file; the program reads it at its next start.
        /// </summary>
        public void WriteConnectionString(string connectionString)
        {
            var document = new XmlDocument();
            document.Load(_ConfigFilePath);
            XmlNode property = document.SelectSingleNode(
                "//*[local-name()='hibernate-configuration']//*[local-name()='property'][@name='connection.connection_string']");
            if (property == null)
            {
                throw new XmlException("No connection.connection_string property in " + _ConfigFilePath);
            }
            property.InnerText = connectionString;
            document.Save(_ConfigFilePath);
        }
    }
}
