using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace NetTools
{
	/// <summary>
	/// Small helpers shared by every page: the UI language and the deep copy.
	/// </summary>
	public class Tools
	{
		private static string LangName()
		{
			return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public static bool IsLangKorean()		{ return LangName() == "ko"; }
		public static bool IsLangJapanese()		{ return LangName() == "ja"; }
		public static bool IsLangChinese()		{ return LangName() == "zh"; }
		public static bool IsLangVietnamese()	{ return LangName() == "vi"; }
		public static bool IsLangRussian()		{ return LangName() == "ru"; }

		/// <summary>
		/// Swaps the two values.
		/// </summary>
		public static void Temp(ref int a, ref int b)
		{
			int t = a;
			a = b;
			b = t;
		}

		/// <summary>
		/// Deep copy of a [Serializable] object through BinaryFormatter.
		/// </summary>
		public static object CopyObject(object obj)
		{
			if(obj == null) return null;
			using(MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(ms, obj);
				ms.Position = 0;
				return bf.Deserialize(ms);
			}
		}
	}

	public class ConvertTool
	{
		public static int ToInt32(decimal value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Text that is not a number gives 0.
		/// </summary>
		public static int ToInt32(string value)
		{
			int n;
			if(int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n;
			return 0;
		}
	}
}
