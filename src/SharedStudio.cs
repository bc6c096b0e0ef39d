/*
 * Holds one static, process-wide FormMain reference that starts as null.
 */
using System;

namespace Studio
{
	public class SharedStudio
	{
		public static FormMain	formMain = null;
	}
}
