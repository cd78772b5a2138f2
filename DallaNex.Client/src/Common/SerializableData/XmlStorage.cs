/*
 * Saves settings objects to XML files and loads them back. A settings class derives from
 * XmlStorage<T> naming itself as T. Save writes the instance, and the static Restore rebuilds a T,
 * returning default(T) instead of throwing when the file is absent or its content cannot be read.
 */
#region

using System;
using System.IO;
using System.Xml.Serialization;
using NConstruct.Client.Common;

#endregion

namespace DallaNex.Client.Common.SerializableData
{
    [Serializable]
    public class XmlStorage<T>
    {
        public void Save(string fileName)
        {
            // The serializer is built for T rather than XmlStorage<T>, so the instance must be a
            // T.
            var mySerializer = new XmlSerializer(typeof (T));

            // To write into a file
            var writer = new StreamWriter(fileName);
            try
            {
                mySerializer.Serialize(writer, this);
            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Restore saved data, exceptions are caught inside
        /// </summary>
        public static T Restore(string fileName)
        {
            T res = default(T);

            if (File.Exists(fileName))
            {
                var mySerializer = new XmlSerializer(typeof (T));

                // To read from a file
                FileStream fileStream = null;

                try
                {
                    fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    // try to deserialize file
                    res = (T) mySerializer.Deserialize(fileStream);
                }
                catch (System.Exception ex)
                {
                    ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
                }
                finally
                {
                    // Runs whether deserialization succeeded or not, releasing the file.
                    if (fileStream != null)
                        fileStream.Close();
                }
            }

            return res;
        }
    }
}
