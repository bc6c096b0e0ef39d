using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using AutoLibLocal;

namespace AutoLib
{
	/// <summary>
	/// A tag whose state is recorded when the DI of its ON_OFF_LIST changes. bWhen 0 or 1 is the
	/// DI state that records it.
	/// </summary>
	[Serializable]
	public class ON_OFF_LIST_MEMBER
	{
		public string tag = "";
		public sbyte bWhen = 0;
	}

	/// <summary>
	/// One DI tag and its members (ArrayList of ON_OFF_LIST_MEMBER).
	/// </summary>
	[Serializable]
	public class ON_OFF_LIST
	{
		public string tag = "";
		public ArrayList blockList = new ArrayList();
	}

	[Serializable]
	public class CONFIG_ON_OFF_LIST
	{
		public bool bClearOnStart = false;
		public bool bSaveTagDescription = false;
		public bool bSaveWhenOn = false;
		public bool bStartEveryDay = false;
		/// <summary>
		/// 0, 1 or 2: the save type chosen in the On/Off list dialog.
		/// </summary>
		public int nSaveFileType = 0;
		public string sDsn = "";
		public string sTable = "";
	}

	/// <summary>
	/// The digital On/Off list of the project, kept in &lt;project&gt;\config\OnOffList.dat.
	/// </summary>
	public class OnOffList
	{
		public static CONFIG_ON_OFF_LIST configOnOffList = new CONFIG_ON_OFF_LIST();
		/// <summary>
		/// ArrayList of ON_OFF_LIST.
		/// </summary>
		public static ArrayList blockOnOffList = new ArrayList();

		public static string GetFileName()
		{
			return String.Format("{0}\\config\\OnOffList.dat", TotalConfig.sDirWorkProject);
		}

		/// <summary>
		/// Reads the file. Without it the settings are the defaults and the list is empty.
		/// </summary>
		public static void DigitalOnOffListLoad()
		{
			string path = GetFileName();
			if(!File.Exists(path))
			{
				configOnOffList = new CONFIG_ON_OFF_LIST();
				blockOnOffList = new ArrayList();
				return;
			}
			using(FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				BinaryFormatter bf = new BinaryFormatter();
				configOnOffList = (CONFIG_ON_OFF_LIST) bf.Deserialize(fs);
				blockOnOffList = (ArrayList) bf.Deserialize(fs);
			}
		}

		/// <summary>
		/// Writes the settings and the list, creating the config folder when it is missing.
		/// </summary>
		public static void DigitalOnOffListSave()
		{
			Directory.CreateDirectory(String.Format("{0}\\config", TotalConfig.sDirWorkProject));
			using(FileStream fs = new FileStream(GetFileName(), FileMode.Create, FileAccess.Write))
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(fs, configOnOffList);
				bf.Serialize(fs, blockOnOffList);
			}
		}
	}
}
