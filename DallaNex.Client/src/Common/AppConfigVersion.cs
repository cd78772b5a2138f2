/*
 * Saves the client configuration's version string to a local file with BinaryFormatter and reads
 * it back. SaveToXml writes the current instance. The static RestoreFromXml rebuilds an instance
 * through a private binder that accepts only this class.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NConstruct.Client.Common;


namespace DallaNex.Client.Common
{
	[Serializable]
	public class AppConfigVersion
	{

		private string _Version;
		public string Version
		{
			get { return _Version;} 
			set { _Version = value;}
		}

		public void SaveToXml(string fileName)
		{
			// FileMode.Create overwrites any existing file. The stream opens outside the try, so
			// an open failure goes straight to the caller.
			FileStream xmlStream  	    = new FileStream(fileName, FileMode.Create);
			BinaryFormatter xmlSerializer = new BinaryFormatter();
			try
			{
				xmlSerializer.Serialize(xmlStream,this);	
			}
			catch (SerializationException ex)
			{
				// A serialization error is shown to the user and then swallowed, so the caller
				// cannot tell that the save failed.
				ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
			}
			finally
			{
				xmlStream.Close();
			}
		}

		public static AppConfigVersion RestoreFromXml(string fileName)
		{
			// Stays null when the file is missing or any read error occurs, so callers must handle
			// null.
			AppConfigVersion readObj = null;
			if (File.Exists(fileName))
			{
				FileStream xmlStream = new FileStream(fileName, FileMode.Open);
				try
				{
					BinaryFormatter xmlDeserializer = new BinaryFormatter();
					xmlDeserializer.Binder = new VersionBinder();
					xmlStream.Position = 0;
					readObj	= (AppConfigVersion) xmlDeserializer.Deserialize(xmlStream);
				}
				catch (SerializationException ex)
				{
					ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
				}
				catch (Exception ex)
				{
					ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
				}
				finally
				{
					xmlStream.Close();
				}
			}
			return readObj;
		}

		private sealed class VersionBinder : SerializationBinder
		{
			/// <summary>
			/// Only the type name is compared, not the assembly name. Any other type throws, and
			/// RestoreFromXml catches and reports that error.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				if (typeName != typeof(AppConfigVersion).FullName)
					throw new SerializationException("Unexpected type: " + typeName);
				return typeof(AppConfigVersion);
			}
		}
	}
}
