using System;

namespace GraphicModule
{
	/// <summary>
	/// What an object does on a mouse click: mouse_response 0..8 (7 runs the script file
	/// scriptFilename, 8 the inline script scriptInclude).
	/// </summary>
	[Serializable]
	public class MOUSE_RESPONSE_STRUCT
	{
		public int mouse_response = 0;
		public string scriptFilename = "";
		public ScriptClass scriptInclude = new ScriptClass();
	}
}
