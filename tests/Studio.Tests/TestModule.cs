/*
 * Sets up a throwaway module for tests: a unique temporary project folder with a graphic
 * subfolder, the project directory setting pointed at it, and an editor form for graphic/test.modx
 * on an empty root. Helpers insert rectangles through the same insert path the editor uses, so
 * each one records an undo entry, then select objects and read their zones. Dispose closes the
 * form before deleting the folder.
 */
using System;
using System.Collections;
using System.IO;
using GraphicModule;
using Studio;
using RECT = NetTools.OldDefine.RECT;

namespace Studio.Tests
{
	/// <summary>
	/// A module in a temporary project folder, open in an editor window as the main window
	/// holds it.
	/// </summary>
	public class TestModule : IDisposable
	{
		public string			sDir;
		public FormEditGraphic	form;

		public TestModule()
		{
			sDir = Path.Combine(Path.GetTempPath(), "studio-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(sDir, "graphic"));
			// Each new TestModule repoints this setting to its own folder.
			AutoLibLocal.TotalConfig.sDirWorkProject = sDir;
			form = new FormEditGraphic(Path.Combine(sDir, "graphic", "test.modx"), new ObjectRoot());
		}

		public WORK_MODULE_STRUCT Work
		{
			get { return form.workThis; }
		}

		public ObjectCommonProperty Common
		{
			get { return form.workThis.obj.objCommonProperty; }
		}

		public static RECT Rect(int l, int t, int r, int b)
		{
			return new RECT(l, t, r, b);
		}

		public ObjectRectangle AddRectangle(int l, int t, int r, int b)
		{
			ObjectRectangle obj = new ObjectRectangle(Common, Rect(l, t, r, b), null, null);
			// Inserting this way adds an undo entry titled "Insert Rectangle", which the undo
			// count checks rely on.
			ClassEditInsert.InsertPublic(form, obj, "Insert Rectangle");
			return obj;
		}

		public static RECT Zone(object obj)
		{
			RECT rc = new RECT();
			((ObjectExpand)obj).GetZone(ref rc);
			return rc;
		}

		public void Select(params object[] objs)
		{
			form.SelectListClear(Work);
			for(int i = 0; i < objs.Length; i++) form.SelectListAdd(Work, objs[i]);
		}

		public void Dispose()
		{
			form.Dispose();
			// A folder that can't be deleted is left behind rather than failing the test.
			try { Directory.Delete(sDir, true); } catch(Exception) { }
		}
	}
}
