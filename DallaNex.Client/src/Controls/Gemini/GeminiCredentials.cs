/*
 * Holds a user name, a password and a server address as public read/write properties, so that
 * XmlSerializer can write the whole object to a file and read it back. The password is written
 * encrypted for the current user. Saving replaces the named file. Restoring returns null when the
 * file is missing or cannot be deserialized, and reports the error in a message box instead of
 * throwing.
 */
namespace DallaNex.Client.Controls.Gemini
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml.Serialization;
    using System.IO;
    using NConstruct.Client.Common;

    [Serializable]
    public class GeminiCredentials { 
    
        #region Fields

        private string _UserName;
        private string _Password;
        private string _GeminiURL;

        #endregion

        #region Properties

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        [XmlIgnore]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// The password as the file holds it: encrypted for the current user by the data
        /// protection API, in Base64. A file written before passwords were encrypted holds it as
        /// plain text, which is read as it stands.
        /// </summary>
        [XmlElement("Password")]
        public string ProtectedPassword
        {
            get { return _Password == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(_Password), null, DataProtectionScope.CurrentUser)); }
            set
            {
                try
                {
                    _Password = value == null ? null : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
                {
                    _Password = value;
                }
            }
        }
        public string GeminiURL
        {
            get { return _GeminiURL; }
            set { _GeminiURL = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// XmlSerializer writes only the public read/write properties that are not ignored, so
        /// UserName, ProtectedPassword and GeminiURL carry the data and the private fields do not
        /// appear in the XML.
        /// </summary>
        public void SaveToXml(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(GeminiCredentials));
            StreamWriter sw = new StreamWriter(fileName);

            try
            {
                ser.Serialize(sw, this);
            }
            finally
            {
                sw.Close();
            }
        }

        public static GeminiCredentials RestoreFromXml(
            string fileName
            )
        {
            // Stays null unless the file exists and deserializes, so callers must handle a null
            // result.
            GeminiCredentials GeminiCredentials = null;

            if (File.Exists(fileName))
            {
                XmlSerializer ser = new XmlSerializer(typeof(GeminiCredentials));
                FileStream fs = null;

                try
                {
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // Malformed XML makes Deserialize throw InvalidOperationException; the catch
                    // below reports it, and the result stays null.
                    GeminiCredentials = ser.Deserialize(fs) as GeminiCredentials;
                }
                catch (Exception ex)
                {
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                }
                finally
                {
                    // Runs on both success and failure, so the file handle is released either way.
                    if (fs != null)
                        fs.Close();
                }
            }

            return GeminiCredentials;
        }

        #endregion



    }
}
