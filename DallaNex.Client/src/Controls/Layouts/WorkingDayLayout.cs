/*
 * Serializable record of the main window's size, state, position and splitter position, stamped
 * with an assembly version. It writes itself to XML and reads itself back through XmlSerializer.
 * RestoreLayoutFromXml returns null when the file is missing or cannot be read, so callers must
 * check for null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using NConstruct.Client.Common;

namespace DallaNex.Client.Controls.Layouts
{
	[Serializable]
	public class WorkingDayLayout
	{
		private string _Version;
		private Size _FormSize;
		private FormWindowState _WindowState;
		private int _SplitterPosition;
		private int _LocationX;
		private int _LocationY;

		public WorkingDayLayout()
		{
			// XmlSerializer calls this constructor and then sets Version from the file. A restored
			// object therefore carries the version that saved it, while a new one carries the
			// running assembly's version.
			_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		public string Version
		{
			get { return _Version; }
			set { _Version = value; }
		}

		public Size FormSize
		{
			get { return _FormSize; }
			set { _FormSize = value; }
		}

		public FormWindowState WindowState
		{
			get { return _WindowState; }
			set { _WindowState = value; }
		}

		public int SplitterPosition
		{
			get { return _SplitterPosition; }
			set { _SplitterPosition = value; }
		}

		public int LocationX
		{
			get { return _LocationX; }
			set { _LocationX = value; }
		}

		public int LocationY
		{
			get { return _LocationY; }
			set { _LocationY = value; }
		}

		/// <summary>
		/// StreamWriter creates fileName or truncates an existing file, so each save fully replaces
		/// the previous layout.
		/// </summary>
		public void SaveLayoutToXml(string fileName)
		{
			var serializer = new XmlSerializer(typeof(WorkingDayLayout));
			var writer = new StreamWriter(fileName);
			try
			{
				serializer.Serialize(writer, this);
			}
			finally
			{
				writer.Close();
			}
		}

		public static WorkingDayLayout RestoreLayoutFromXml(string fileName)
		{
			WorkingDayLayout retval = null;
			if (File.Exists(fileName) == true)
			{
				var deserializer = new XmlSerializer(typeof(WorkingDayLayout));
				FileStream reader = null;
				try
				{
					reader = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					retval = (WorkingDayLayout)deserializer.Deserialize(reader);
				}
				catch(Exception ex)
				{
					// The error is shown to the user instead of thrown, and retval stays null.
					ANcFactory.Instance().CreateSuperMessageBox(ex.Message, ex);
				}
				finally
				{
					if (reader != null)
						reader.Close();
				}
			}
			return retval;
		}
	}
}
