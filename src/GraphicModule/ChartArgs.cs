using System;
using System.Drawing;

namespace GraphicModule
{
	/// <summary>
	/// What a chart draws besides its lines; the member pages set one bit per check box.
	/// </summary>
	[Serializable]
	[Flags]
	public enum EnumDisplayFlag
	{
		DISPLAY_FLAG_BACKGROUND = 0x01,
		DISPLAY_FLAG_VERTICAL_MINMAX = 0x02,
		DISPLAY_FLAG_POINT_DATA = 0x04,
		DISPLAY_FLAG_TAG_DESCRIPTION = 0x08,
		DISPLAY_FLAG_TAG = 0x10,
		DISPLAY_FLAG_POINT = 0x20,
		DISPLAY_FLAG_HORIZONTAL_SCALE = 0x40,
		DISPLAY_FLAG_VERTICAL_SCALE = 0x80
	}

	/// <summary>
	/// Chart-wide options shared by the analog graph and the two trends. A new one is a usable
	/// default: background, both scales and tag names shown, sizes within the pages' controls.
	/// </summary>
	[Serializable]
	public class ObjectArgsGraphPublic
	{
		public EnumDisplayFlag wDisplayFlags = EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND | EnumDisplayFlag.DISPLAY_FLAG_TAG
			| EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE | EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;
		/// <summary>
		/// Text size of the scale levels (0..100, the page's control range).
		/// </summary>
		public int nLevelDisplaySize = 10;
		/// <summary>
		/// Size of the point marks (0..100).
		/// </summary>
		public int wPointSize = 5;
		public Color colorHiHi = Color.Red;
		public Color colorHigh = Color.Yellow;
		public Color colorLow = Color.Yellow;
		public Color colorLoLo = Color.Red;
		public Color colorPanelBack = Color.White;
		public Color colorPanelText = Color.Black;
	}

	[Serializable]
	public class ObjectArgsDatabaseTrend
	{
		public ObjectArgsGraphPublic pub = new ObjectArgsGraphPublic();
	}

	[Serializable]
	public class ObjectArgsMilliDataTrend
	{
		public ObjectArgsGraphPublic pub = new ObjectArgsGraphPublic();
	}

	[Serializable]
	public class ObjectArgsXYGraph
	{
		public EnumDisplayFlag wDisplayFlags = EnumDisplayFlag.DISPLAY_FLAG_BACKGROUND | EnumDisplayFlag.DISPLAY_FLAG_TAG
			| EnumDisplayFlag.DISPLAY_FLAG_HORIZONTAL_SCALE | EnumDisplayFlag.DISPLAY_FLAG_VERTICAL_SCALE;
		public int point_size = 5;
	}

	/// <summary>
	/// One line of an analog graph. wFlags bits 1, 2, 4, 8 show the HiHi, High, Low, LoLo levels.
	/// </summary>
	[Serializable]
	public class ANALOG_GRAPH_MEMBER
	{
		public string tag = "";
		/// <summary>
		/// Where the line's scale is drawn: 0, 1 or 2.
		/// </summary>
		public int nAxisPosition = 0;
		public int nLevelFrom = 0;
		public int nLevelTo = 100;
		/// <summary>
		/// 1..100: the page's control has a minimum of 1.
		/// </summary>
		public int nTagDisplaySize = 10;
		public sbyte bReverseY = 0;
		public int wFlags = 0;
		public Color color = Color.Red;
		public int nLineThick = 1;
		/// <summary>
		/// Index into PropertyPageGraphMember.FillComboPointType (0 none).
		/// </summary>
		public int nPointType = 0;
		/// <summary>
		/// 0..5: average, minimum, maximum, sum, difference, moment.
		/// </summary>
		public int nValueType = 0;
		public int nTimeShift = 0;
		/// <summary>
		/// 0 line, 1 bar.
		/// </summary>
		public int nGraphType = 0;
	}

	/// <summary>
	/// One line of a milli-data trend: the tag and its column in the MDB file.
	/// </summary>
	[Serializable]
	public class MD_TREND_MEMBER
	{
		public string tag = "";
		public string column = "";
		public string sDescription = "";
		public int nAxisPosition = 0;
		public int nLevelFrom = 0;
		public int nLevelTo = 100;
		public int nTagDisplaySize = 10;
		public int nReverseY = 0;
		public int wFlags = 0;
		public Color color = Color.Red;
		public int nLineThick = 1;
		public int nGraphType = 0;
		public int nPointType = 0;
	}

	/// <summary>
	/// One line of a database trend: as a milli-data trend line, with the table and condition
	/// the column is read with. wFlags as ANALOG_GRAPH_MEMBER, plus 0x10 to show the point on
	/// alarm.
	/// </summary>
	[Serializable]
	public class DB_TREND_MEMBER : MD_TREND_MEMBER
	{
		public string sTable = "";
		public string sWhereString = "";
	}

	/// <summary>
	/// One line of an XY graph: tagX gives the horizontal value, tagY the vertical one.
	/// </summary>
	[Serializable]
	public class XY_GRAPH_MEMBER
	{
		public string tagX = "";
		public string tagY = "";
		public sbyte cAxisPositionX = 0;
		public sbyte cAxisPositionY = 0;
		public int nLevelFromX = 0;
		public int nLevelToX = 100;
		public int nLevelFromY = 0;
		public int nLevelToY = 100;
		public sbyte bReverseX = 0;
		public sbyte bReverseY = 0;
		public Color color = Color.Red;
		public sbyte cLineThick = 1;
		public sbyte cPointType = 0;
		/// <summary>
		/// 0 line, 1 point.
		/// </summary>
		public int nGraphType = 0;
	}
}
