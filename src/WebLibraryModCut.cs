using GraphicModule;
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Studio
{
	/// <summary>
	/// Content of a library file: a group of objects with the files it uses. fileNames (string,
	/// relative to the module's folder) and fileDatas (byte[]) go in pairs.
	/// </summary>
	[Serializable]
	public class LIBRARY_FILE_STRUCT
	{
		public string		sName = "";
		public ObjectGroup	group;
		public ArrayList	fileNames = new ArrayList();
		public ArrayList	fileDatas = new ArrayList();
	}

	/// <summary>
	/// Packs a group of objects into a library file. The file holds the LIBRARY_FILE_STRUCT
	/// serialized by BinaryFormatter and scrambled by WebLibraryUtil.HashBuffer.
	/// </summary>
	public class WebLibraryModCut
	{
		public ObjectGroup	groupTemp;
		public string		sLibExt = "libx";

		/// <summary>
		/// The group with its family files read from sourcePath (files that are missing are left
		/// out), named s, serialized; the stream is positioned at its start.
		/// </summary>
		public MemoryStream ObjectToStream(string sourcePath, string s)
		{
			LIBRARY_FILE_STRUCT	lib = new LIBRARY_FILE_STRUCT();
			lib.sName = s;
			lib.group = groupTemp;

			ArrayList	list = new ArrayList();
			groupTemp.GetFamilyFile(list);
			FAMILY_FILE_STRUCT	family;
			string		path;
			for(int i = 0; i < list.Count; i++)
			{
				family = (FAMILY_FILE_STRUCT)list[i];
				path = Path.Combine(sourcePath, family.filename);
				if(!File.Exists(path)) continue;
				lib.fileNames.Add(family.filename);
				lib.fileDatas.Add(File.ReadAllBytes(path));
			}

			MemoryStream	ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, lib);
			ms.Position = 0;
			return ms;
		}
	}

	public static class WebLibraryUtil
	{
		private static readonly byte[]	key = { 0x5A, 0xC3, 0x17, 0x8E, 0x29, 0xF4, 0x6B, 0xB0, 0x3D, 0x91, 0x42, 0xE7 };

		/// <summary>
		/// Scrambles the buffer in place by XOR with a byte sequence that depends on the position;
		/// a second call restores it.
		/// </summary>
		public static void HashBuffer(byte[] data)
		{
			for(int i = 0; i < data.Length; i++)
			{
				data[i] ^= (byte)(key[i % key.Length] + i);
			}
		}
	}
}
