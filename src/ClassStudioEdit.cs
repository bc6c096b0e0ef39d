/*
 * Carries out the editing commands of a graphic editor form: copy and paste through a static
 * buffer, delete, select all, stacking order, alignment and spacing, grouping, conversion to
 * curves, combining and breaking curves, flip, rotate, lock, same size, library export and pasting
 * images or text from the system clipboard. Each command reads the selection from form.workThis,
 * in its plain, parent-only or child-only list, and most commands pair an IsPossible check, called
 * first, with the command itself. Most commands that change objects record an undo step through
 * ClassStudioEditUndo before touching the tree, then set the change flag and invalidate the form.
 * Copy fills blockCopy with serialized clones and paste clones those again, so the buffer stays
 * apart from every document and can be pasted many times.
 */
using AutoLib;
using DialogTag;
using GraphicModule;
using NetTools;
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Studio.Layer;
using System.Drawing.Drawing2D;
using AutoLibLocal;
using System.Security.Cryptography;
using RECT = NetTools.OldDefine.RECT;
using POINT = NetTools.OldDefine.POINT;

namespace Studio
{
	public class ClassStudioEdit
	{
		/// <summary>
		/// Copy buffer shared by every form, being static. EditCopy fills it with clones of the
		/// parent-level selection, EditFree disposes and empties it, and the paste commands clone
		/// each entry again rather than inserting it. CheckSameDirectoryAndCopyOnPaste does rewrite
		/// the entries' family file data and module name.
		/// </summary>
		static ArrayList	blockCopy = new ArrayList();

        public ClassStudioEdit()
		{
		}

		// *--------------------------------------------------------------*
		#region 수정-복사
		public static bool IsPossibleEditCopy(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			// Only the parent-only selection count decides here; copy is enabled whenever it is
			// above zero.
			if(work.nSelectCountOnlyParent == 0)
			{
				return false;
			}
			return true;
		}

		public static void EditCopy(FormEditGraphic form)
		{
			if(!IsPossibleEditCopy(form)) return;


			WORK_MODULE_STRUCT	work = form.workThis;

			object	temp,newobj;
			// The private memory of the whole process is read before any clone is made. Above the
			// threshold the user can give up the copy, or close the undo history and go on with an
			// undo count of 1.
			using(System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess()) {
				// 메모리 사용량 확인
				long memoryUsed = process.PrivateMemorySize64;
				double memoryUsedGB = (double)memoryUsed / (1024.0 * 1024.0 * 1024.0);

				
				// 1048576000 is 1000 × 1024 × 1024 bytes, so the warning already appears when
				// memoryUsedGB shows about 0.98.
				if(memoryUsed > 1048576000) { // 1GB
					string message;
					string title;
					
					if(NetTools.Tools.IsLangKorean()) {
						message = "메모리 사용량: " + memoryUsedGB.ToString("F2") + " GB\n메모리 사용량이 많아 에러가 발생할 수 있습니다.\n Undo(작업취소) 메모리를 삭제하고 복사하기를 계속 하시겠습니까?\n 참고. 환경설정 메뉴 > 기타 설정 > 작업취소 횟수";
						title = "메모리 경고";
					} else {
						message = "Memory usage: " + memoryUsedGB.ToString("F2") + " GB\nHigh memory usage may cause issues.\n Change the number of Undo operations to 1 and continue copying?\n Note. Config menu - Config Etc - Count of Undo";
						title = "Memory Warning";
					}
					
					DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if(result == DialogResult.No) return;
					
					// 메모리 정리
					ClassStudioEditUndo.UndoClose(form);
					// UndoClose runs first on the history kept so far; the count set next stays at
					// 1 for the following commands.
					ConfigStudio.nUndoCount = 1;
				}
			}
			
			// The earlier copies are freed only now, so answering No above keeps them.
			EditFree();

			// The parent-only list is passed by ref to SelectListSortSmallToBig before cloning, so
			// blockCopy holds the clones in the order that list ends up in, and paste adds them to
			// the target in that same order.
			form.SelectListSortSmallToBig(ref work.selectListOnlyParent, work.nSelectCountOnlyParent);
			for(int i = 0; i < work.nSelectCountOnlyParent; i++)
			{
				temp = work.selectListOnlyParent[i].obj;
				// Offsets of 0,0 make CreateSameObject skip UpdateZone, so each clone keeps its
				// zone exactly; the paste offset is applied only when pasting.
				newobj = CreateSameObject(form, temp, 0, 0);
				blockCopy.Add(newobj);
			}					
		}

		#endregion

		#region 수정-붙여넣기
		public static bool IsPossibleEditAutoPaste(FormEditGraphic form)
		{
			// Auto paste tiles a single object in rows and columns, so it needs exactly one
			// buffered object; an empty or multi-object buffer disables it.
			if(blockCopy.Count == 0 || blockCopy.Count > 1)
			{
				return false;
			}
			return true;
		}

		public static bool IsPossibleEditPaste(FormEditGraphic form)
		{
			if(blockCopy.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Starts at the first entry of the plain selection list and climbs parentGroupLayer until
		/// it reaches a ModuleRoot or an object without a parent, so pasting goes into the module
		/// that holds the selection. A selected ModuleRoot is itself the result, and with nothing
		/// selected the document's groupRoot is used.
		/// </summary>
		public static ObjectPublicGroupLayer GetTargetRoot(FormEditGraphic form)
		{ 
			ObjectPublic root = null;
			if(form.workThis.nSelectCount > 0)
			{
				root = form.workThis.selectList[0].obj;
				while(true)
				{
					if(root.enumObjectType == EnumObjectType.ModuleRoot)
					{
						break;
					}
					if(root.parentGroupLayer == null)
					{
						break;
					}
					root = root.parentGroupLayer;
				}
			}
			if(root == null) root = form.workThis.obj.groupRoot;

			return (ObjectPublicGroupLayer)root;
		}

		/// <summary>
		/// 같은 디렉토리가 아닌 요소가 붙여넣기 될경우 해당 요소가 사용중인 가족 파일을 
		/// 해당 디렉토리에 있는지 확인후 없을때는 복사 해준다.
		/// </summary>
		/// <param name="form"></param>
		private static void CheckSameDirectoryAndCopyOnPaste(FormEditGraphic form)
		{
			string	pasteRoot = ((ObjectPublic)blockCopy[0]).objCommonProperty.sModuleName;
			string	targetRoot = form.workThis.filename;
			string	pasteDir = Path.GetDirectoryName(pasteRoot);
			// All buffered objects are judged by the first one's module name. The comparison below
			// ignores case, so folders that differ only in letter case count as the same and the
			// buffer is left as it is.
			string	targetDir = Path.GetDirectoryName(targetRoot);

			//* 원본과 대상 디렉토리가 다르면 원본 폴더의 참조파일을 대상폴더에 복사해주고 그 정보를 참조를
			//*  현재 화면에 복사된 객체에 가족파일 정보를 변경해준다.
			if(string.Compare(pasteDir,targetDir,true) == 0)
			{
			}
			else
			{
				// Every buffered object adds its family files to FamilyFileList through
				// GetFamilyFile; each entry is then copied from the copy's folder into the target
				// folder, and the same list is handed to ChangeFamilyFile for each object.
				ArrayList FamilyFileList = new ArrayList();

				//*  이전에 복사된 객체들에 대해 사용된 가족 파일 리스트를 만들어낸다.
				for(int i = 0; i < blockCopy.Count ;i++)
				{
					((ObjectExpand)blockCopy[i]).GetFamilyFile(FamilyFileList);
				}

				//* 가종 파일중 원래 폴더에서 작업중인 폴더에 복사해준다.
				FAMILY_FILE_STRUCT family = new FAMILY_FILE_STRUCT();
				for(int i = 0; i < FamilyFileList.Count; i++)
				{
					family = (FAMILY_FILE_STRUCT)FamilyFileList[i];
					ClassStudioEditCopyFile.CopyFileToGraphicDirectoryFamily(targetDir,pasteDir,family);
				}


				//*  메모리에 있는 객체는 가족정보를 새로운 가족정보에 수정해준다.
				// The names they now carry are those of the target folder, so a later paste takes
				// the files from there.
				for(int i = 0; i < blockCopy.Count ;i++)
				{
					((ObjectExpand)blockCopy[i]).ChangeFamilyFile(FamilyFileList);
					((ObjectPublic)blockCopy[i]).objCommonProperty.sModuleName = targetRoot;
				}
			}
		}

		/// <summary>
		/// Order matters here: the memory check can cancel everything, the undo record is written
		/// before anything is added, the old selection is cleared, family files are brought into
		/// the target folder, and only then are clones added and selected, so the pasted objects
		/// become the new selection.
		/// </summary>
		public static void EditPaste(FormEditGraphic form)
		{
			if(!IsPossibleEditPaste(form)) return;


            using (System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess()) {
                // 메모리 사용량 확인
                long memoryUsed = process.PrivateMemorySize64;
                double memoryUsedGB = (double)memoryUsed / (1024.0 * 1024.0 * 1024.0);

                // Same check and threshold as in EditCopy; answering No here leaves the document
                // unchanged, because nothing has been added yet.
                if (memoryUsed > 1048576000) { // 1GB
                    string message;
                    string title;

                    if (NetTools.Tools.IsLangKorean()) {
                        message = "메모리 사용량: " + memoryUsedGB.ToString("F2") + " GB\n메모리 사용량이 많아 에러가 발생할 수 있습니다.\n Undo(작업취소) 횟수를 1로 변경하고 붙여넣기를 계속 하시겠습니까?\n 참고. 환경설정 메뉴 > 기타 설정 > 작업취소 횟수";
                        title = "메모리 경고";
                    }
                    else {
                        message = "Memory usage: " + memoryUsedGB.ToString("F2") + " GB\nHigh memory usage may cause issues.\n Change the number of Undo operations to 1 and continue paste?\n Note. Config menu - Config Etc - Count of Undo ";
                        title = "Memory Warning";
                    }

                    DialogResult result = MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No) return;

                    // 메모리 정리
                    ClassStudioEditUndo.UndoClose(form);
                    ConfigStudio.nUndoCount = 1;
                }
            }

			WORK_MODULE_STRUCT	work = form.workThis;

			object		source,newobj;
			ObjectPublicGroupLayer target = GetTargetRoot(form);
			//* 붙여넣기 방식에 해당하는 복사본을 만든다.

			int[] pos = null;
			// RecurseMakePos fills pos with the path of indexes from groupRoot down to target;
			// UndoSave_Add stores it together with the target's current GetObjectHap() value and
			// the number of objects about to be added.
			ClassEditInsert.RecurseMakePos(work.obj.groupRoot,target,ref pos);
			ClassStudioEditUndo.UndoSave_Add(form,"Object Paste",pos,target.GetObjectHap(),blockCopy.Count);

			form.SelectListClear(work);

			CheckSameDirectoryAndCopyOnPaste(form);

			//* 붙여넣기를 한다.
			for(int i = 0; i < blockCopy.Count; i++)
			{
				source = blockCopy[i];
				// Each paste clones the buffer entry again, shifted by ConfigStudio.nPasteX and
				// nPasteY from the position it had when copied. With both at 20, an object copied
				// at (10,10)-(50,30) lands at (30,30)-(70,50).
				newobj = CreateSameObject(form,source,ConfigStudio.nPasteX,ConfigStudio.nPasteY);

				// A null clone stops the loop; objects already added stay in the target and stay
				// selected.
				if(newobj == null)
				{
					MessageBox.Show(form, "can't make new object.", "memory insufficent");
					break;
				}
				target.AddObject(newobj);
				form.SelectListAdd(work,newobj);
			}
			// After adding, the module gets this sequence: common properties,
			// UpdateParentGroupLayer on the whole tree, optic rate, base point from the negated
			// scroll positions, and zones at 100 percent. EditAutoPaste and EditClipboardPaste run
			// the same sequence.
			work.obj.SetCommonProperty();
			work.obj.groupRoot.UpdateParentGroupLayer();
			work.obj.SetOpticRate(work.obj.nOpticRate);
			work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();
			ClassEditProperty.SelectChanged(form);

			FormLayer.InvalidateDisplay();
			form.Invalidate();
		}

		/// <summary>
		/// Tiles the one buffered object in a grid chosen in FormDialogAutoPaste; every cell is a
		/// fresh clone shifted from the copied position.
		/// </summary>
		public static void EditAutoPaste(FormEditGraphic form)
		{
			if(!IsPossibleEditAutoPaste(form)) return;


			WORK_MODULE_STRUCT	work = form.workThis;

			int			i,x,y;
			// x and y receive the module size, which the dialog gets alongside the object size.
			work.obj.GetModuleSize(out x, out y);
			object		source;
			source = blockCopy[0];

			int			x1,x2,y1,y2;
			x1 = x2 = y1 = y2 = 0;
			((ObjectExpand)source).GetZone(ref x1,ref y1,ref x2,ref y2);
			// A flipped object keeps its corners reversed; the size and steps take them in order.
			if(x2 < x1) Tools.Temp(ref x1, ref x2);
			if(y2 < y1) Tools.Temp(ref y1, ref y2);

			FormDialogAutoPaste	dlg = new FormDialogAutoPaste();
			// Sizes are inclusive counts, so a zone from 10 to 49 gives a width of 40.
			dlg.SetValue(x2 - x1 + 1, y2 - y1 + 1, x, y);
			if(dlg.ShowDialog(form) != DialogResult.OK) return;

			int		columncount, columnspace;
			int		rowcount, rowspace;
			columncount = dlg.nColumnCount;
			// The step between columns is the gap typed in the dialog plus the object width. Width
			// 40, gap 10, nPasteX 20 and three columns put the clones at x offsets 20, 70 and 120
			// from the copied position.
			columnspace = dlg.nColumnspace + (x2 - x1 + 1);
			rowcount = dlg.nRowCount;
			rowspace = dlg.nRowspace + (y2 - y1 + 1);
			// The dialog is disposed as soon as its values are read, and a cancel has already
			// returned before any undo record is made.
			dlg.Dispose();

			object		newobj;
			ObjectPublicGroupLayer target = GetTargetRoot(form);
			//* 붙여넣기 방식에 해당하는 복사본을 만든다.

			int[] pos = null;
			ClassEditInsert.RecurseMakePos(work.obj.groupRoot,target,ref pos);
			ClassStudioEditUndo.UndoSave_Add(form,"Object Paste",pos,target.GetObjectHap(),blockCopy.Count);

			form.SelectListClear(work);

			CheckSameDirectoryAndCopyOnPaste(form);

			int		x_to_right, y_to_bottom;
			//* 붙여넣기를 한다.
			for(int r = 0; r < rowcount; r++)
			{
				x_to_right = 0;
				y_to_bottom = 0;
				// Row r sits rowspace × r below nPasteY. The cell at row 0, column 0 uses the
				// paste offset alone, and when both offsets are 0 that clone stays exactly on the
				// original position.
				y_to_bottom = ConfigStudio.nPasteY + rowspace * r;
				for(int c = 0; c < columncount; c++)
				{
					source = blockCopy[0];
					x_to_right = ConfigStudio.nPasteX + columnspace * c;
					newobj = CreateSameObject(form,source,x_to_right, y_to_bottom);

					if(newobj == null)
					{
						MessageBox.Show(form, "can't make new object.", "memory insufficent");
						// break leaves only the current row; the remaining rows are still
						// attempted.
						break;
					}
					target.AddObject(newobj);
					form.SelectListAdd(work,newobj);
				}
			}
			work.obj.SetCommonProperty();
			work.obj.groupRoot.UpdateParentGroupLayer();
			work.obj.SetOpticRate(work.obj.nOpticRate);
			work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();
			ClassEditProperty.SelectChanged(form);

			FormLayer.InvalidateDisplay();
			form.Invalidate();
		}

		/// <summary>
		/// 메모리 풀었다 잡았다
		/// </summary>
		private static void EditFree()
		{
			// Every buffered object is disposed before the list is cleared; nothing in this class
			// inserts buffer entries into a document, since each paste inserts fresh clones.
			for(int i = 0; i < blockCopy.Count ; i++)
			{
				((ObjectExpand)blockCopy[i]).Dispose();
			}
			blockCopy.Clear();
		}

		/// <summary>
		/// 해당 객체와 동일한 객체를 새로 만들어 리턴함. 직렬화
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		public static object CreateSameObject(FormEditGraphic form,object source,int gabx,int gaby)
		{
			// A BinaryFormatter round trip through a MemoryStream yields a deep copy of the
			// serialized object graph reachable from source, so the clone shares no serialized
			// child objects with it; every type in that graph must be serializable. The form is
			// needed only when the zone is moved.
			MemoryStream	 memoryStream = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Serialize(memoryStream, source);
			memoryStream.Seek(0, SeekOrigin.Begin);
			object result = formatter.Deserialize(memoryStream);

			// Only an offset of exactly 0,0 skips the move; 0,5 still goes through UpdateZone with
			// x unchanged. Both corners shift by the same amount, so size and corner order are
			// kept: (50,10)-(10,30) moved by 5,5 becomes (55,15)-(15,35).
			if(gabx == 0 && gaby == 0)
			{
			}
			else
			{
				int x1=0,y1=0,x2=0,y2=0;
				((ObjectExpand)result).GetZone(ref x1,ref y1,ref x2,ref y2);
				x1 += gabx;
				y1 += gaby;
				x2 += gabx;
				y2 += gaby;
				((ObjectExpand)result).UpdateZone(form, x1, y1, x2, y2);
			}


			return result;
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 수정-삭제
		public static bool IsPossibleEditDelete(FormEditGraphic form)
		{
			// A null form disables delete, unlike the other IsPossible checks, which read
			// form.workThis directly.
			if(form == null) return false;
			WORK_MODULE_STRUCT	work = form.workThis;
			if(work.nSelectCount == 0)
			{
				return false;
			}
			return true;
		}

		public static void EditDelete(FormEditGraphic form)
		{
			if(!IsPossibleEditDelete(form)) return;


			WORK_MODULE_STRUCT	work = form.workThis;

			// The undo step is taken first, while the selected objects are still in the tree.
			ClassStudioEditUndo.UndoSave_Delete(form,"Delete Object");
			DeleteSelectedObject(form,work);
			form.SelectListClear(work);

			form.SetChangeFlag();
			form.Invalidate();
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 수정-모두선택
		public static void EditSelectAll(FormEditGraphic form)
		{
			//* 이전 선택 리스트는 삭제한다.
			WORK_MODULE_STRUCT	work = form.workThis;
			// The previous selection is emptied first, then RecurseSelectAll walks the tree from
			// groupRoot and SelectListReMake rebuilds the selection lists.
			form.SelectListClear(work);
			form.RecurseSelectAll(work.obj.groupRoot);
			form.SelectListReMake();
			form.DisplayAfterSelectedChanged();

			form.SetChangeFlag();


			form.Invalidate();
		}
		#endregion
		#region private 지역함수
		/// <summary>
		/// Walks one group layer from its last index down to 0, so removing index i never shifts an
		/// index still to be visited. A selected object goes with everything under it; an
		/// unselected ModuleRoot or Group is searched further, and any other unselected object is
		/// left alone. With children A, B, C where B is selected: C is checked, B is removed, A is
		/// checked.
		/// </summary>
		private static void RecurseDeleteSelectedObject(ObjectPublicGroupLayer gl)
		{
			ObjectExpand	obj;
			for(int i = gl.GetObjectHap() - 1; i >= 0; i--)
			{
				obj = (ObjectExpand)gl.GetPoint(i);
				if(obj.enumObjectType == EnumObjectType.ModuleRoot)
				{
					if(obj.bOnStudioSelected)
					{
						gl.DeleteOneObject(i);
					}
					else
					{
						RecurseDeleteSelectedObject((ObjectPublicGroupLayer)obj);
					}
				}
				else
				{
					if(obj.bOnStudioSelected)
					{
						gl.DeleteOneObject(i);
					}
					else
					{
						if(obj.enumObjectType == EnumObjectType.Group)
						{
							RecurseDeleteSelectedObject((ObjectPublicGroupLayer)obj);
						}
					}
				}
			}
		}

		/// <summary>
		/// //* 선택된 객체를 전부 삭제한다.
		/// </summary>
		public static void DeleteSelectedObject(FormEditGraphic form, WORK_MODULE_STRUCT work)
		{
			// Deletion follows each object's bOnStudioSelected flag in the tree, not the selection
			// lists, which are cleared afterward. EditGroup, OnEditCombine and OnEditBreakObject
			// call this to drop the originals.
			RecurseDeleteSelectedObject(work.obj.groupRoot);
			//* 화살표 윈도우도 화면에서 지우고 선택된 객체 리스틀 만들어 준다.
			form.SelectListClear(work);
			form.DisplayAfterSelectedChanged();
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 순서 Back
		public static bool IsPossibleMoveBack(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(!(work.nSelectCountOnlyParent == 1))
			{
				return false;
			}
			return true;
		}

		public static void EditMoveBack(FormEditGraphic form)
		{
			if(!IsPossibleMoveBack(form)) return;


			WORK_MODULE_STRUCT	work = form.workThis;

			// opos is the path of indexes from the root to the object, and its last element is the
			// object's index inside parent. Moving to the back means index 0: a path {0,3,5} gets
			// the new path {0,3,0}.
			ObjectPublicGroupLayer	parent = ((ObjectExpand)work.selectListOnlyParent[0].obj).parentGroupLayer;
			int[]	oldpos = new int[0];
			int[]	newpos = new int[0];
			oldpos = work.selectListOnlyParent[0].opos;
			// The path is cloned so that changing its last index leaves the array held by the
			// selection list unchanged.
			newpos = (int[])oldpos.Clone();
			newpos[newpos.Length - 1] = 0;
			ClassStudioEditUndo.UndoSave_ChangePos(form,"Object Move To Back", parent, oldpos, newpos);
			// The moved object's index has changed, so SelectListReMake rebuilds the selection
			// lists after MoveBack.
			parent.MoveBack(oldpos[oldpos.Length - 1]);
			form.SetChangeFlag();
			form.SelectListReMake();
			form.Invalidate();
			FormLayer.SelectedChanged();
		}
		#endregion

		#region 순서 post
		public static bool IsPossibleMovePost(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(!(work.nSelectCountOnlyParent == 1))
			{
				return false;
			}
			return true;
		}

		public static void EditMovePost(FormEditGraphic form)
		{
			if(!IsPossibleMovePost(form)) return;


			WORK_MODULE_STRUCT	work = form.workThis;

			ObjectPublicGroupLayer	parent = ((ObjectExpand)work.selectListOnlyParent[0].obj).parentGroupLayer;
			int[]	oldpos = new int[0];
			int[]	newpos = new int[0];
			oldpos = work.selectListOnlyParent[0].opos;
			newpos = (int[])oldpos.Clone();
			// The front end is the last index, GetObjectHap() - 1; in a layer of six objects the
			// new path ends in 5.
			newpos[newpos.Length - 1] = parent.GetObjectHap() - 1;
			ClassStudioEditUndo.UndoSave_ChangePos(form,"Object Move To Post", parent, oldpos, newpos);
			parent.MovePost(oldpos[oldpos.Length - 1]);
			form.SetChangeFlag();
			form.SelectListReMake();
			form.Invalidate();
			FormLayer.SelectedChanged();
		}
		#endregion

		#region 순서 prev_front
		public static bool IsPossibleMovePrevFront(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(!(work.nSelectCountOnlyParent == 1))
			{
				return false;
			}
			return true;
		}

		public static void EditMovePrevFront(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(!IsPossibleMovePrevFront(form)) return;

			ObjectPublicGroupLayer	parent = ((ObjectExpand)work.selectListOnlyParent[0].obj).parentGroupLayer;
			// An object already at the last index can go no further, so the command returns before
			// saving any undo step. From index 2 of 6 it moves to 3.
			if(work.selectListOnlyParent[0].opos[work.selectListOnlyParent[0].opos.Length-1] >= parent.GetObjectHap() - 1) return;

			int[]	oldpos = new int[0];
			int[]	newpos = new int[0];
			oldpos = work.selectListOnlyParent[0].opos;
			newpos = (int[])oldpos.Clone();
			newpos[newpos.Length - 1] = oldpos[oldpos.Length - 1] + 1;
			ClassStudioEditUndo.UndoSave_ChangePos(form,"Object Move To Prev Post", parent, oldpos, newpos);
			parent.MovePrevPost(oldpos[oldpos.Length - 1]);
			form.SetChangeFlag();
			form.SelectListReMake();
			form.Invalidate();
			FormLayer.SelectedChanged();
		}
		#endregion

		#region 순서 next-back
		public static bool IsPossibleMoveNextBack(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(!(work.nSelectCountOnlyParent == 1))
			{
				return false;
			}
			return true;
		}

		public static void EditMoveNextBack(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			if(!IsPossibleMoveNextBack(form)) return;

			ObjectPublicGroupLayer	parent = ((ObjectExpand)work.selectListOnlyParent[0].obj).parentGroupLayer;
			// Index 0 is already the back end, so nothing happens there; from index 3 the object
			// goes to 2.
			if(work.selectListOnlyParent[0].opos[work.selectListOnlyParent[0].opos.Length-1] <= 0) return;
			int[]	oldpos = new int[0];
			int[]	newpos = new int[0];
			oldpos = work.selectListOnlyParent[0].opos;
			newpos = (int[])oldpos.Clone();
			newpos[newpos.Length - 1] = oldpos[oldpos.Length - 1] - 1;
			ClassStudioEditUndo.UndoSave_ChangePos(form,"Object Move To Next Back", parent, oldpos, newpos);
			parent.MoveNextBack(oldpos[oldpos.Length - 1]);
			form.SetChangeFlag();
			form.SelectListReMake();
			form.Invalidate();
			FormLayer.SelectedChanged();
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-정렬
		public static void EditArrangeSideLeft(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				smallindex,i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			// Needs at least two child-level objects. The first loop finds the object with the
			// smallest left edge, reading both zones again on each pass and sending reversed
			// left/right pairs through Tools.Temp before comparing; on a tie the earlier object
			// stays the reference.
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to left");

			smallindex = 0;
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				((ObjectExpand)work.selectListOnlyChild[smallindex].obj).GetZone(ref source);
				if(target.right < target.left) Tools.Temp(ref target.left, ref target.right);
				if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
				if(target.left < source.left)
				{
					smallindex = i;
				}
			}
			((ObjectExpand)work.selectListOnlyChild[smallindex].obj).GetZone(ref source);
			if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == smallindex) continue;
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				// Each other object moves sideways so that its smaller x meets the reference's
				// left edge, keeping its width, its y and its corner order. Reference left 10,
				// object x1=40, x2=25: l = 10 - 25 = -15, giving x1=25, x2=10.
				if(x1 < x2) l = source.left - x1;
				else		l = source.left - x2;
				x1 += l;
				x2 += l;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditAlignToHorzCenter(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to Horizontal center");

			((ObjectExpand)work.selectListOnlyChild[0].obj).GetZone(ref source);
			if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
			// The reference is the first child-level entry, not an outermost object, and it stays
			// where it is. Its center uses integer division: a zone from 0 to 101 gives 50.
			int	center_pos = source.left + (source.right - source.left) / 2;
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == 0) continue;

				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(x1 < x2)
				{
					l = x2 - x1;
					// Each other object keeps its width and is centered on center_pos: width 30
					// around center 50 gives 35 to 65. For a reversed pair x2 takes the smaller
					// value, so the order is kept.
					x1 = center_pos - l / 2;
					x2 = x1 + l;
				}
				else
				{
					l = x1 - x2;
					x2 = center_pos - l / 2;
					x1 = x2 + l;
				}

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditArrangeSideRight(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				bigindex,i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to right");

			bigindex = 0;
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				((ObjectExpand)work.selectListOnlyChild[bigindex].obj).GetZone(ref source);
				if(target.right < target.left) Tools.Temp(ref target.left, ref target.right);
				if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
				// The reference is the object whose right edge is largest; on a tie the earlier
				// one is kept.
				if(target.right > source.right)
				{
					bigindex = i;
				}
			}
			((ObjectExpand)work.selectListOnlyChild[bigindex].obj).GetZone(ref source);
			if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == bigindex) continue;
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				// Shifting by the distance from the larger x to that edge lines up the right
				// edges: with reference right 200, an object at 40..90 moves by 110 to 150..200.
				if(x1 < x2) l = source.right - x2;
				else		l = source.right - x1;
				x1 += l;
				x2 += l;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditArrangeSideTop(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				smallindex,i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to top");

			// Same as aligning left, on the vertical axis: the smallest top edge is the reference.
			smallindex = 0;
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				((ObjectExpand)work.selectListOnlyChild[smallindex].obj).GetZone(ref source);
				if(target.bottom < target.top) Tools.Temp(ref target.top, ref target.bottom);
				if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
				if(target.top < source.top)
				{
					smallindex = i;
				}
			}
			((ObjectExpand)work.selectListOnlyChild[smallindex].obj).GetZone(ref source);
			if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == smallindex) continue;
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				// Reference top 5, object y1=30, y2=60: l = -25, giving 5 to 35.
				if(y1 < y2) l = source.top - y1;
				else		l = source.top - y2;
				y1 += l;
				y2 += l;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditAlignToVertCenter(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to Vertical center");

			((ObjectExpand)work.selectListOnlyChild[0].obj).GetZone(ref source);
			if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
			// Same rule as the horizontal center: the first child-level entry is the fixed
			// reference and the others center on its middle row.
			int	center_pos = source.top + (source.bottom - source.top) / 2;
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == 0) continue;

				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(y1 < y2)
				{
					l = y2 - y1;
					// Reference 0 to 80 gives center 40; an object of height 21 gets y1 = 40 - 10
					// = 30 and y2 = 51.
					y1 = center_pos - l / 2;
					y2 = y1 + l;
				}
				else
				{
					l = y1 - y2;
					y2 = center_pos - l / 2;
					y1 = y2 + l;
				}

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditArrangeSideBottom(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				bigindex,i;
			int				x1=0,y1=0,x2=0,y2=0;
			int				l,r,t,b;
			if(work.nSelectCountOnlyChild <= 1) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to bottom");

			bigindex = 0;
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				((ObjectExpand)work.selectListOnlyChild[bigindex].obj).GetZone(ref source);
				if(target.bottom < target.top) Tools.Temp(ref target.top, ref target.bottom);
				if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
				// The largest bottom edge is the reference; the others shift so that their larger
				// y reaches it.
				if(target.bottom > source.bottom)
				{
					bigindex = i;
				}
			}
			((ObjectExpand)work.selectListOnlyChild[bigindex].obj).GetZone(ref source);
			if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == bigindex) continue;
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(y1 < y2) l = source.bottom - y2;
				else		l = source.bottom - y1;
				y1 += l;
				y2 += l;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditAlignToModuleHorzCenter(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				i;
			int				x1=0,y1=0,x2=0,y2=0;
			// Unlike the other alignments, one object is enough here: the whole child-level
			// selection moves as a block.
			if(work.nSelectCountOnlyChild == 0) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to Module Horizontal center");

			int			small_x = 0, big_x = 0;
			((ObjectExpand)work.selectListOnlyChild[0].obj).GetZone(ref target);
			// small_x and big_x start from the first zone and widen to the left and right extremes
			// of all selected objects.
			small_x = target.left; big_x = target.right;
			if(small_x > big_x) Tools.Temp(ref small_x, ref big_x);
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				if(target.right < target.left) Tools.Temp(ref target.left, ref target.right);
				if(target.left < small_x)
				{
					small_x = target.left;
				}
				if(target.right > big_x)
				{
					big_x = target.right;
				}
			}
			int			module_center = form.workThis.obj.nModuleSizeX / 2;
			int			selection_center = small_x + (big_x - small_x) / 2;
			// One common shift keeps the objects' positions relative to each other. Module width
			// 800 gives 400; a selection spanning 100 to 300 has center 200, so every object moves
			// 200 to the right.
			int			gab = module_center - selection_center;

			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				x1 += gab;
				x2 += gab;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}

			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		public static void EditAlignToModuleVertCenter(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				i;
			int				x1=0,y1=0,x2=0,y2=0;
			if(work.nSelectCountOnlyChild == 0) return;

			ClassStudioEditUndo.UndoSave_Selected(form,"Align to Module Vertical center");

			int			small_y = 0, big_y = 0;
			((ObjectExpand)work.selectListOnlyChild[0].obj).GetZone(ref target);
			small_y = target.top ; big_y = target.bottom;
			if(small_y > big_y) Tools.Temp(ref small_y, ref big_y);
			for(i = 1; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref target);
				if(target.bottom < target.top) Tools.Temp(ref target.top, ref target.bottom);
				if(target.top < small_y)
				{
					small_y = target.top;
				}
				if(target.bottom > big_y)
				{
					big_y = target.bottom;
				}
			}
			int			module_center = form.workThis.obj.nModuleSizeY / 2;
			int			selection_center = small_y + (big_y - small_y) / 2;
			// Module height 600 and a selection spanning 50 to 150 give 300 - 100 = 200 downward
			// for each object.
			int			gab = module_center - selection_center;

			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				y1 += gab;
				y2 += gab;

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		/// <summary>
		/// 객체들의 사이공간 맞춤(수평)
		/// </summary>
		/// <param name="form"></param>
		public static void OnEditSpaceHorz(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			int		bx1,by1,bx2,by2;
			bx1=by1=bx2=by2=0;
			int		x1,y1,x2,y2;
			x1=y1=x2=y2=0;

			// At least three objects are needed, because the outer two keep their places and only
			// those between them move.
			if(work.nSelectCountOnlyChild <= 2) return;// * 최대 요소객체

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"수평공간정렬");
			else if(Tools.IsLangJapanese()) ClassStudioEditUndo.UndoSave_Selected(form,"左右に整列");
            else if (Tools.IsLangChinese()) ClassStudioEditUndo.UndoSave_Selected(form, "水平空间排列");
            else ClassStudioEditUndo.UndoSave_Selected(form,"Space Horizontal");


			int			i,l;
			SPACE_SORT[]	bmp = new SPACE_SORT[work.nSelectCountOnlyChild];
			if(bmp == null) return;
			// bx1 and bx2 come back as the smallest and largest left edge, not the outer bounds,
			// so this command spreads left edges rather than the gaps between objects.
			GetMaxZoneOfLeftTop(work,ref bx1,ref by1,ref bx2,ref by2);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				bmp[i].obj = work.selectListOnlyChild[i].obj;
				// Each entry is keyed on the smaller x of its zone, which is the left edge
				// whatever the corner order.
				bmp[i].xy = x1 < x2 ? x1 : x2;
			}

			SortSpace(ref bmp);

			l = bx2 - bx1;
			// After sorting, entries 1 to n-2 get left edges evenly spaced between bx1 and bx2,
			// multiplying before the integer division. For four objects with left edges 0, 50, 60
			// and 300, the second moves to 0 + 1*300/3 = 100 and the third to 200, and all widths
			// stay.
			for(i = 1; i < work.nSelectCountOnlyChild - 1; i++)
			{
				((ObjectExpand)bmp[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				l = Math.Abs(x2 - x1);
				if(x1 < x2)
				{
					x1 = bx1 + (i * (bx2 - bx1) / (work.nSelectCountOnlyChild-1));
					x2 = x1 + l;
				}
				else
				{
					x2 = bx1 + (i * (bx2 - bx1) / (work.nSelectCountOnlyChild-1));
					x1 = x2 + l;
				}

				((ObjectExpand)bmp[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		/// <summary>
		/// 객체들의 사이공간 맞춤(수직)
		/// </summary>
		/// <param name="form"></param>
		public static void OnEditSpaceVert(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			int		bx1,by1,bx2,by2;
			bx1=by1=bx2=by2=0;
			int		x1,y1,x2,y2;
			x1=y1=x2=y2=0;

			if(work.nSelectCountOnlyChild <= 2) return;// * 최대 요소객체

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"수직공간정렬");
			else if(Tools.IsLangJapanese()) ClassStudioEditUndo.UndoSave_Selected(form,"上下に整列");
			else if(Tools.IsLangChinese()) ClassStudioEditUndo.UndoSave_Selected(form,"垂直空间排列");
			else ClassStudioEditUndo.UndoSave_Selected(form,"Space Vertical");

			int			i,l;
			SPACE_SORT[]	bmp = new SPACE_SORT[work.nSelectCountOnlyChild];
			if(bmp == null) return;
			GetMaxZoneOfLeftTop(work,ref bx1,ref by1,ref bx2,ref by2);
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				bmp[i].obj = work.selectListOnlyChild[i].obj;
				bmp[i].xy = y1 < y2 ? y1 : y2;
			}

			SortSpace(ref bmp);

			l = by2 - by1;
			// Same spreading on top edges: with three objects whose tops are 0, 10 and 100, the
			// middle one moves to 0 + 1*100/2 = 50.
			for(i = 1; i < work.nSelectCountOnlyChild - 1; i++)
			{
				((ObjectExpand)bmp[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				l = Math.Abs(y2 - y1);
				if(y1 < y2)
				{
					y1 = by1 + (i * (by2 - by1) / (work.nSelectCountOnlyChild-1));
					y2 = y1 + l;
				}
				else
				{
					y2 = by1 + (i * (by2 - by1) / (work.nSelectCountOnlyChild-1));
					y1 = y2 + l;
				}

				((ObjectExpand)bmp[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();
			form.Invalidate();
		}

		/// <summary>
		/// 정렬용정보(공간)
		/// </summary>
		private struct SPACE_SORT
		{
			public object	obj;
			public int		xy;
		}
		/// <summary>
		/// 리스트를 작은 순서대로 정렬함.
		/// </summary>
		/// <param name="list"></param>
		static private void SortSpace(ref SPACE_SORT[] list)
		{
			// Selection sort by xy in ascending order: each pass finds the smallest remaining key
			// and swaps it into place. It is not stable, since a swap can carry an entry past one
			// with an equal key; the strict less-than keeps the first of equal keys as a pass's
			// minimum.
			if(list.Length <= 1) return;
			for(int i = 0; i < list.Length - 1; i++)
			{
				int		small;
                small = i;
				for(int j = i+1; j < list.Length; j++)
				{
					if(list[j].xy < list[small].xy) small = j;
				}
				if(small != i)
				{
					SPACE_SORT	temp;
					temp = list[small];
					list[small] = list[i];
					list[i] = temp;
				}
			}
		}
		/// <summary>
		/// Collects the range of top-left corners of the child-level selection: bx1 and bx2 are the
		/// smallest and largest left edge, by1 and by2 the smallest and largest top edge. Three
		/// objects with lefts 10, 40 and 90 give bx1 10 and bx2 90, whatever their widths.
		/// </summary>
		private static void GetMaxZoneOfLeftTop(WORK_MODULE_STRUCT work,ref int bx1,ref int by1,ref int bx2,ref int by2)
		{
			int			i;
			int			x1,y1,x2,y2;
			x1=y1=x2=y2=0;
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(x1 > x2) Tools.Temp(ref x1,ref x2);
				if(y1 > y2) Tools.Temp(ref y1,ref y2);
				if(i == 0)
				{
					bx1 = x1;
					by1 = y1;
					bx2 = x1;
					by2 = y1;
				}
				else
				{
					if(x1 < bx1) bx1 = x1;
					if(y1 < by1) by1 = y1;
					if(x1 > bx2) bx2 = x1;
					if(y1 > by2) by2 = y1;
				}
			}
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-묶음/풀기
		public static bool IsPossibleEditGroup(FormEditGraphic form)
		{
			// Grouping is refused for an empty child-level selection and for a single object that
			// is already a group; one ordinary object can still be wrapped.
			WORK_MODULE_STRUCT	work = form.workThis;
			if(work.nSelectCountOnlyChild == 0)
			{
				return false;
			}
			if(work.nSelectCountOnlyChild == 1)
			{
				EnumObjectType	etype = ((ObjectExpand)work.selectListOnlyChild[0].obj).enumObjectType;
				if(etype == EnumObjectType.Group)
				{
					return false;
				}
			}
			return true;
		}

		public static void EditGroup(FormEditGraphic form)
		{
			if(!IsPossibleEditGroup(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;

			// The group goes into the parent of the first child-level object, but while that
			// parent is a ModuleRoot flagged as selected the search climbs one more level, so the
			// group takes the place of a selected module in that module's parent.
			ObjectPublicGroupLayer	parent = ((ObjectType)work.selectListOnlyChild[0].obj).parentGroupLayer;
			while(true)
			{
				if(parent.enumObjectType == EnumObjectType.ModuleRoot && parent.bOnStudioSelected)
				{
					parent = parent.parentGroupLayer;
				}
				else
				{
					break;
				}
			}

			ClassStudioEditUndo.UndoSave_MultiToOne(form,"Group");

			form.SelectListSortSmallToBig(ref work.selectListOnlyChild,work.nSelectCountOnlyChild);
			int		i;
			ObjectGroup	newgroup;
			// The new group starts empty, and the selected objects themselves, not copies, are
			// added to it in the order left by SelectListSortSmallToBig.
			newgroup = new ObjectGroup(null,null,null,null,null);
			// The insert index is the last element of the first parent-level selection's path,
			// read before deletion; when that entry is a module it also hands its title to the
			// group.
			int[]	oldpos = work.selectListOnlyParent[0].opos;
			if(((ObjectExpand)work.selectListOnlyParent[0].obj).enumObjectType == EnumObjectType.ModuleRoot)
			{
				newgroup.objGeneral.sOnStudioTitle = ((ObjectExpand)work.selectListOnlyParent[0].obj).objGeneral.sOnStudioTitle;
			}
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				object		o;
				o = work.selectListOnlyChild[i].obj;
				newgroup.AddObject(o);
			}
			// MakeGroupRect runs once all members are in, before the originals leave the tree; the
			// new group is not inserted yet, so DeleteSelectedObject cannot remove it.
			newgroup.MakeGroupRect(form);

			DeleteSelectedObject(form,work);

			parent.InsertObject(newgroup, oldpos[oldpos.Length - 1]);
			work.obj.SetCommonProperty();
			work.obj.SetOpticRate(form.workThis.obj.nOpticRate);
			work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();

			// The new group becomes the only selected object.
			form.SelectListClear(work);
			form.SelectListAdd(work,newgroup);
			form.DisplayAfterSelectedChanged();
			form.Invalidate();
		}

		public static bool IsPossibleEditUnGroup(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			// Needs exactly one object in the plain selection list, and it must be a group.
			if(work.nSelectCount != 1)
			{
				return false;
			}
			EnumObjectType	etype = ((ObjectExpand)work.selectList[0].obj).enumObjectType;
			if(etype != EnumObjectType.Group)
			{
				return false;
			}
			return true;
		}

		public static void EditUnGroup(FormEditGraphic form)
		{
			if(!IsPossibleEditUnGroup(form)) return;
			
			WORK_MODULE_STRUCT	work = form.workThis;
			int		i;
			object	group = work.selectList[0].obj;

			ObjectGroup		gp = (ObjectGroup)group;			

			// When the group uses expand options the user must answer Yes; any other answer
			// returns before the undo step.
			if(gp.ExpandActive)
			{
				if(Tools.IsLangKorean())
				{
					if(MessageBox.Show("그룹에서 확장 기능이 사용되고 있습니다.\n그룹을 해제하면 그룹에서 사용된 확장 기능도 함께 삭제됩니다.\n그룹을 해제할까요?","해제 확인",MessageBoxButtons.YesNo) != DialogResult.Yes) return;
				}
				else
				{
					if(MessageBox.Show("Expand options used in the group.\nIf ungroup the object then expand option will delete.\nAre you sure you want to ungroup?","Ungroup",MessageBoxButtons.YesNo) != DialogResult.Yes) return;
				}
			}

			ClassStudioEditUndo.UndoSave_OneToMulti(form,"UnGroup");

			RECT			pr = new RECT();
			RECT			pr2 = new RECT();
			int				groupwidth,groupheight;
			groupwidth = groupheight = 0;
			// groupwidth and groupheight are the size of the space the member zones are expressed
			// in, while pr2 is where the group sits in the module; each member is mapped from the
			// first to the second.
			gp.GetGroupRealSize(ref groupwidth,ref groupheight);
			gp.GetZone(ref pr2);

			ObjectPublicGroupLayer	parent = gp.parentGroupLayer;
			// The group is removed first, then its members go in at its old index plus i, keeping
			// their order in its slot: a group at index 4 with three members fills 4, 5 and 6.
			int	parent_index_of_gp = work.selectList[0].opos[work.selectList[0].opos.Length - 1];
			parent.DeleteOneObject(parent_index_of_gp);

			form.SelectListClear(work);
			for(i = 0; i < gp.GetObjectHap(); i++)
			{
				object o = gp.GetPoint(i);

				gp.GetZone(i, ref pr.left, ref pr.top, ref pr.right, ref pr.bottom);
				// Scaling is per axis with the inclusive zone size, multiplying first. Group size
				// 100 by 50 shown at 50..249 by 10..109: a member left of 10 becomes 10*200/100 +
				// 50 = 70 and a top of 20 becomes 20*100/50 + 10 = 50.
				pr.left   = pr.left * (pr2.right - pr2.left + 1) / groupwidth  + pr2.left;
				pr.top    = pr.top * (pr2.bottom - pr2.top + 1) / groupheight  + pr2.top;
				pr.right  = pr.right * (pr2.right - pr2.left + 1) / groupwidth  + pr2.left;
				pr.bottom = pr.bottom * (pr2.bottom - pr2.top + 1) / groupheight  + pr2.top;
				((ObjectExpand)o).UpdateZone(form,pr.left,pr.top,pr.right,pr.bottom);

				//* 선 굵기
				int	thick = ((ObjectExpand)o).GetBorderThick();
				// Border width follows the horizontal scale only and is at least 1: thickness 3 at
				// scale 200/100 becomes 6, while 1 at scale 50/100 computes to 0 and is raised to
				// 1.
				thick = thick * (pr2.right - pr2.left + 1) / groupwidth;
				if(thick < 1) thick = 1;
				((ObjectExpand)o).SetBorderThick(thick);

				((ObjectExpand)o).bOnStudioSelected = true;
				//* 해당 위치에 추가해준다.
				parent.InsertObject(o,parent_index_of_gp+i);
			}
			work.obj.SetCommonProperty();
			work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();
			// Members were flagged bOnStudioSelected as they were inserted, and SelectListReMake
			// then rebuilds the selection lists.
			form.SelectListReMake();
			form.DisplayAfterSelectedChanged();
			form.Invalidate();
		}

		/// <summary>
		/// Builds a group from Tools.CopyObject copies and returns null with nothing selected. A
		/// single group is copied as it is unless MakeGroupInCaseGroup asks for a wrapper. In the
		/// wrapper case the plain selection list is reordered by ref as a side effect.
		/// </summary>
		public static ObjectGroup SelectedObjectToGroup(FormEditGraphic form, bool MakeGroupInCaseGroup)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			if(work.nSelectCount == 0) return null;

			ObjectGroup		group;
			if(work.nSelectCount == 1 && ((ObjectExpand)work.selectList[0].obj).enumObjectType == EnumObjectType.Group && !MakeGroupInCaseGroup)
			{
				group = (ObjectGroup)Tools.CopyObject(work.selectList[0].obj);
			}
			else
			{
				form.SelectListSortSmallToBig(ref work.selectList,work.nSelectCount);
				group = new ObjectGroup(null,null,null,null,null);
				int		i;
				object	o;
				for(i = 0; i < work.nSelectCount; i++)
				{
					o = work.selectList[i].obj;
					group.AddObject(Tools.CopyObject(o));
				}
				// Once the members' rectangle is made, the group's own zone and sizeGroup are
				// passed to SetZoneAtPercent100.
				group.MakeGroupRect(form);
				RECT		regrect = new RECT();
				group.GetZone(ref regrect);
				group.SetZoneAtPercent100(group.sizeGroup,regrect);
			}

			return group;
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-라이브러리
		public static void EditRegisterToLibrary(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			if(work.nSelectCount == 0)
			{
				if(Tools.IsLangKorean()) MessageBox.Show("등록할 요소를 선택하세요.", "선택오류");
                else if(Tools.IsLangChinese()) MessageBox.Show("请选择要注册的元素。", "选择错误");
                else MessageBox.Show("Select object to register.", "Selection error");
				return;
			}

			ObjectGroup		group = SelectedObjectToGroup(form, false);

			// The group copy travels in a WebLibraryModCut to FormRegisterToLibrary, which also
			// gets the folder of the module's file as sSourceDirectory.
			WebLibraryModCut	zcut = new WebLibraryModCut();
			zcut.groupTemp = group;
			FormRegisterToLibrary	dlg = new FormRegisterToLibrary(zcut);
			if(Tools.IsLangKorean()) dlg.Text = "요소 라이브러리로 등록";
			dlg.sSourceDirectory = Path.GetDirectoryName(work.obj.objCommonProperty.sModuleName);
			dlg.ShowDialog(form);
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-곡선으로
		public static bool IsPossibleToCurveObject(FormEditGraphic form)
		{
			// Every object in the plain selection must be one of five shape types; a single other
			// type disables conversion for the whole selection. The false || form only lets each
			// allowed type sit on its own line.
			WORK_MODULE_STRUCT	work = form.workThis;
			if(work.nSelectCount == 0) return false;
			EnumObjectType	etype;
			for(int i = 0; i < work.nSelectCount; i++)
			{
				etype = ((ObjectExpand)work.selectList[i].obj).enumObjectType;
				if(!(false
					|| etype == EnumObjectType.Line
					|| etype == EnumObjectType.Circle
					|| etype == EnumObjectType.Rectangle
					|| etype == EnumObjectType.RoundRectangle
					|| etype == EnumObjectType.Poly
					))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds an ObjectCurve from the block list with the source's expand ids, line color, a
		/// Tools.CopyObject copy of its fill, its line option and its border width, then puts it in
		/// the source's slot in its parent with ChangeObject, keeping the selected flag.
		/// </summary>
		private static void ChangeObjectToCurve(FormEditGraphic form,WORK_MODULE_STRUCT work,
			ObjectExpand source, int[] opos, ArrayList block_t, int loption)
		{
			EXPAND_ID_STRUCT exid = new EXPAND_ID_STRUCT();
			source.GetExpandIdStruct(exid);
			Color linecolor = source.GetLineColor();
			BrushPublic fillcolor = (BrushPublic)Tools.CopyObject(source.GetFillColor());
			int linethick = source.GetBorderThick();

			ObjectCurve	curve = new ObjectCurve(work.obj.objCommonProperty,form,null,exid, new ObjectGeneral("Curve1"),linecolor,fillcolor,loption,linethick,  block_t);
			
			curve.bOnStudioSelected = source.bOnStudioSelected;
			source.parentGroupLayer.ChangeObject(opos[opos.Length-1], curve);
			form.Invalidate();
		}

		public static void OnEditToCurveObject(FormEditGraphic form)
		{
			if(!IsPossibleToCurveObject(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			SELECT_LIST			selected;
			EnumObjectType		etype;
			int				i;
			int				k;
			int				x1=0,y1=0,x2=0,y2=0;

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"곡선 요소로 변환");
            else if(Tools.IsLangChinese()) ClassStudioEditUndo.UndoSave_Selected(form,"转换到曲线对象");
            else ClassStudioEditUndo.UndoSave_Selected(form,"Convert to curve object");
			// Each curve replaces its source at the same index, so the paths in the selection
			// still name the same slots; SelectListUpdateByPos is called after the loop.
			for(i = 0; i < work.nSelectCount; i++)
			{
				selected = work.selectList[i];

				etype = ((ObjectExpand)selected.obj).enumObjectType;

				//* 라인일경우
				if(etype == EnumObjectType.Line)
				{
					//* 곡선위치 만든다. (start/stop)
					ObjectLine	line = (ObjectLine)selected.obj;
					ArrayList	block_o = new ArrayList();

					// A line becomes a start block at its first corner and a line block at its
					// second, so its direction is kept.
					line.GetZone(ref x1, ref y1, ref x2, ref y2);
					CURVE_STRUCT	cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.start;
					cs.x[0] = x1;
					cs.y[0] = y1;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x2;
					cs.y[0] = y2;
					block_o.Add(cs);

					//* 곡선으로 해당위치에 변경시킨다.
					ChangeObjectToCurve(form,work,line, selected.opos, block_o, line.nLineOption);
				}
				else if(etype == EnumObjectType.Rectangle)//* 사각형
				{
					//* 곡선위치 만든다. (start/stop)
					ObjectRectangle	rect = (ObjectRectangle)selected.obj;
					ArrayList	block_o = new ArrayList();

					// The corners are used as stored, without reordering, so the outline runs
					// (x1,y1), (x2,y1), (x2,y2), (x1,y2) and closes back at (x1,y1); a reversed
					// rectangle is traced in the other direction.
					rect.GetZone(ref x1, ref y1, ref x2, ref y2);
					CURVE_STRUCT	cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.start;
					cs.x[0] = x1;
					cs.y[0] = y1;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x2;
					cs.y[0] = y1;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x2;
					cs.y[0] = y2;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x1;
					cs.y[0] = y2;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.close;
					cs.x[0] = x1;
					cs.y[0] = y1;
					block_o.Add(cs);

					//* 곡선으로 해당위치에 변경시킨다.
					ChangeObjectToCurve(form,work,rect, selected.opos, block_o, rect.nLineOption);
				}
				else if(etype == EnumObjectType.Circle)//* 원형일경우
				{
					//* 곡선위치 만든다. (start/stop)
					ObjectCircle	circle = (ObjectCircle)selected.obj;
					ArrayList	block_o = new ArrayList();

					circle.GetZone(ref x1, ref y1, ref x2, ref y2);
					//* 좌상 우하
					if(x1 > x2) Tools.Temp(ref x1, ref x2);
					if(y1 > y2) Tools.Temp(ref y1, ref y2);
					// After the Tools.Temp checks the path starts at the top middle and uses four
					// arc blocks of three points each. Box 0..100 by 0..60 gives dx 28 and dy 16,
					// and the first arc runs from (50,0) through (78,0) and (100,14) to (100,30).
					int dx = (int)((x2-x1) * 0.28);
					int dy = (int)((y2-y1) * 0.28);
					int xhalf = ((x2-x1)/2) + x1;
					int yhalf = ((y2-y1)/2) + y1;
					CURVE_STRUCT	cs = new CURVE_STRUCT();
					
					cs.type = EnumCurveType.arcStart;
					cs.x[0] = xhalf;
					cs.y[0] = y1;
					block_o.Add(cs);

					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.arcCW;
					cs.x[0] = xhalf + dx;
					cs.y[0] = y1;
					cs.x[1] = x2;
					cs.y[1] = yhalf - dy;
					cs.x[2] = x2;
					cs.y[2] = yhalf;
					block_o.Add(cs);

					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.arcCW;
					cs.x[0] = x2;
					cs.y[0] = yhalf + dy;
					cs.x[1] = xhalf + dx;
					cs.y[1] = y2;
					cs.x[2] = xhalf;
					cs.y[2] = y2;
					block_o.Add(cs);

					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.arcCW;
					cs.x[0] = xhalf - dx;
					cs.y[0] = y2;
					cs.x[1] = x1;
					cs.y[1] = yhalf + dy;
					cs.x[2] = x1;
					cs.y[2] = yhalf;
					block_o.Add(cs);

					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.arcCCW;
					cs.x[0] = x1;
					cs.y[0] = yhalf - dy;
					cs.x[1] = xhalf - dx;
					cs.y[1] = y1;
					cs.x[2] = xhalf;
					cs.y[2] = y1;
					block_o.Add(cs);

					//* 곡선으로 해당위치에 변경시킨다.
					ChangeObjectToCurve(form,work,circle, selected.opos, block_o, circle.nLineOption);
				}
				else if(etype == EnumObjectType.RoundRectangle)//* 둥근사각형
				{
					//* 곡선위치 만든다. (start/stop)
					ObjectRoundRectangle	rect = (ObjectRoundRectangle)selected.obj;
					ArrayList	block_o = new ArrayList();
					bool		rightangle = false;

					rect.GetZone(ref x1, ref y1, ref x2, ref y2);
					if(x1 > x2) Tools.Temp(ref x1, ref x2);
					if(y1 > y2) Tools.Temp(ref y1, ref y2);
					// A zero radius on either axis makes rightangle true; both radii then become 0
					// and no corner curves are added.
					if(rect.objArgs.round_x == 0 || rect.objArgs.round_y == 0)
					{
						rightangle = true;
					}

					int			width,height,r_x,r_y;
					width = x2 - x1;
					height = y2 - y1;
					r_x = rect.objArgs.round_x;
					r_y = rect.objArgs.round_y;
					// Radii are capped at the box size and then halved. Box 100 by 60 with round_x
					// 40 and round_y 80: r_y is capped to 60, giving r_x 20 and r_y 30, then dx =
					// (int)11.2 = 11 and dy = (int)16.8 = 16.
					if(r_x > width)  r_x = width;
					if(r_y > height) r_y = height;
					r_x /= 2;
					r_y /= 2;
					// Straight corners keep no radius on either axis.
					if(rightangle) r_x = r_y = 0;

					int dx = (int)(r_x * 0.56);
					int dy = (int)(r_y * 0.56);
					int xhalf = ((x2-x1)/2) + x1;
					int yhalf = ((y2-y1)/2) + y1;
					CURVE_STRUCT	cs = new CURVE_STRUCT();

					// The outline starts past the top-left radius and runs clockwise: top edge,
					// top-right corner, right edge, bottom-right corner, bottom edge, bottom-left
					// corner, left edge and a closing curve back to the start point.
					cs.type = EnumCurveType.start;
					cs.x[0] = x1 + r_x;
					cs.y[0] = y1;
					block_o.Add(cs);
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x2 - r_x;
					cs.y[0] = y1;
					block_o.Add(cs);
					if(!rightangle)
					{
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.bezier3CW;
						cs.x[0] = x2 - r_x + dx;
						cs.y[0] = y1;
						cs.x[1] = x2;
						cs.y[1] = y1 + r_y - dy;
						cs.x[2] = x2;
						cs.y[2] = y1 + r_y;
						block_o.Add(cs);
					}
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x2;
					cs.y[0] = y2 - r_y;
					block_o.Add(cs);
					if(!rightangle)
					{
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.bezier3CW;
						cs.x[0] = x2;
						cs.y[0] = y2 - r_y + dy;
						cs.x[1] = x2 - r_x + dx;
						cs.y[1] = y2;
						cs.x[2] = x2 - r_x;
						cs.y[2] = y2;
						block_o.Add(cs);
					}
					cs = new CURVE_STRUCT();
					cs.type = EnumCurveType.line;
					cs.x[0] = x1 + r_x;
					cs.y[0] = y2;
					block_o.Add(cs);
					if(!rightangle)
					{
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.bezier3CW;
						cs.x[0] = x1 + r_x - dx;
						cs.y[0] = y2;
						cs.x[1] = x1;
						cs.y[1] = y2 - r_y + dy;
						cs.x[2] = x1;
						cs.y[2] = y2 - r_y;
						block_o.Add(cs);
					}
					// With square corners the close block lands on (x1, y1), which is also the
					// start point because r_x and r_y are 0.
					if(rightangle)
					{
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.close;
						cs.x[0] = x1;
						cs.y[0] = y1 + r_y;
						block_o.Add(cs);
					}
					else
					{
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.line;
						cs.x[0] = x1;
						cs.y[0] = y1 + r_y;
						block_o.Add(cs);
						cs = new CURVE_STRUCT();
						cs.type = EnumCurveType.bezier3CWClose;
						cs.x[0] = x1;
						cs.y[0] = y1 + r_y - dy;
						cs.x[1] = x1 + r_x - dx;
						cs.y[1] = y1;
						cs.x[2] = x1 + r_x;
						cs.y[2] = y1;
						block_o.Add(cs);
					}

					//* 곡선으로 해당위치에 변경시킨다.
					ChangeObjectToCurve(form,work,rect, selected.opos, block_o, rect.nLineOption);
				}
				else if(etype == EnumObjectType.Poly)//* 다각형일경우
				{
					//* 곡선위치 만든다. (start/stop)
					ObjectPoly	poly = (ObjectPoly)selected.obj;
					ArrayList	block_at_point = new ArrayList();
					ArrayList	block_o = new ArrayList();

					// Vertices from GetPolyBlock become a start block followed by line blocks, and
					// a close block repeats the first vertex, so a triangle gives four blocks.
					poly.GetPolyBlock(block_at_point);

					Point p;
					for(k = 0; k < block_at_point.Count; k++)
					{
						p = (Point)block_at_point[k];
						CURVE_STRUCT	cs = new CURVE_STRUCT();
						if(k == 0)
						{
							cs.type = EnumCurveType.start;
						}
						else
						{
							cs.type = EnumCurveType.line;
						}
						cs.x[0] = p.X;
						cs.y[0] = p.Y;
						block_o.Add(cs);
					}
					p = (Point)block_at_point[0];
					CURVE_STRUCT	cs2 = new CURVE_STRUCT();
					cs2.type = EnumCurveType.close;
					cs2.x[0] = p.X;
					cs2.y[0] = p.Y;
					block_o.Add(cs2);

					//* 곡선으로 해당위치에 변경시킨다.
					ChangeObjectToCurve(form,work,poly, selected.opos, block_o, poly.nLineOption);
				}
			}
			// Curves now stand in the tree in place of the sources, so parent links, optic rate
			// and base point are set again from the current scroll before the selection is
			// refreshed.
			form.workThis.obj.groupRoot.UpdateParentGroupLayer();
            form.workThis.obj.SetOpticRate(form.workThis.obj.nOpticRate);
            form.workThis.obj.SetBasePoint(-form.workThis.nScrollHorPos, -form.workThis.nScrollVerPos);
            form.SelectListUpdateByPos();
			form.SetChangeFlag();
			form.DisplayAfterSelectedChanged();
		}

		public static bool IsPossibleEditCombine(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			// Combining needs two or more selected objects, all of them curves.
			if(work.nSelectCount < 2) return false;
			EnumObjectType	etype;
			for(int i = 0; i < work.nSelectCount; i++)
			{
				etype = ((ObjectExpand)work.selectList[i].obj).enumObjectType;
				if(!(false
					|| etype == EnumObjectType.Curve
					))
				{
					return false;
				}
			}
			return true;
		}

		public static void OnEditCombine(FormEditGraphic form)
		{
			if(!IsPossibleEditCombine(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			SELECT_LIST			selected;
			EnumObjectType		etype;
			int					i;
			POINT			pt = new POINT();
			ArrayList		block_from = new ArrayList();
			ArrayList		block_into = new ArrayList();
			ObjectCurve	curve = null;

			// The base point is saved here and set back after the new curve is added.
			work.obj.GetBasePoint(pt);
			for(i = 0; i < work.nSelectCount; i++)
			{
				selected = work.selectList[i];

				etype = ((ObjectExpand)selected.obj).enumObjectType;

				//* 커브일경우
				if(etype != EnumObjectType.Curve) return;

				// The blocks of every selected curve are appended to block_into in selection
				// order, so the combined curve keeps each part's own start and close blocks.
				curve = (ObjectCurve)selected.obj;
				curve.GetCurveBlock(block_from);
				for(int j = 0; j < block_from.Count; j++)
				{
					CURVE_STRUCT	oldblock = (CURVE_STRUCT)block_from[j];
					block_into.Add(oldblock);
				}
			}
			ClassStudioEditUndo.UndoSave_MultiToOne(form,"Combine objects");

			// Colors, line option and width come from the last curve in the selection, which also
			// decides where the result goes.
			EXPAND_ID_STRUCT exid = new EXPAND_ID_STRUCT();
			curve.GetExpandIdStruct(exid);
			Color linecolor = curve.GetLineColor();
			BrushPublic fillcolor = (BrushPublic)Tools.CopyObject(curve.GetFillColor());
			int loption = curve.nLineOption;
			int linethick = curve.GetBorderThick();
			ObjectCurve	oldcurve = curve;
			DeleteSelectedObject(form,work);

			curve = new ObjectCurve(work.obj.objCommonProperty,form,null,exid, new ObjectGeneral("Curve1"),linecolor, fillcolor, loption ,linethick, block_into);
			// The combined curve is appended at the end of the last curve's former parent, whose
			// reference was kept through DeleteSelectedObject.
			oldcurve.parentGroupLayer.AddObject(curve);
			form.SelectListAdd(work,curve);
			form.Invalidate();

			work.obj.groupRoot.UpdateParentGroupLayer();
            work.obj.SetOpticRate(work.obj.nOpticRate);
            work.obj.SetBasePoint(pt.x, pt.y);
            form.SelectListUpdateByPos();
            form.SetChangeFlag();
			form.DisplayAfterSelectedChanged();
		}

		public static bool IsPossibleEditBreakObject(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(work.nSelectCount != 1) return false;
			EnumObjectType	etype = ((ObjectExpand)work.selectList[0].obj).enumObjectType;
			if(etype != EnumObjectType.Curve) return false;
			ArrayList		block_from = new ArrayList();
			ObjectCurve	curve = null;
			CURVE_STRUCT	cs;
			int				starcount = 0;
			curve = (ObjectCurve)work.selectList[0].obj;
			curve.GetCurveBlock(block_from);
			for(int i = 0; i < block_from.Count ; i++)
			{
				cs = (CURVE_STRUCT)block_from[i];
				// A block whose EnumCurveType value has its low bit set opens a new part; a curve
				// needs at least two such blocks to be split.
				if(((ushort)cs.type & 1) == 1)
				{
					starcount++;
				}
			}
			if(starcount < 2) return false;
			return true;
		}

		public static void OnEditBreakObject(FormEditGraphic form)
		{
			if(!IsPossibleEditBreakObject(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			SELECT_LIST			selected;
			EnumObjectType		etype;
			int					i;
			POINT			pt = new POINT();
			ArrayList		block_from = new ArrayList();
			ArrayList		block_into = new ArrayList();
			ObjectCurve	curve = null;

			ClassStudioEditUndo.UndoSave_MultiToOne(form,"Break Object");
			work.obj.GetBasePoint(pt);
			selected = work.selectList[0];

			etype = ((ObjectExpand)selected.obj).enumObjectType;

			//* 커브일경우
			if(etype != EnumObjectType.Curve) return;

			curve = (ObjectCurve)selected.obj;
			curve.GetCurveBlock(block_from);

			CURVE_STRUCT	cs;
			EXPAND_ID_STRUCT exid = new EXPAND_ID_STRUCT();
			curve.GetExpandIdStruct(exid);
			Color linecolor = curve.GetLineColor();
			BrushPublic fillcolor = (BrushPublic)Tools.CopyObject(curve.GetFillColor());
			int loption = curve.nLineOption;
			int linethick = curve.GetBorderThick();

			DeleteSelectedObject(form,work);

			block_into = new ArrayList();
			// Each opening block turns the list built so far into a new curve and starts a fresh
			// list, and the last list is emitted after the loop. Blocks S,L,L,S,L, where S has the
			// low bit, give two curves: S,L,L and S,L.
			for(i = 0; i < block_from.Count; i++)
			{
				cs = (CURVE_STRUCT)block_from[i];

				if(((ushort)cs.type & 1) == 1)
				{
					if(block_into.Count != 0)
					{
						curve = new ObjectCurve(work.obj.objCommonProperty,form,null,exid, new ObjectGeneral("Curve1"),linecolor,fillcolor,loption, linethick, block_into);
						// Parts are appended to groupRoot, whatever group held the original, and
						// each is selected as it is made.
						work.obj.groupRoot.AddObject(curve);
						work.obj.SetOpticRate(work.obj.nOpticRate);
						work.obj.SetBasePoint(pt.x, pt.y);
						form.SelectListAdd(work,curve);
					}
					block_into = new ArrayList();
				}

				block_into.Add(cs);
			}
			curve = new ObjectCurve(work.obj.objCommonProperty,form,null,exid, new ObjectGeneral("Curve1"),linecolor,fillcolor,loption,linethick, block_into);
			work.obj.groupRoot.AddObject(curve);
			work.obj.SetOpticRate(work.obj.nOpticRate);
			work.obj.SetBasePoint(pt.x, pt.y);
			form.SelectListAdd(work,curve);

			form.Invalidate();
			form.SetChangeFlag();
			form.DisplayAfterSelectedChanged();
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-뒤집기
		public static bool IsPossibleEditFlip(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			// With the Display OEM type at least two child-level objects are needed; otherwise any
			// number above zero works, except that a single bitmap, button, calendar, chart, check
			// box or QR code is refused.
			if(TotalConfig.eOemType == EnumOemType.Display)
			{
				if(work.nSelectCountOnlyChild <= 1)
				{
					return false;
				}
			}
			else
			{
				if(work.nSelectCountOnlyChild == 0) return false;
				if(work.nSelectCountOnlyChild > 1) return true;
				switch(((ObjectExpand)work.selectListOnlyChild[0].obj).enumObjectType)
				{
					case EnumObjectType.Bitmap :
					case EnumObjectType.Button :
					case EnumObjectType.Calendar :
					case EnumObjectType.Chart :
					case EnumObjectType.CheckBox :
					case EnumObjectType.QRCode :
						return false;
				}
			}
			return true;
		}

		public static void OnEditFlipHorizontal(FormEditGraphic form)
		{
			if(!IsPossibleEditFlip(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			int		max_x1,max_y1,max_x2,max_y2;
			max_x1 = max_y1 = max_x2 = max_y2 = 0;
			int		x1,y1,x2,y2,id;
			x1=y1=x2=y2=id=0;

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"좌우바꿈");
            else if (Tools.IsLangJapanese()) ClassStudioEditUndo.UndoSave_Selected(form, "左右反転");
            else if (Tools.IsLangChinese()) ClassStudioEditUndo.UndoSave_Selected(form, "水平替换");
			else ClassStudioEditUndo.UndoSave_Selected(form,"Flip Horizontal");

			// max_x1 to max_y2 are the bounding box of the child-level selection, and each object
			// is mirrored inside it.
			GetMaxZone(work.selectListOnlyChild, ref max_x1, ref max_y1, ref max_x2, ref max_y2);

			for(int i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				// x maps to max_x2 - (x - max_x1). Box 10..110 and object 20..50: x1 becomes 100
				// and x2 70, so the corners come out reversed, and EditFlipHorz is applied to the
				// object before the new zone is set.
				x1 = max_x2 - (x1 - max_x1);
				x2 = max_x2 - (x2 - max_x1);
				((ObjectExpand)work.selectListOnlyChild[i].obj).EditFlipHorz();
				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();
			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}
		#endregion

		// *--------------------------------------------------------------*
		#region 변경-회전
		public static bool IsPossibleEditRotate(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			// Several child-level objects always allow rotation; a single one only when it is not
			// a QR code.
			if(work.nSelectCountOnlyChild == 0) return false;
			else if(work.nSelectCountOnlyChild > 1) return true;
			EnumObjectType		etype = ((ObjectExpand)work.selectListOnlyChild[0].obj).enumObjectType;
			switch(etype)
			{
                case EnumObjectType.QRCode:
					return false;
			}
			return true;
		}

		public static void OnEditFlipVertical(FormEditGraphic form)
		{
			if(!IsPossibleEditFlip(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			int		max_x1,max_y1,max_x2,max_y2;
			max_x1 = max_y1 = max_x2 = max_y2 = 0;
			int		x1,y1,x2,y2,id;
			x1=y1=x2=y2=id=0;

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"상하바꿈");
		    else if(Tools.IsLangJapanese()) ClassStudioEditUndo.UndoSave_Selected(form,"上下反転");
            else if (Tools.IsLangChinese()) ClassStudioEditUndo.UndoSave_Selected(form, "上下替换");
            else ClassStudioEditUndo.UndoSave_Selected(form,"Flip Vertical");

			GetMaxZone(work.selectListOnlyChild, ref max_x1, ref max_y1, ref max_x2, ref max_y2);

			for(int i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				// Same mirror on y: box 0..100 and object 10..30 give y1 90 and y2 70.
				y1 = max_y2 - (y1 - max_y1);
				y2 = max_y2 - (y2 - max_y1);
				((ObjectExpand)work.selectListOnlyChild[i].obj).EditFlipVert();
				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();
			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}


		/// <summary>
		/// 시계방향으로 회전
		/// </summary>
		/// <param name="form"></param>
		public static void OnEditRotateRight(FormEditGraphic form)
		{
			if(!IsPossibleEditRotate(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			int		max_x1,max_y1,max_x2,max_y2;
			max_x1 = max_y1 = max_x2 = max_y2 = 0;
			int		x1,y1,x2,y2,id;
			x1=y1=x2=y2=id=0;

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"오른쪽으로 90도 회전");
            else ClassStudioEditUndo.UndoSave_Selected(form,"Rotate 90 Degree to Right");

			GetMaxZone(work.selectListOnlyChild, ref max_x1, ref max_y1, ref max_x2, ref max_y2);

			int		px1,py1;
			// Rotation keeps the box's top-left corner fixed and swaps its width and height: a
			// point at (px, py) from that corner goes to (height - py, px). For a box 100 wide by
			// 50 tall at 0,0, corner (0,0) goes to (50,0) and (100,50) to (0,100).
			int		width = max_x2 - max_x1;
			int		height = max_y2 - max_y1;
			for(int i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				px1 = x1-max_x1;
				py1 = y1-max_y1;
				x1 = max_x1 + height - py1;
				y1 = max_y1 + px1;
				px1 = x2-max_x1;
				py1 = y2-max_y1;
				x2 = max_x1 + height - py1;
				y2 = max_y1 + px1;
				((ObjectExpand)work.selectListOnlyChild[i].obj).EditRotateRight(x1, y1, x2, y2);
			}
			form.SelectListUpdate();
			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}

		/// <summary>
		/// 반시계 방향 회전
		/// </summary>
		/// <param name="form"></param>
		public static void OnEditRotateLeft(FormEditGraphic form)
		{
			if(!IsPossibleEditRotate(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			int		max_x1,max_y1,max_x2,max_y2;
			max_x1 = max_y1 = max_x2 = max_y2 = 0;
			int		x1,y1,x2,y2,id;
			x1=y1=x2=y2=id=0;

			if(Tools.IsLangKorean()) ClassStudioEditUndo.UndoSave_Selected(form,"왼쪽으로 90도 회전");
            else ClassStudioEditUndo.UndoSave_Selected(form,"Rotate 90 Degree to Left");

			GetMaxZone(work.selectListOnlyChild, ref max_x1, ref max_y1, ref max_x2, ref max_y2);

			int		px1,py1;
			// Turning left maps (px, py) to (py, width - px); with the same box, (0,0) goes to
			// (0,100) and (100,50) to (50,0).
			int		width  = max_x2 - max_x1;
			int		height = max_y2 - max_y1;
			for(int i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				px1 = x1-max_x1;
				py1 = y1-max_y1;
				x1 = max_x1 + py1;
				y1 = max_y1 + width - px1;
				px1 = x2-max_x1;
				py1 = y2-max_y1;
				x2 = max_x1 + py1;
				y2 = max_y1 + width - px1;
				((ObjectExpand)work.selectListOnlyChild[i].obj).EditRotateLeft(x1, y1, x2, y2);
			}
			form.SelectListUpdate();
			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}
        #endregion

        /// <summary>
        /// 주어진 객체 위치의 경계사각형을 구합니다.
        /// </summary>
        /// <param name="selectList"></param>
        /// <param name="bx1"></param>
        /// <param name="by1"></param>
        /// <param name="bx2"></param>
        /// <param name="by2"></param>
		private static void GetMaxZone(SELECT_LIST[] selectList,ref int bx1,ref int by1,ref int bx2,ref int by2)
		{
			// Returns the outer bounds of the zones of every entry in the array, after each zone's
			// reversed pairs go through Tools.Temp; the first entry seeds all four values.
			int		x1,y1,x2,y2;
			x1 = y1 = x2 = y2 = 0;
			for(int i = 0; i < selectList.Length; i++)
			{
				((ObjectExpand)selectList[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(x1 > x2) Tools.Temp(ref x1,ref x2);
				if(y1 > y2) Tools.Temp(ref y1,ref y2);
				if(i == 0)
				{
					bx1 = x1;
					by1 = y1;
					bx2 = x2;
					by2 = y2;
				}
				else
				{
					if(x1 < bx1) bx1 = x1;
					if(y1 < by1) by1 = y1;
					if(x2 > bx2) bx2 = x2;
					if(y2 > by2) by2 = y2;
				}
			}
		}


		// *--------------------------------------------------------------*
		#region 확장-잠그기
		public static bool IsPossibleEditLock(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;
			if(work.nSelectCount	== 0) return false;
			return true;
		}

		/// <summary>
		/// 선택된 객체를 움직일수 없도록 잠궈준다.
		/// </summary>
		/// <param name="form"></param>
		public static void EditLock(FormEditGraphic form)
		{
			if(!IsPossibleEditLock(form)) return;

			WORK_MODULE_STRUCT	work = form.workThis;
			ObjectExpand	obj;
			for(int i = 0; i < work.nSelectCount; i++)
			{
				obj = (ObjectExpand)work.selectList[i].obj;

				// Each object in the plain selection list gets the flag, and the selection is
				// cleared afterward.
				obj.objGeneral.bOnStudioLocked = true;
			}
			form.SelectListClear(work);
			form.Invalidate();
			form.DisplayAfterSelectedChanged();
		}
		#endregion
		#region 확장-풀기
		public static bool IsPossibleEditUnLock(FormEditGraphic form)
		{
			// Unlock is offered as soon as any object anywhere in the tree is locked, selected or
			// not.
			return RecurseIsLocked(form.workThis.obj.groupRoot);
		}

		private static bool RecurseIsLocked(ObjectPublicGroupLayer gl)
		{
			ObjectExpand obj;
			for(int i = 0; i < gl.GetObjectHap();i++)
			{
				obj = (ObjectExpand)gl.GetPoint(i);

				// The search stops at the first locked object and descends into groups and module
				// roots only.
				if(obj.objGeneral.bOnStudioLocked) return true;
				if(obj.enumObjectType == EnumObjectType.Group || obj.enumObjectType == EnumObjectType.ModuleRoot)
				{
					if(RecurseIsLocked((ObjectPublicGroupLayer)obj)) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 모든 객체의 잠굼을 풀어준다.
		/// </summary>
		/// <param name="form"></param>
		public static void EditUnLock(FormEditGraphic form)
		{
			if(!IsPossibleEditUnLock(form)) return;

			RecurseUnLockAll(form.workThis.obj.groupRoot);
			form.Invalidate();
			FormLayer.InvalidateDisplay();
		}

		/// <summary>
		/// Clears the flag on every object at every level, so unlocking ignores the selection.
		/// </summary>
		private static void RecurseUnLockAll(ObjectPublicGroupLayer gl)
		{
			ObjectExpand obj;
			for(int i = 0; i < gl.GetObjectHap();i++)
			{
				obj = (ObjectExpand)gl.GetPoint(i);

				obj.objGeneral.bOnStudioLocked = false;
				if(obj.enumObjectType == EnumObjectType.Group || obj.enumObjectType == EnumObjectType.ModuleRoot)
				{
					RecurseUnLockAll((ObjectPublicGroupLayer)obj);
				}
			}
		}
		#endregion

        // *--------------------------------------------------------------*
        #region 변경-크기
		public static void EditMakeSameSize(FormEditGraphic form,bool flag_width, bool flag_height)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			RECT			target = new RECT();
			RECT			source = new RECT();
			int				i;
			int				x1=0,y1=0,x2=0,y2=0;
			// The first child-level object sets the size and is left alone; every other one keeps
			// its first stored corner in place and moves the other.
			if(work.nSelectCountOnlyChild <= 1) return;

			if(flag_width && flag_height) ClassStudioEditUndo.UndoSave_Selected(form,"Make Same Size of width/height");
			else if(flag_width) ClassStudioEditUndo.UndoSave_Selected(form,"Make Same Size of width");
			else ClassStudioEditUndo.UndoSave_Selected(form,"Make Same Size of height");

			((ObjectExpand)work.selectListOnlyChild[0].obj).GetZone(ref source);
			if(source.right < source.left) Tools.Temp(ref source.left, ref source.right);
			if(source.bottom < source.top) Tools.Temp(ref source.top, ref source.bottom);
			int	width = source.right - source.left;
			int	height = source.bottom - source.top;
			for(i = 0; i < work.nSelectCountOnlyChild; i++)
			{
				if(i == 0) continue;

				((ObjectExpand)work.selectListOnlyChild[i].obj).GetZone(ref x1, ref y1, ref x2, ref y2);
				if(flag_width)
				{
					// With reference width 100, an object with x1=20, x2=50 gets x2 = 120; a
					// reversed one with x1=50, x2=20 gets x1 = 120, so the corner order stays
					// reversed.
					if(x1 < x2) x2 = x1 + width;
					else        x1 = x2 + width;
				}
				if(flag_height)
				{
					if(y1 < y2) y2 = y1 + height;
					else        y1 = y2 + height;
				}

				((ObjectExpand)work.selectListOnlyChild[i].obj).UpdateZone(form, x1, y1, x2, y2);
			}
			form.SelectListUpdate();

			form.SetChangeFlag();
			work.obj.SetZoneAtPercent100();
			form.Invalidate();
		}
		#endregion

        #region 파일저장
		public static void EditRegisterToLibraryFile(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT	work = form.workThis;

			if(work.nSelectCount == 0)
			{
				if(Tools.IsLangKorean()) MessageBox.Show("저장할 요소를 선택하세요.", "선택오류");
				else MessageBox.Show("Select object tsave.", "Selection error");
				return;
			}

			// The library is built only after the user picks a file; canceling the dialog does
			// nothing else.
			SaveFileDialog		sfd = new SaveFileDialog();
			if(Tools.IsLangKorean()) sfd.Title = "요소 라이브러리 파일로 저장";
			WebLibraryModCut	zcut = new WebLibraryModCut();
			sfd.Filter = String.Format("Library files (*.{0})|*.{0}",zcut.sLibExt);
			sfd.OverwritePrompt = true;
			if(sfd.ShowDialog(form) == DialogResult.OK)
			{
				ObjectGroup		group = SelectedObjectToGroup(form, false);

				zcut.groupTemp = group;
				string sourcePath = Path.GetDirectoryName(work.obj.objCommonProperty.sModuleName);

				// ObjectToStream receives the folder of the module's file and an empty second
				// argument; the bytes pass through WebLibraryUtil.HashBuffer and that same array
				// is then written, replacing any existing file after the overwrite prompt.
				MemoryStream memoryStream = zcut.ObjectToStream(sourcePath, "");
				byte[] data = memoryStream.ToArray();

				WebLibraryUtil.HashBuffer(data);

				File.WriteAllBytes(sfd.FileName, data);
			}
		}
		#endregion

		#region Clipboard Paste Function
		/// <summary>
		/// An image on the clipboard wins over text, and with neither the method returns before the
		/// refresh at its end. Both branches place the new object at the mouse when the cursor is
		/// over the form's client area, border included, and at 20,20 otherwise, then insert it
		/// through ClassEditInsert.InsertPublic. An exception in either branch shows a message and
		/// the refresh still runs.
		/// </summary>
		public static void EditClipboardPaste(FormEditGraphic form)
		{
			WORK_MODULE_STRUCT work = form.workThis;
			
			// 대상 모듈 찾기
			ObjectPublicGroupLayer target = GetTargetRoot(form);
			
			// 클립보드에 이미지가 있는지 확인
			// 클립보드에서 이미지 가져오기
			Image image = Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
			if(image != null)
			{
				try
				{
					// The name carries the time to the second, so pastes in different seconds get
					// different temporary files; the file is deleted after insertion and a failed
					// delete is ignored.
					string timestamp = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
					string tempFilePath = Path.Combine(Path.GetTempPath(), "clipboard_image_" + timestamp + ".png");
					
					// 임시 파일로 저장
					image.Save(tempFilePath, System.Drawing.Imaging.ImageFormat.Png);
					// The clipboard image is disposed right after saving; hashing and copying work
					// from the file.
					image.Dispose();
					
					// 이미지 해시 계산
					string imageHash = CalculateImageHash(tempFilePath);
					
					// 중복 이미지 확인
					string existingImagePath = FindExistingImageByHash(form, imageHash);
					
					// A hash match whose file is in this module's folder reuses that file name
					// instead of copying the image again.
					string imagePath;
					if (!string.IsNullOrEmpty(existingImagePath))
					{
						// 중복된 이미지가 존재하면 기존 경로 사용
						imagePath = existingImagePath;
					}
					else
					{
						// 중복 이미지가 없으면 새로 복사
						ClassStudioEditCopyFile.CopyFileToGraphicDirectory(form, tempFilePath, out imagePath);
						// Only the file name of the copy is recorded with its hash, so later
						// pastes look it up in the current module's folder.
						SaveImageHashInfo(imagePath, imageHash);
					}
					
					// 이미지 객체 생성
					RECT rect = new RECT();
					
					// 마우스 위치 계산
					Point clientPos = form.PointToClient(Cursor.Position);
					
					// 마우스 위치가 유효한지 확인 (폼 내부에 있는지)
					if(clientPos.X >= 0 && clientPos.Y >= 0 && 
					   clientPos.X <= form.ClientSize.Width && 
					   clientPos.Y <= form.ClientSize.Height)
					{
						// 마우스 포인터 위치에 이미지 배치
						rect.left = form.ToModule(clientPos).X;
						rect.top = form.ToModule(clientPos).Y;
					}
					else
					{
						// 마우스가 폼 외부에 있으면 기본 위치(20,20) 사용
						rect.left = 20;
						rect.top = 20;
					}
					
					// The rectangle gets a default 200 by 50 size from its top-left point; for the
					// image, SetOriginalSize is called on the object once it exists.
					rect.right = rect.left + 200; // 기본 크기
					rect.bottom = rect.top + 50;   // 기본 크기
					
					// 이미지 객체 생성
					ObjectArgsBitmap oab = new ObjectArgsBitmap();
					oab.sBitmapFile = imagePath;
					oab.nOverlayMethod = 0;
					
					ObjectBitmap newobj = new ObjectBitmap(work.obj.objCommonProperty, form, rect, null, new ObjectGeneral("Bitmap1"), oab);
					newobj.SetOriginalSize();
					
					// 삽입 처리
					ClassEditInsert.InsertPublic(form, newobj, "Paste Image");
					
					// 임시 파일 삭제
					try {
						System.IO.File.Delete(tempFilePath);
					} catch {}
				}
				catch(System.Exception ex)
				{
					string errorMsg = NetTools.Tools.IsLangKorean() 
						? "이미지 붙여넣기 실패: " + ex.Message 
						: "Image paste failed: " + ex.Message;
					
					MessageBox.Show(form, errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// 클립보드에 텍스트가 있는지 확인
			else if(Clipboard.ContainsText())
			{
				try 
				{
					// 클립보드에서 텍스트 가져오기
					string clipboardText = Clipboard.GetText();
					
					// 텍스트 객체 생성
					RECT rect = new RECT();
					
					// 마우스 위치 계산
					Point clientPos = form.PointToClient(Cursor.Position);
					
					// 마우스 위치가 유효한지 확인 (폼 내부에 있는지)
					if(clientPos.X >= 0 && clientPos.Y >= 0 && 
					   clientPos.X <= form.ClientSize.Width && 
					   clientPos.Y <= form.ClientSize.Height)
					{
						// 마우스 포인터 위치에 텍스트 배치
						rect.left = form.ToModule(clientPos).X;
						rect.top = form.ToModule(clientPos).Y;
					}
					else
					{
						// 마우스가 폼 외부에 있으면 기본 위치(20,20) 사용
						rect.left = 20;
						rect.top = 20;
					}
					
					rect.right = rect.left + 200; // 기본 폭
					rect.bottom = rect.top + 50;   // 기본 높이
					
					// 줄바꿈이 포함된 텍스트인 경우 ObjectText 사용
					if(clipboardText.Contains("\n"))
					{
						// Any "\n", so also a "\r\n" break, selects the multi-line ObjectText;
						// text without one becomes an ObjectSingleText. Both get black text and
						// the font from GetNewFont.
						ObjectArgsText oat = new ObjectArgsText();
						oat.text = clipboardText;
						oat.textColor = Color.Black;
						
						ObjectText objText = new ObjectText(work.obj.objCommonProperty, rect, null, 
							new ObjectGeneral("Text1"), ClassEditInsert.GetNewFont(), oat);
						
						// 삽입 처리
						ClassEditInsert.InsertPublic(form, objText, "Paste Text");
					}
					else
					{
						// 단일 라인 텍스트는 ObjectSingleText 사용
						ObjectArgsSingleText oast = new ObjectArgsSingleText();
						oast.text = clipboardText;
						oast.textColor = Color.Black;
						
						ObjectSingleText objSingleText = new ObjectSingleText(work.obj.objCommonProperty, form, rect, null, 
							new ObjectGeneral("SingleText1"), ClassEditInsert.GetNewFont(), oast);
						
						// 텍스트 크기 계산
						using(Graphics g = form.CreateGraphics())
						{
							// RecalcRectSize measures with a Graphics from the form, which the
							// using block disposes, before the object is inserted.
							objSingleText.RecalcRectSize(g);
						}
						
						// 삽입 처리
						ClassEditInsert.InsertPublic(form, objSingleText, "Paste Single Text");
					}
				}
				catch(System.Exception ex)
				{
					string errorMsg = NetTools.Tools.IsLangKorean() 
						? "텍스트 붙여넣기 실패: " + ex.Message 
						: "Text paste failed: " + ex.Message;
					
					MessageBox.Show(form, errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			else
			{
				// 이미지도 없고 텍스트도 없으면 아무 작업도 하지 않음
				return;
			}
			
			// 화면 갱신
			work.obj.SetCommonProperty();
			// Both clipboard branches end with the same module refresh as EditPaste.
			work.obj.groupRoot.UpdateParentGroupLayer();
			work.obj.SetOpticRate(work.obj.nOpticRate);
			work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);
			work.obj.SetZoneAtPercent100();
			form.SetChangeFlag();
			ClassEditProperty.SelectChanged(form);
			
			FormLayer.InvalidateDisplay();
			form.Invalidate();
		}

		/// <summary>
		/// 이미지 파일의 MD5 해시값을 계산합니다.
		/// </summary>
		/// <param name="imagePath">이미지 파일 경로</param>
		/// <returns>MD5 해시값 문자열</returns>
		private static string CalculateImageHash(string imagePath)
		{
			try 
			{
				// The file is decoded and saved again as BMP in memory, so the hash covers the BMP
				// encoding of the pixels rather than the PNG bytes. The result is 32 lowercase hex
				// digits with BitConverter's dashes removed, and any failure returns an empty
				// string. The using blocks release the file before the temporary copy is deleted.
				using (Image img = Image.FromFile(imagePath))
				using (Bitmap bmp = new Bitmap(img))
				using (MemoryStream ms = new MemoryStream())
				{
					// 이미지를 비트맵 형태로 메모리에 저장 (투명도 정보 포함)
					bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
					ms.Position = 0;
					
					using (MD5 md5 = MD5.Create())
					{
						byte[] hashBytes = md5.ComputeHash(ms);
						return BitConverter.ToString(hashBytes).Replace("-", "").ToLower();
					}
				}
			}
			catch 
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// 이미지 해시와 파일 경로를 저장합니다.
		/// </summary>
		/// <param name="imagePath">이미지 파일 경로</param>
		/// <param name="hash">이미지 해시값</param>
		private static void SaveImageHashInfo(string imagePath, string hash)
		{
			try 
			{
				// Appends one hash|file name line to ImageHashMapping.txt in an ImageHashes folder
				// under the temp path, creating the folder when it is missing; every module shares
				// this file and errors are swallowed.
				string tempFolder = Path.GetTempPath();
				string hashFolder = Path.Combine(tempFolder, "ImageHashes");
				
				if (!Directory.Exists(hashFolder))
				{
					Directory.CreateDirectory(hashFolder);
				}
				
				string hashFilePath = Path.Combine(hashFolder, "ImageHashMapping.txt");
				
				// 해시와 파일 경로를 저장
				using (StreamWriter writer = new StreamWriter(hashFilePath, true))
				{
					writer.WriteLine(hash + "|" + Path.GetFileName(imagePath));
				}
			}
			catch 
			{
				// 에러 무시 (부가적인 기능)
			}
		}

		/// <summary>
		/// 같은 해시를 가진 이미지가 이미 존재하는지 확인합니다.
		/// </summary>
		/// <param name="form">Graphic 폼</param>
		/// <param name="hash">확인할 이미지 해시값</param>
		/// <returns>존재하는 경우 파일 이름, 없으면 빈 문자열</returns>
		private static string FindExistingImageByHash(FormEditGraphic form, string hash)
		{
			try 
			{
				// Reads the same mapping file line by line and returns a bare file name, which the
				// caller stores as sBitmapFile.
				string tempFolder = Path.GetTempPath();
				string hashFolder = Path.Combine(tempFolder, "ImageHashes");
				string hashFilePath = Path.Combine(hashFolder, "ImageHashMapping.txt");
				// The module folder comes from the module file name, so only files beside it count
				// as existing.
				string moduleFolder = Path.GetDirectoryName(form.workThis.obj.objCommonProperty.sModuleName);
				
				if (!File.Exists(hashFilePath))
				{
					return string.Empty;
				}
				
				// 저장된 해시 정보 확인
				using (StreamReader reader = new StreamReader(hashFilePath))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						string[] parts = line.Split('|');
						// Lines that do not split into exactly two parts are skipped, and so is
						// a name that this module's folder doesn't hold; the first match wins.
						if (parts.Length == 2 && parts[0] == hash && File.Exists(Path.Combine(moduleFolder, parts[1])))
						{
							// 해시가 일치하는 이미지 찾음
							return parts[1];
						}
					}
				}
			}
			catch 
			{
				// 에러 무시 (부가적인 기능)
			}
			
			return string.Empty;
		}
		#endregion
	}
}
