/*
 * Tool window mirroring the active module's object tree. The open instance registers itself in
 * formThis, and the static InvalidateDisplay and SelectedChanged do nothing while none is open,
 * otherwise rebuild the whole tree. Fill takes the active edit form from SharedStudio.formMain,
 * adds a root node named after its file, and RecurseFill nests each group's objects under the
 * group's node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GraphicModule;
using NetTools;

namespace Studio.Layer
{
	/// <summary>
	/// Tool window listing the active module's objects in drawing order, the selected ones
	/// marked.
	/// </summary>
	public class FormLayer : Form
	{
		public static FormLayer		formThis = null;
		private TreeView			treeLayer = new TreeView();

		public FormLayer()
		{
			if(Tools.IsLangKorean()) Text = "레이어";
			else Text = "Layers";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			ClientSize = new Size(240, 360);
			treeLayer.Dock = DockStyle.Fill;
			// Keeps the highlighted node visible while the tool window has no focus.
			treeLayer.HideSelection = false;
			Controls.Add(treeLayer);
			// A later window replaces this reference; only the one in formThis gets the refreshes.
			formThis = this;
			Fill();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			formThis = null;
		}

		/// <summary>
		/// The module tree changed: lists it again.
		/// </summary>
		public static void InvalidateDisplay()
		{
			if(formThis != null) formThis.Fill();
		}

		/// <summary>
		/// The selection changed: marks it again.
		/// </summary>
		public static void SelectedChanged()
		{
			if(formThis != null) formThis.Fill();
		}

		private void Fill()
		{
			// BeginUpdate and EndUpdate bracket the clear and rebuild so the tree repaints once;
			// with no active form it stays empty.
			treeLayer.BeginUpdate();
			treeLayer.Nodes.Clear();
			FormEditGraphic form = SharedStudio.formMain == null ? null : SharedStudio.formMain.ActiveEditForm();
			if(form != null)
			{
				ObjectPublicGroupLayer root = form.workThis.obj.groupRoot;
				TreeNode node = new TreeNode(System.IO.Path.GetFileName(form.workThis.filename));
				treeLayer.Nodes.Add(node);
				RecurseFill(root, node);
				treeLayer.ExpandAll();
			}
			treeLayer.EndUpdate();
		}

		private void RecurseFill(ObjectPublicGroupLayer gl, TreeNode parent)
		{
			ObjectPublic obj;
			TreeNode node;
			for(int i = 0; i < gl.GetObjectHap(); i++)
			{
				obj = gl.GetPoint(i);
				// E.g. a selected, locked line titled Line1 reads "* Line1 (Line) [lock]" and is
				// drawn blue.
				node = new TreeNode(String.Format("{0}{1} ({2}){3}", obj.bOnStudioSelected ? "* " : "", obj.objGeneral.sOnStudioTitle, obj.enumObjectType, obj.objGeneral.bOnStudioLocked ? " [lock]" : ""));
				if(obj.bOnStudioSelected) node.ForeColor = Color.Blue;
				parent.Nodes.Add(node);
				if(obj is ObjectPublicGroupLayer) RecurseFill((ObjectPublicGroupLayer)obj, node);
			}
		}
	}
}
