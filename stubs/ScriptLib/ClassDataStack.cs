// Stand-in for the script engine's runtime library (another program): the named values of one
// stack (class members or locals) that the debugger hands over when a breakpoint stops.
using System.Collections;

namespace ScriptLibRun
{
	public class ClassDataStack
	{
		private ArrayList listName = new ArrayList();
		private ArrayList listValue = new ArrayList();

		public int Count
		{
			get { return listName.Count; }
		}

		public void Add(string name, string value)
		{
			listName.Add(name);
			listValue.Add(value);
		}

		public string GetName(int i)
		{
			return (string)listName[i];
		}

		public string GetValue(int i)
		{
			return (string)listValue[i];
		}
	}
}
