using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;

namespace DatabaseConnection
{
	[Serializable]
	public class CONNECTION_STRING
	{
		public string sName = "";
		public string sConnectionString = "";
	}

	/// <summary>
	/// The project's named connection strings, kept in &lt;project&gt;\config\ConnectionString.txt,
	/// one a line: NAME&lt;TAB&gt;CONNECTION STRING.
	/// </summary>
	public class ConnectionStringList
	{
		/// <summary>
		/// ArrayList of CONNECTION_STRING.
		/// </summary>
		public ArrayList list = new ArrayList();

		public static string GetFileName()
		{
			return String.Format("{0}\\config\\ConnectionString.txt", TotalConfig.sDirWorkProject);
		}

		/// <summary>
		/// Replaces the list with the file's. No file gives an empty list.
		/// </summary>
		public void ConnectionStringLoad()
		{
			list = new ArrayList();
			string path = GetFileName();
			if(!File.Exists(path))
				return;
			string[] lines = File.ReadAllLines(path);
			for(int i=0;i<lines.Length;i++)
			{
				int pos = lines[i].IndexOf('\t');
				if(pos <= 0)
					continue;
				CONNECTION_STRING cs = new CONNECTION_STRING();
				cs.sName = lines[i].Substring(0, pos);
				cs.sConnectionString = lines[i].Substring(pos + 1);
				list.Add(cs);
			}
		}

		/// <summary>
		/// Writes the list, creating the config folder when it is missing.
		/// </summary>
		public void ConnectionStringSave()
		{
			Directory.CreateDirectory(String.Format("{0}\\config", TotalConfig.sDirWorkProject));
			string[] lines = new string[list.Count];
			for(int i=0;i<list.Count;i++)
			{
				CONNECTION_STRING cs = (CONNECTION_STRING) list[i];
				lines[i] = cs.sName + "\t" + cs.sConnectionString;
			}
			File.WriteAllLines(GetFileName(), lines);
		}

		/// <summary>
		/// Position of the name in the list, -1 when absent.
		/// </summary>
		public int Find(string name)
		{
			for(int i=0;i<list.Count;i++)
			{
				if(((CONNECTION_STRING) list[i]).sName == name)
					return i;
			}
			return -1;
		}
	}

	public class DbTool
	{
		/// <summary>
		/// Fills the combo with the names of the list. The name shown before stays chosen when
		/// the list still has it.
		/// </summary>
		public static void FillComboBox(ComboBox combo, ConnectionStringList dsnList)
		{
			string old = combo.Text;
			combo.Items.Clear();
			for(int i=0;i<dsnList.list.Count;i++)
			{
				combo.Items.Add(((CONNECTION_STRING) dsnList.list[i]).sName);
			}
			combo.Text = old;
		}
	}
}
