/*
 * Remembers the project, component and assigned-to ids last picked when adding a task to the issue
 * tracker. It stores them as XML using XmlSerializer. SaveToXml writes the current object to a
 * file, and the static RestoreFromXml reads it back on a later run.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using NConstruct.Client.Common;

namespace DallaNex.Client.Controls.Gemini {
    [Serializable]
    public class AddGeminiTaskLatestSelection {
        private int _ProjectId;
        private int _ComponentId;
        private int _AssignedToId;

        #region Properties

        public int ProjectId {
            get { return _ProjectId; }
            set { _ProjectId = value; }
        }

        public int ComponentId {
            get { return _ComponentId; }
            set { _ComponentId = value; }
        }

        public int AssignedToId {
            get { return _AssignedToId; }
            set { _AssignedToId = value; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Creates or overwrites the file with the three public properties. XmlSerializer
        /// round-trips them because they are public and have setters.
        /// </summary>
        public void SaveToXml(string fileName) {
            XmlSerializer ser = new XmlSerializer(typeof(AddGeminiTaskLatestSelection));
            StreamWriter writer = new StreamWriter(fileName);
            try {
                ser.Serialize(writer, this);
            }
            finally {
                writer.Close();
            }
        }

        /// <summary>
        /// Restores object or returns null if there are some problems with restoring.
        /// </summary>
        public static AddGeminiTaskLatestSelection RestoreFromXml(string fileName) {
            // Stays null when the file is missing or cannot be read as this type. A
            // deserialisation error is shown through the factory's message box, the stream is
            // closed in finally, and the caller still gets null.
            AddGeminiTaskLatestSelection returnValue = null;

            if(File.Exists(fileName)) {
                XmlSerializer ser = new XmlSerializer(typeof(AddGeminiTaskLatestSelection));
                FileStream fs = null;
                try {
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    returnValue = (AddGeminiTaskLatestSelection)ser.Deserialize(fs);
                }
                catch(Exception ex) {
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                }
                finally {
                    if(fs != null) {
                        fs.Close();
                    }
                }
            }

            return returnValue;
        }

        #endregion

    }
}
