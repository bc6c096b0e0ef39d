/*
 * Builds the main MDI window: the menu bar, with Korean or English labels chosen by the language
 * setting, and the handlers that run most commands on the active module editor. Items made by
 * AddEdit share one click path: it finds the active FormEditGraphic, runs the command delegate on
 * it, then asks the layer window to redraw. Enabled states are refreshed just in time.
 * UpdateMenuState walks the Edit menu before it drops down and before every command key is
 * handled, calls the check stored in each item's Tag, and then sets the Undo and Redo items and
 * their titles. File commands create or open .modx modules under the project's graphic folder, and
 * insert commands place new objects at the editor's insert point.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AutoLibLocal;
using GraphicModule;
using NetTools;
using Studio.Layer;
using RECT = NetTools.OldDefine.RECT;

namespace Studio
{
	/// <summary>
	/// The main window: holds the module editors and runs the menu commands on the active one.
	/// </summary>
	public class FormMain : Form
	{
		/// <summary>
		/// Stored in a menu item's Tag and called by UpdateMenuState to decide whether that item is
		/// enabled for the active editor.
		/// </summary>
		private delegate bool PossibleCheck(FormEditGraphic form);
		/// <summary>
		/// Run by the click handler that AddEdit builds, and only when an editor is active, so
		/// implementations can rely on a non-null form.
		/// </summary>
		private delegate void EditCommand(FormEditGraphic form);

		private MenuStrip				menuMain = new MenuStrip();
		private StatusStrip				statusMain = new StatusStrip();
		private ToolStripStatusLabel	labelStatus = new ToolStripStatusLabel();
		/// <summary>
		/// Kept so UpdateMenuState can tell the Edit menu's own item collection apart from its
		/// submenus.
		/// </summary>
		private ToolStripMenuItem		menuEdit;
		/// <summary>
		/// Kept apart from the other items because UpdateMenuState replaces their text with the
		/// current undo and redo titles.
		/// </summary>
		private ToolStripMenuItem		itemUndo;
		private ToolStripMenuItem		itemRedo;

		public FormMain()
		{
			// The project directory is read once, here, so the title does not follow later changes
			// to it.
			Text = "Studio - " + TotalConfig.sDirWorkProject;
			IsMdiContainer = true;
			ClientSize = new Size(1024, 720);
			MainMenuStrip = menuMain;
			statusMain.Items.Add(labelStatus);
			Controls.Add(statusMain);
			Controls.Add(menuMain);
			// Creates the graphic folder up front so the dialogs that use it as InitialDirectory
			// open there; CreateDirectory does nothing if the folder already exists.
			Directory.CreateDirectory(GraphicDirectory());

			ToolStripMenuItem menu = AddMenu(menuMain.Items, "파일", "File");
			AddItem(menu, "새 모듈", "New module", new EventHandler(menuItemNewModule_Click), Keys.Control | Keys.N);
			AddItem(menu, "모듈 열기", "Open module", new EventHandler(menuItemOpenModule_Click), Keys.Control | Keys.O);
			// Save has no check, so it stays enabled; with no active editor the click handler does
			// nothing.
			AddEdit(menu, "저장", "Save", new EditCommand(SaveModule), null, Keys.Control | Keys.S);
			AddItem(menu, "끝내기", "Exit", new EventHandler(menuItemExit_Click), Keys.None);

			menuEdit = AddMenu(menuMain.Items, "편집", "Edit");
			// Undo and Redo pass no check, so the loop in UpdateMenuState skips them; their
			// Enabled and Text are set at the end of that method instead.
			itemUndo = AddEdit(menuEdit, "작업 취소", "Undo", new EditCommand(ClassStudioEditUndo.menuItemEditUndo_Click), null, Keys.Control | Keys.Z);
			itemRedo = AddEdit(menuEdit, "취소 복구", "Redo", new EditCommand(ClassStudioEditUndo.menuItemEditRedo_Click), null, Keys.Control | Keys.Y);
			AddEdit(menuEdit, "복사", "Copy", new EditCommand(ClassStudioEdit.EditCopy), new PossibleCheck(ClassStudioEdit.IsPossibleEditCopy), Keys.Control | Keys.C);
			AddEdit(menuEdit, "붙여넣기", "Paste", new EditCommand(ClassStudioEdit.EditPaste), new PossibleCheck(ClassStudioEdit.IsPossibleEditPaste), Keys.Control | Keys.V);
			AddEdit(menuEdit, "격자 붙여넣기", "Grid paste", new EditCommand(ClassStudioEdit.EditAutoPaste), new PossibleCheck(ClassStudioEdit.IsPossibleEditAutoPaste), Keys.None);
			AddEdit(menuEdit, "클립보드에서 붙여넣기", "Paste from clipboard", new EditCommand(ClassStudioEdit.EditClipboardPaste), null, Keys.Control | Keys.Shift | Keys.V);
			AddEdit(menuEdit, "삭제", "Delete", new EditCommand(ClassStudioEdit.EditDelete), new PossibleCheck(ClassStudioEdit.IsPossibleEditDelete), Keys.Delete);
			AddEdit(menuEdit, "모두 선택", "Select all", new EditCommand(ClassStudioEdit.EditSelectAll), null, Keys.Control | Keys.A);

			// This submenu sits inside Edit, so UpdateMenuState reaches it by recursion because it
			// has drop-down items of its own.
			menu = AddMenu(menuEdit.DropDownItems, "순서", "Order");
			AddEdit(menu, "맨 뒤로", "To back", new EditCommand(ClassStudioEdit.EditMoveBack), new PossibleCheck(ClassStudioEdit.IsPossibleMoveBack), Keys.None);
			AddEdit(menu, "맨 앞으로", "To front", new EditCommand(ClassStudioEdit.EditMovePost), new PossibleCheck(ClassStudioEdit.IsPossibleMovePost), Keys.None);
			AddEdit(menu, "한 단계 앞으로", "One forward", new EditCommand(ClassStudioEdit.EditMovePrevFront), new PossibleCheck(ClassStudioEdit.IsPossibleMovePrevFront), Keys.None);
			AddEdit(menu, "한 단계 뒤로", "One backward", new EditCommand(ClassStudioEdit.EditMoveNextBack), new PossibleCheck(ClassStudioEdit.IsPossibleMoveNextBack), Keys.None);

			// None of the Align items has a check, so they stay enabled, and each command handles
			// an unsuitable selection itself.
			menu = AddMenu(menuEdit.DropDownItems, "정렬", "Align");
			AddEdit(menu, "왼쪽", "Left", new EditCommand(ClassStudioEdit.EditArrangeSideLeft), null, Keys.None);
			AddEdit(menu, "오른쪽", "Right", new EditCommand(ClassStudioEdit.EditArrangeSideRight), null, Keys.None);
			AddEdit(menu, "위쪽", "Top", new EditCommand(ClassStudioEdit.EditArrangeSideTop), null, Keys.None);
			AddEdit(menu, "아래쪽", "Bottom", new EditCommand(ClassStudioEdit.EditArrangeSideBottom), null, Keys.None);
			AddEdit(menu, "수평 가운데", "Horizontal center", new EditCommand(ClassStudioEdit.EditAlignToHorzCenter), null, Keys.None);
			AddEdit(menu, "수직 가운데", "Vertical center", new EditCommand(ClassStudioEdit.EditAlignToVertCenter), null, Keys.None);
			AddEdit(menu, "모듈 수평 가운데", "Module horizontal center", new EditCommand(ClassStudioEdit.EditAlignToModuleHorzCenter), null, Keys.None);
			AddEdit(menu, "모듈 수직 가운데", "Module vertical center", new EditCommand(ClassStudioEdit.EditAlignToModuleVertCenter), null, Keys.None);
			AddEdit(menu, "수평 공간", "Space horizontal", new EditCommand(ClassStudioEdit.OnEditSpaceHorz), null, Keys.None);
			AddEdit(menu, "수직 공간", "Space vertical", new EditCommand(ClassStudioEdit.OnEditSpaceVert), null, Keys.None);
			AddEdit(menu, "같은 폭", "Same width", new EditCommand(MakeSameWidth), null, Keys.None);
			AddEdit(menu, "같은 높이", "Same height", new EditCommand(MakeSameHeight), null, Keys.None);
			AddEdit(menu, "같은 크기", "Same size", new EditCommand(MakeSameSize), null, Keys.None);

			AddEdit(menuEdit, "묶기", "Group", new EditCommand(ClassStudioEdit.EditGroup), new PossibleCheck(ClassStudioEdit.IsPossibleEditGroup), Keys.Control | Keys.G);
			AddEdit(menuEdit, "풀기", "Ungroup", new EditCommand(ClassStudioEdit.EditUnGroup), new PossibleCheck(ClassStudioEdit.IsPossibleEditUnGroup), Keys.Control | Keys.U);
			AddEdit(menuEdit, "곡선 요소로 변환", "Convert to curve", new EditCommand(ClassStudioEdit.OnEditToCurveObject), new PossibleCheck(ClassStudioEdit.IsPossibleToCurveObject), Keys.None);
			AddEdit(menuEdit, "결합", "Combine", new EditCommand(ClassStudioEdit.OnEditCombine), new PossibleCheck(ClassStudioEdit.IsPossibleEditCombine), Keys.None);
			AddEdit(menuEdit, "분리", "Break", new EditCommand(ClassStudioEdit.OnEditBreakObject), new PossibleCheck(ClassStudioEdit.IsPossibleEditBreakObject), Keys.None);
			AddEdit(menuEdit, "좌우 바꿈", "Flip horizontal", new EditCommand(ClassStudioEdit.OnEditFlipHorizontal), new PossibleCheck(ClassStudioEdit.IsPossibleEditFlip), Keys.None);
			AddEdit(menuEdit, "상하 바꿈", "Flip vertical", new EditCommand(ClassStudioEdit.OnEditFlipVertical), new PossibleCheck(ClassStudioEdit.IsPossibleEditFlip), Keys.None);
			AddEdit(menuEdit, "오른쪽으로 90도 회전", "Rotate right", new EditCommand(ClassStudioEdit.OnEditRotateRight), new PossibleCheck(ClassStudioEdit.IsPossibleEditRotate), Keys.None);
			AddEdit(menuEdit, "왼쪽으로 90도 회전", "Rotate left", new EditCommand(ClassStudioEdit.OnEditRotateLeft), new PossibleCheck(ClassStudioEdit.IsPossibleEditRotate), Keys.None);
			AddEdit(menuEdit, "잠그기", "Lock", new EditCommand(ClassStudioEdit.EditLock), new PossibleCheck(ClassStudioEdit.IsPossibleEditLock), Keys.None);
			AddEdit(menuEdit, "잠금 풀기", "Unlock all", new EditCommand(ClassStudioEdit.EditUnLock), new PossibleCheck(ClassStudioEdit.IsPossibleEditUnLock), Keys.None);
			AddEdit(menuEdit, "요소 라이브러리로 등록", "Register to library", new EditCommand(ClassStudioEdit.EditRegisterToLibrary), null, Keys.None);
			AddEdit(menuEdit, "라이브러리 파일로 저장", "Save as library file", new EditCommand(ClassStudioEdit.EditRegisterToLibraryFile), null, Keys.None);
			AddEdit(menuEdit, "배경색", "Background colour", new EditCommand(BackgroundColor), null, Keys.None);
			AddEdit(menuEdit, "속성", "Properties", new EditCommand(EditProperties), new PossibleCheck(IsPossibleProperties), Keys.None);
			// Mouse response is enabled under the same condition as Delete; EditMouseResponse also
			// returns when nothing is selected.
			AddEdit(menuEdit, "마우스 응답", "Mouse response", new EditCommand(EditMouseResponse), new PossibleCheck(ClassStudioEdit.IsPossibleEditDelete), Keys.None);
			// Refreshes the checks each time the menu opens, so the user sees states that match
			// the current selection.
			menuEdit.DropDownOpening += new EventHandler(menuEdit_DropDownOpening);

			// Insert items have no checks and lie outside the Edit menu, so they are never
			// disabled; a click with no active editor is ignored.
			menu = AddMenu(menuMain.Items, "삽입", "Insert");
			AddEdit(menu, "선", "Line", new EditCommand(InsertLine), null, Keys.None);
			AddEdit(menu, "사각형", "Rectangle", new EditCommand(InsertRectangle), null, Keys.None);
			AddEdit(menu, "둥근 사각형", "Round rectangle", new EditCommand(InsertRoundRectangle), null, Keys.None);
			AddEdit(menu, "원", "Circle", new EditCommand(InsertCircle), null, Keys.None);
			AddEdit(menu, "다각형", "Polygon", new EditCommand(InsertPoly), null, Keys.None);
			AddEdit(menu, "그래프", "Graph", new EditCommand(InsertGraph), null, Keys.None);
			AddEdit(menu, "데이터베이스 트렌드", "Database trend", new EditCommand(InsertDatabaseTrend), null, Keys.None);
			AddEdit(menu, "밀리 데이터 트렌드", "Milli-data trend", new EditCommand(InsertMilliDataTrend), null, Keys.None);
			AddEdit(menu, "XY 그래프", "XY graph", new EditCommand(InsertXYGraph), null, Keys.None);
			AddEdit(menu, "그림", "Bitmap", new EditCommand(InsertBitmap), null, Keys.None);

			menu = AddMenu(menuMain.Items, "환경설정", "Config");
			AddItem(menu, "DI On/Off 리스트", "DI on/off list", new EventHandler(menuItemOnOffList_Click), Keys.None);
			AddItem(menu, "그림 파일 정리", "Arrange bitmap files", new EventHandler(menuItemArrange_Click), Keys.None);

			menu = AddMenu(menuMain.Items, "보기", "View");
			AddItem(menu, "레이어", "Layers", new EventHandler(menuItemLayer_Click), Keys.None);
			AddItem(menu, "메시지", "Messages", new EventHandler(menuItemMessage_Click), Keys.None);

			// The panel is not kept in a field; OnShown and menuItemMessage_Click reach it through
			// FormMessagePanel.formThis. As an owned form it stays above this window, and the
			// Manual start position lets OnShown place it.
			FormMessagePanel panel = new FormMessagePanel();
			panel.Owner = this;
			panel.StartPosition = FormStartPosition.Manual;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Form panel = FormMessagePanel.formThis;
			// Placed after the window is shown so that Right and Bottom are final. For example,
			// with Right 1040, Bottom 760 and a 300 by 200 panel, it lands at (720, 520).
			panel.Location = new Point(Right - panel.Width - 20, Bottom - panel.Height - 40);
		}

		/// <summary>
		/// Returns the Korean text when the language setting is Korean and the English text in
		/// every other case.
		/// </summary>
		private static string T(string ko, string en)
		{
			return Tools.IsLangKorean() ? ko : en;
		}

		/// <summary>
		/// Shared by the constructor, the module file dialogs and other code through this public
		/// static accessor, so they all use the same folder.
		/// </summary>
		public static string GraphicDirectory()
		{
			return Path.Combine(TotalConfig.sDirWorkProject, "graphic");
		}

		#region menu
		private ToolStripMenuItem AddMenu(ToolStripItemCollection items, string ko, string en)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(T(ko, en));
			items.Add(menu);
			return menu;
		}

		private ToolStripMenuItem AddItem(ToolStripMenuItem menu, string ko, string en, EventHandler click, Keys keys)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(T(ko, en), null, click);
			item.ShortcutKeys = keys;
			menu.DropDownItems.Add(item);
			return item;
		}

		/// <summary>
		/// An item that runs a command on the active module, enabled by its check (or by an
		/// active module when it has none).
		/// </summary>
		private ToolStripMenuItem AddEdit(ToolStripMenuItem menu, string ko, string en, EditCommand command, PossibleCheck check, Keys keys)
		{
			// The item gets no click handler from AddItem; the handler below captures the command
			// and adds the check for an active editor.
			ToolStripMenuItem item = AddItem(menu, ko, en, null, keys);
			// A null Tag means UpdateMenuState never changes this item's Enabled state.
			item.Tag = check;
			item.Click += delegate(object sender, EventArgs e)
			{
				FormEditGraphic form = ActiveEditForm();
				// The click is ignored when no child window is active or the active child is not a
				// graphic editor, for example a script editor.
				if(form == null) return;
				command(form);
				// Runs after every command, including those the user cancels in a dialog, so the
				// layer window always shows the editor's current state.
				FormLayer.InvalidateDisplay();
			};
			return item;
		}

		private void UpdateMenuState(ToolStripItemCollection items, FormEditGraphic form)
		{
			foreach(ToolStripItem i in items)
			{
				ToolStripMenuItem item = i as ToolStripMenuItem;
				// Skips separators and other non-menu items, as well as items that have no owner
				// item.
				if(item == null || item.OwnerItem == null) continue;
				// Submenus are handled by recursion. When no editor is active, every item that has
				// a check is disabled.
				if(item.DropDownItems.Count > 0) UpdateMenuState(item.DropDownItems, form);
				else if(item.Tag != null) item.Enabled = form != null && ((PossibleCheck)item.Tag)(form);
			}
			// Only the top-level call on the Edit menu reaches the Undo and Redo update; the
			// recursive calls for Order and Align return here.
			if(items != menuEdit.DropDownItems) return;
			// Filled through ref by the undo and redo checks. When no editor is active, the item
			// text is left unchanged.
			string title = "";
			itemUndo.Enabled = form != null && ClassStudioEditUndo.IsPossibleEditUndo(form, ref title);
			if(form != null) itemUndo.Text = title;
			itemRedo.Enabled = form != null && ClassStudioEditUndo.IsPossibleEditRedo(form, ref title);
			if(form != null) itemRedo.Text = title;
		}

		private void menuEdit_DropDownOpening(object sender, EventArgs e)
		{
			UpdateMenuState(menuEdit.DropDownItems, ActiveEditForm());
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Runs on every command key, before the base class dispatches shortcuts. A disabled
			// menu item does not run its shortcut, so Ctrl+Z and the others see the same state the
			// menu would show; for that reason the checks need to be cheap.
			UpdateMenuState(menuEdit.DropDownItems, ActiveEditForm());
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		public FormEditGraphic ActiveEditForm()
		{
			// Returns null when there is no active child or the active child is another kind of
			// window.
			return ActiveMdiChild as FormEditGraphic;
		}

		public void SetStatusText(string text)
		{
			labelStatus.Text = text;
		}

		/// <summary>
		/// Opens the script in its editor window, or brings the open one forward.
		/// </summary>
		public FormNewScriptEditor OpenScript(string path)
		{
			FormNewScriptEditor form = null;
			foreach(Form child in MdiChildren)
			{
				// Paths are compared without regard to case but are not normalised. If several
				// windows match, the last one found is used.
				if(child is FormNewScriptEditor && string.Compare(((FormNewScriptEditor)child).sFilePath, path, true) == 0) form = (FormNewScriptEditor)child;
			}
			if(form == null)
			{
				form = new FormNewScriptEditor(path);
				form.MdiParent = this;
				form.Show();
			}
			// Activate also runs for a newly created window, so the script editor always ends up
			// in front.
			form.Activate();
			return form;
		}

		#region file
		private FormEditGraphic OpenEditForm(string filename, ObjectRoot root)
		{
			FormEditGraphic form = new FormEditGraphic(filename, root);
			form.MdiParent = this;
			form.Show();
			return form;
		}

		private void menuItemNewModule_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Title = T("새 모듈", "New module");
			sfd.InitialDirectory = GraphicDirectory();
			sfd.Filter = "Module files (*.modx)|*.modx";
			sfd.DefaultExt = "modx";
			if(sfd.ShowDialog(this) != DialogResult.OK) return;
			// The new, empty module is saved at once so the file exists on disk. The
			// SaveFileDialog asks before overwriting by default, so replacing an existing file
			// needs the user's confirmation.
			OpenEditForm(sfd.FileName, new ObjectRoot()).Save();
		}

		private void menuItemOpenModule_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.InitialDirectory = GraphicDirectory();
			ofd.Filter = "Module files (*.modx)|*.modx";
			if(ofd.ShowDialog(this) != DialogResult.OK) return;
			OpenModule(ofd.FileName);
		}

		/// <summary>
		/// Opens the module, or brings its window forward when it is open already.
		/// </summary>
		private void OpenModule(string filename)
		{
			foreach(Form child in MdiChildren)
			{
				// Windows are matched by the module's file name without regard to case, so the
				// same file is not opened twice.
				if(child is FormEditGraphic && string.Compare(((FormEditGraphic)child).workThis.filename, filename, true) == 0)
				{
					child.Activate();
					return;
				}
			}
			ObjectRoot root = new ObjectRoot();
			// If loading fails, a message box is shown with the file name as its caption and no
			// editor window is created.
			if(!root.Load(this, filename))
			{
				MessageBox.Show(this, T("모듈 파일을 읽을 수 없습니다.", "Can't read module file."), filename);
				return;
			}
			OpenEditForm(filename, root);
		}

		private void SaveModule(FormEditGraphic form)
		{
			form.Save();
		}

		private void menuItemExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region edit
		/// <summary>
		/// The two flags choose which dimensions EditMakeSameSize makes equal: width only, height
		/// only, or both.
		/// </summary>
		private void MakeSameWidth(FormEditGraphic form)	{ ClassStudioEdit.EditMakeSameSize(form, true, false); }
		private void MakeSameHeight(FormEditGraphic form)	{ ClassStudioEdit.EditMakeSameSize(form, false, true); }
		private void MakeSameSize(FormEditGraphic form)		{ ClassStudioEdit.EditMakeSameSize(form, true, true); }

		private void BackgroundColor(FormEditGraphic form)
		{
			ObjectRoot root = form.workThis.obj;
			FormColorDialog dlg = new FormColorDialog();
			dlg.SetSelectedColor(root.GetBackGroundColor(), true);
			if(dlg.ShowDialog(this) != DialogResult.OK) return;
			// The undo entry is saved only after OK, and before the colour changes, so undoing
			// restores the old colour; cancelling leaves no undo entry.
			ClassStudioEditUndo.UndoSave_Root(form, T("배경색", "Background colour"));
			root.SetBackGroundColor(dlg.GetSelectedColor());
			form.SetChangeFlag();
			form.Invalidate();
		}

		private static bool IsPossibleProperties(FormEditGraphic form)
		{
			// Serves both as the menu check and as a guard in EditProperties: it allows exactly
			// one selected object, and that object must be a chart.
			return form.workThis.nSelectCount == 1 && form.workThis.selectList[0].obj is ObjectChart;
		}

		/// <summary>
		/// Opens the member page of the selected chart; OK saves an undo entry and writes the
		/// options and members back.
		/// </summary>
		private void EditProperties(FormEditGraphic form)
		{
			if(!IsPossibleProperties(form)) return;
			ObjectChart chart = (ObjectChart)form.workThis.selectList[0].obj;
			// The page edits a copy of the member list, so cancelling the dialog leaves the chart
			// unchanged.
			ArrayList members = (ArrayList)Tools.CopyObject(chart.GraphMember);
			string title = T("속성", "Properties");
			if(chart is ObjectGraph)
			{
				PropertyPageGraphMember page = new PropertyPageGraphMember();
				page.ObjectArgs = ((ObjectGraph)chart).objArgs;
				page.GraphMember = members;
				if(new FormPropertySheet(page).ShowDialog(this) != DialogResult.OK) return;
				// The undo entry is taken after OK but before the write-back, so it holds the
				// state before the edit.
				ClassStudioEditUndo.UndoSave_Selected(form, title);
				((ObjectGraph)chart).objArgs = page.ObjectArgs;
				// The edited list is copied again when written back, so the chart and the page do
				// not share one list.
				chart.GraphMember = (ArrayList)Tools.CopyObject(page.GraphMember);
			}
			else if(chart is ObjectDatabaseTrend)
			{
				PropertyPageObjectDatabaseTrendMember page = new PropertyPageObjectDatabaseTrendMember();
				page.ObjectArgs = ((ObjectDatabaseTrend)chart).objArgs;
				page.GraphMember = members;
				if(new FormPropertySheet(page).ShowDialog(this) != DialogResult.OK) return;
				ClassStudioEditUndo.UndoSave_Selected(form, title);
				((ObjectDatabaseTrend)chart).objArgs = page.ObjectArgs;
				chart.GraphMember = (ArrayList)Tools.CopyObject(page.GraphMember);
			}
			else if(chart is ObjectMilliDataTrend)
			{
				PropertyPageObjectMilliDataTrendMember page = new PropertyPageObjectMilliDataTrendMember();
				page.ObjectArgs = ((ObjectMilliDataTrend)chart).objArgs;
				page.GraphMember = members;
				if(new FormPropertySheet(page).ShowDialog(this) != DialogResult.OK) return;
				ClassStudioEditUndo.UndoSave_Selected(form, title);
				((ObjectMilliDataTrend)chart).objArgs = page.ObjectArgs;
				chart.GraphMember = (ArrayList)Tools.CopyObject(page.GraphMember);
			}
			else
			{
				// Any chart that is not one of the three types above is cast to ObjectXYGraph, so
				// a new ObjectChart subtype needs its own branch above this one.
				PropertyPageXYGraphMember page = new PropertyPageXYGraphMember();
				page.ObjectArgs = ((ObjectXYGraph)chart).objArgs;
				page.GraphMember = members;
				if(new FormPropertySheet(page).ShowDialog(this) != DialogResult.OK) return;
				ClassStudioEditUndo.UndoSave_Selected(form, title);
				((ObjectXYGraph)chart).objArgs = page.ObjectArgs;
				chart.GraphMember = (ArrayList)Tools.CopyObject(page.GraphMember);
			}
			// Reached only after one branch has written its changes; each cancel returned earlier
			// without marking the module changed.
			form.SetChangeFlag();
			form.Invalidate();
		}

		/// <summary>
		/// Opens the mouse response page for the selection (several objects: only what they share
		/// is shown); OK saves an undo entry and writes each object's response back.
		/// </summary>
		private void EditMouseResponse(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT work = form.workThis;
			// Also guards against nothing being selected, because this menu item's check is the
			// Delete check.
			if(work.nSelectCount == 0) return;
			PropertyPageMouseResponseString page = new PropertyPageMouseResponseString();
			for(int i = 0; i < work.nSelectCount; i++)
			{
				// Each selected object must be an ObjectExpand, or the cast throws. The second
				// argument is true when more than one object is selected.
				page.SetMouseResponse(((ObjectExpand)work.selectList[i].obj).mouseResponse, work.nSelectCount > 1);
			}
			if(new FormPropertySheet(page).ShowDialog(this) != DialogResult.OK) return;
			ClassStudioEditUndo.UndoSave_Selected(form, T("마우스 응답", "Mouse response"));
			for(int i = 0; i < work.nSelectCount; i++)
			{
				ObjectExpand obj = (ObjectExpand)work.selectList[i].obj;
				// Each object passes its own current response and gets back the response to store.
				obj.mouseResponse = page.GetMouseResponse(obj.mouseResponse);
			}
			form.SetChangeFlag();
		}
		#endregion

		#region insert
		private static RECT InsertRect(FormEditGraphic form, int width, int height)
		{
			Point p = form.pointInsert;
			// Right and bottom are inclusive. For example, an insert point of (10, 20) with size
			// 100 by 60 gives the rectangle (10, 20) to (109, 79).
			return new RECT(p.X, p.Y, p.X + width - 1, p.Y + height - 1);
		}

		private void InsertLine(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectLine(form.workThis.obj.objCommonProperty, InsertRect(form, 100, 60), null, null), "Insert Line");
		}

		private void InsertRectangle(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectRectangle(form.workThis.obj.objCommonProperty, InsertRect(form, 100, 60), null, null), "Insert Rectangle");
		}

		private void InsertRoundRectangle(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectRoundRectangle(form.workThis.obj.objCommonProperty, InsertRect(form, 100, 60), null, null), "Insert Round Rectangle");
		}

		private void InsertCircle(FormEditGraphic form)
		{
			// The circle uses a square 80 by 80 box, so it is round rather than oval.
			ClassEditInsert.InsertPublic(form, new ObjectCircle(form.workThis.obj.objCommonProperty, InsertRect(form, 80, 80), null, null), "Insert Circle");
		}

		private void InsertPoly(FormEditGraphic form)
		{
			// Builds a triangle with its apex at (+50, 0) and base corners at (+99, +79) and (0,
			// +79). Like InsertRect, it spans 100 by 80 inclusive from the insert point.
			Point p = form.pointInsert;
			ArrayList points = new ArrayList();
			points.Add(new Point(p.X + 50, p.Y));
			points.Add(new Point(p.X + 99, p.Y + 79));
			points.Add(new Point(p.X, p.Y + 79));
			ClassEditInsert.InsertPublic(form, new ObjectPoly(form.workThis.obj.objCommonProperty, points, null, null), "Insert Polygon");
		}

		private void InsertGraph(FormEditGraphic form)
		{
			// All four chart inserts use 300 by 200, larger than the 100 by 60 shapes.
			ClassEditInsert.InsertPublic(form, new ObjectGraph(form.workThis.obj.objCommonProperty, InsertRect(form, 300, 200), null, null), "Insert Graph");
		}

		private void InsertDatabaseTrend(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectDatabaseTrend(form.workThis.obj.objCommonProperty, InsertRect(form, 300, 200), null, null), "Insert Database Trend");
		}

		private void InsertMilliDataTrend(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectMilliDataTrend(form.workThis.obj.objCommonProperty, InsertRect(form, 300, 200), null, null), "Insert Milli-data Trend");
		}

		private void InsertXYGraph(FormEditGraphic form)
		{
			ClassEditInsert.InsertPublic(form, new ObjectXYGraph(form.workThis.obj.objCommonProperty, InsertRect(form, 300, 200), null, null), "Insert XY Graph");
		}

		/// <summary>
		/// Copies the image file the user picks into the module's folder and inserts it at its
		/// own size.
		/// </summary>
		private void InsertBitmap(FormEditGraphic form)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Image files (*.bmp;*.png;*.jpg;*.gif)|*.bmp;*.png;*.jpg;*.gif|All files (*.*)|*.*";
			if(ofd.ShowDialog(this) != DialogResult.OK) return;
			string name;
			// The copy routine returns the name through out, and the bitmap object refers to that
			// name rather than to the path the user picked.
			ClassStudioEditCopyFile.CopyFileToGraphicDirectory(form, ofd.FileName, out name);
			ObjectArgsBitmap args = new ObjectArgsBitmap();
			args.sBitmapFile = name;
			ObjectBitmap obj = new ObjectBitmap(form.workThis.obj.objCommonProperty, form, InsertRect(form, 100, 100), null, new ObjectGeneral("Bitmap1"), args);
			// The 100 by 100 rectangle is resized here to the image's own size before the object
			// is inserted.
			obj.SetOriginalSize();
			ClassEditInsert.InsertPublic(form, obj, "Insert Bitmap");
		}
		#endregion

		#region config, view
		private void menuItemOnOffList_Click(object sender, EventArgs e)
		{
			new FormConfigOnOffList().ShowDialog(this);
		}

		private void menuItemArrange_Click(object sender, EventArgs e)
		{
			new FormConfigArrangeBitmapFiles().ShowDialog(this);
		}

		private void menuItemLayer_Click(object sender, EventArgs e)
		{
			// The layer window is created only when none exists. It is placed only then, so later
			// shows keep wherever the user moved it.
			if(FormLayer.formThis == null)
			{
				FormLayer form = new FormLayer();
				form.Owner = this;
				form.StartPosition = FormStartPosition.Manual;
				// Placed near the top-right corner: with Right 1040, Top 0 and a form 250 wide, it
				// lands at (770, 80).
				form.Location = new Point(Right - form.Width - 20, Top + 80);
			}
			FormLayer.formThis.Show();
			FormLayer.formThis.Activate();
		}

		private void menuItemMessage_Click(object sender, EventArgs e)
		{
			// Unlike the layer window, the message panel is created in the constructor, so this
			// only shows it again and brings it forward.
			FormMessagePanel.formThis.Show();
			FormMessagePanel.formThis.Activate();
		}
		#endregion
	}
}
