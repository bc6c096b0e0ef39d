/*
 * Keeps a per-form undo/redo history for the graphic editor. form.undoList holds UNDO_ITEM
 * entries, and form.nUndoPos counts how many of them are currently applied: entries below it can
 * be undone, and entries at or above it can be redone. Each UndoSave_ method first trims the
 * history through PublicUndoSave. It then appends a snapshot of the top-level objects, of the
 * selected objects with their paths, or of the background settings. Undo and redo run the same
 * UndoGo on an entry, which exchanges the live state with what the entry holds, so the entry
 * afterwards describes the opposite step. The click handlers then move nUndoPos and refresh
 * selection and display.
 */
using System;
using System.Windows.Forms;
using AutoLib;
using NetTools;
using System.Net.Sockets;
using GraphicModule;

namespace Studio
{
    public class ClassStudioEditUndo
    {
        public ClassStudioEditUndo() { }

        /// <summary>
        /// One stored object together with opos, the index path that the Recurse calls walk from
        /// depth 0, so the object can be put back at or taken from the same place in the group
        /// tree.
        /// </summary>
        private class UNDO_SELECTED_OBJECT
        {
            public int[] opos;
            public object obj;
            /// <summary>
            /// Assumes obj holds an ObjectExpand, which is what CreateSameObject results are cast
            /// to elsewhere in this class.
            /// </summary>
            public void Close() { ((ObjectExpand)obj).Dispose(); }
        }

        /// <summary>
        /// One history step: a title shown in the menu label, a type that selects the branch in
        /// UndoGo, and a payload list whose element type depends on that type.
        /// </summary>
        private class UNDO_ITEM
        {
            public string title;
            public EnumUndoType undo_type;

            public void Close()
            {
                // A ROOT entry's list holds a RootUndo rather than any ObjectExpand, so there is
                // nothing to dispose and the casts below would fail.
                if (undo_type == EnumUndoType.ROOT)
                    return;
                // Elements are either path-tagged UNDO_SELECTED_OBJECT wrappers or bare
                // ObjectExpand snapshots; each kind is released its own way.
                for (int i = 0; i < undo.Count; i++)
                {
                    if (undo[i].GetType() == typeof(UNDO_SELECTED_OBJECT))
                        ((UNDO_SELECTED_OBJECT)undo[i]).Close();
                    else
                        ((ObjectExpand)undo[i]).Dispose();
                }
            }

            public System.Collections.ArrayList undo = new System.Collections.ArrayList();
            /// <summary>
            /// Used only by the MULTI_TO_ONE and ONE_TO_MULTI branches of UndoGo, as the path and
            /// object of the group on the other side of the step.
            /// </summary>
            public UNDO_SELECTED_OBJECT group = null;
        }
        
        /// <summary>
        /// Background state of the document: image file with its x/y position, display method and
        /// color, as read and written by the Get/SetBack calls.
        /// </summary>
        [Serializable]
        private class RootUndo
        {
            public string file;
            public int x;
            public int y;
            public int method;
            public System.Drawing.Color color;
        }

        /// <summary>
        /// Runs before every new entry is appended. It discards and releases everything from
        /// nUndoPos on, which is the redo tail, because a new edit makes those steps unreachable.
        /// If the list has then reached ConfigStudio.nUndoCount, it drops the oldest entry.
        /// Example: with a limit of 3, three entries and nUndoPos 1, two entries are removed,
        /// leaving one, so nothing more is trimmed.
        /// </summary>
        private static void PublicUndoSave(FormEditGraphic form)
        {
            while (form.nUndoPos < form.undoList.Count)
            {
                ((UNDO_ITEM)form.undoList[form.nUndoPos]).Close();
                form.undoList.RemoveAt(form.nUndoPos);
            }
            // Only one oldest entry is removed here, so the list stays at the limit after the
            // caller adds one.
            if (form.undoList.Count >= ConfigStudio.nUndoCount )
            {
                ((UNDO_ITEM)form.undoList[0]).Close();
                form.undoList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Releases every entry's stored objects before emptying the list, since Clear alone would
        /// not dispose them.
        /// </summary>
        public static void UndoClose(FormEditGraphic form)
        {
            for (int i = 0; i < form.undoList.Count; i++)
            {
                ((UNDO_ITEM)form.undoList[i]).Close();
            }
            form.undoList.Clear();
        }

        /// <summary>
        /// Records the background settings rather than objects; UndoGo's ROOT branch swaps them
        /// back.
        /// </summary>
        public static void UndoSave_Root(FormEditGraphic form, string title)
        {
            WORK_MODULE_STRUCT work = form.workThis;

            PublicUndoSave(form);

            UNDO_ITEM undo_item = new UNDO_ITEM();
            undo_item.title = title;
            undo_item.undo_type = EnumUndoType.ROOT;

            RootUndo ru = new RootUndo();
            ru.file = work.obj.GetBackImage(out ru.x, out ru.y);
            ru.method = work.obj.GetBackBitmapDisplayMethod();
            ru.color = work.obj.GetBackGroundColor();

            undo_item.undo.Add(ru);

            form.undoList.Add(undo_item);
            // Setting the position to the new count makes this entry the next one to undo and
            // leaves no redo entries.
            form.nUndoPos = form.undoList.Count;
        }

        /// <summary>
        /// Snapshots every top-level object of groupRoot, from index 0 to GetObjectHap(), without
        /// paths. UndoGo hands the whole list to TempUndo.
        /// </summary>
        public static void UndoSave_All(FormEditGraphic form, string title)
        {
            WORK_MODULE_STRUCT work = form.workThis;
           
            PublicUndoSave(form);

            UNDO_ITEM undo_item = new UNDO_ITEM();
            undo_item.title = title;
            undo_item.undo_type = EnumUndoType.ALL;

            ObjectPublic obj;
            ObjectExpand objx;

            for (int i = 0; i < work.obj.GetObjectHap(); i++)
            {
                obj = work.obj.groupRoot.GetPoint(i);
                // The stored item is the object returned by CreateSameObject, not the live object,
                // so it is what gets disposed when the entry is closed.
                objx = (ObjectExpand)ClassStudioEdit.CreateSameObject(form, obj, 0,0);
                undo_item.undo.Add(objx);
            }
            form.undoList.Add(undo_item);
            form.nUndoPos = form.undoList.Count;
        }

        /// <summary>
        /// Stores each selected object's path from selectList together with a copy of it, so UndoGo
        /// can put each copy back at the same place by path.
        /// </summary>
        public static void UndoSave_Selected(FormEditGraphic form, string title)
        {
            WORK_MODULE_STRUCT work = form.workThis;

            PublicUndoSave(form);

            UNDO_ITEM undo_item = new UNDO_ITEM();
            undo_item.title = title;
            undo_item.undo_type = EnumUndoType.SELECTED_OBJECT;

            ObjectPublic obj;
            UNDO_SELECTED_OBJECT sel;
            for (int i = 0; i < work.nSelectCount; i++)
            {
                obj = work.selectList[i].obj;
                sel = new UNDO_SELECTED_OBJECT();
                sel.opos = work.selectList[i].opos;
                sel.obj = ClassStudioEdit.CreateSameObject(form, obj, 0, 0);

                undo_item.undo.Add(sel);
            }
            form.undoList.Add(undo_item);
            form.nUndoPos = form.undoList.Count;
        }

        // ALL 기능과 동일함. 약간 잘못구현되어있음..UNDO_SELECTED_OBJECT가 아닌 모든 객체를 다 넣도록 되어있음..수정할 필요는 없음.

        public static void UndoSave_MultiToOne(FormEditGraphic form, string title)
        {
            // Records the whole top-level object list as an ALL entry.
            UndoSave_All(form, title);
        }

        // ALL 기능과 동일함. 약간 잘못구현되어있음..UNDO_SELECTED_OBJECT가 아닌 모든 객체를 다 넣도록 되어있음..수정할 필요는 없음.
        public static void UndoSave_OneToMulti(FormEditGraphic form, string title)
        {
            UndoSave_All(form, title);
        }

        // ALL 기능과 동일함
        public static void UndoSave_Add(FormEditGraphic form, string title, int[] parent_pos, int pos, int count)
        {
            UndoSave_All(form, title);
        }

        // ALL 기능과 동일함
        public static void UndoSave_ChangePos(FormEditGraphic form, string title, ObjectPublicGroupLayer gl, int[] pos1, int[] pos2)
        {
            UndoSave_All(form, title);
        }

        // ALL 기능과 동일함
        public static void UndoSave_Delete(FormEditGraphic form, string title)
        {
            UndoSave_All(form, title);
        }

        /// <summary>
        /// Always sets title to the localized Undo label, even when it returns false, so the caller
        /// can show a disabled menu item. When an entry is available, the label gains the entry's
        /// title, for example Undo [Move].
        /// </summary>
        public static bool IsPossibleEditUndo(FormEditGraphic form, ref string title)
        {
            if (Tools.IsLangKorean()) title = "작업 취소";
            else if (Tools.IsLangChinese()) title = "撤销";
            else if (Tools.IsLangVietnamese()) title = "Hoàn tác";
            else if (Tools.IsLangRussian()) title = "Отменить";
            else title = "Undo";

            if (form.nUndoPos == 0)
                return false;
            // nUndoPos counts applied entries, so the most recent applied one sits at index
            // nUndoPos - 1.
            UNDO_ITEM undo_item = (UNDO_ITEM)form.undoList[form.nUndoPos - 1];
            title = title + " [" + undo_item.title + "]";
            return true;
        }

        /// <summary>
        /// Orders two index paths level by level. The first differing level decides, and the raw
        /// difference is returned rather than just its sign. If one path is a prefix of the other,
        /// the shorter one is smaller. Example: [1,5] against [1,3] gives 2, [1,2] against [1,2,0]
        /// gives -1, and equal paths give 0.
        /// </summary>
        public static int ComparePos(int[] pos1, int[] pos2)
        {
            int max = pos1.Length;
            if (pos2.Length > max)
                max = pos2.Length;
            for (int j = 0; j < max; j++)
            {
                if (j >= pos1.Length)
                    return -1;
                else if (j >= pos2.Length)
                    return 1;
                if (pos1[j] != pos2[j])
                    return pos1[j] - pos2[j];
            }
            return 0;
        }

        /// <summary>
        /// Selection sort into descending path order. Here max holds the index of the largest
        /// remaining path.
        /// </summary>
        private static void SortBigToSmall(System.Collections.ArrayList table)
        {
            int i, j, max;
            object temp;
            int size = table.Count;

            for (i = 0; i < size; i++)
            {
                max = i;
                for (j = i + 1; j < size; j++)
                {
                    if (ComparePos(((UNDO_SELECTED_OBJECT)table[j]).opos, ((UNDO_SELECTED_OBJECT)table[max]).opos) > 0)
                        max = j;
                }
                if (max != i)
                {
                    temp = table[i];
                    table[i] = table[max];
                    table[max] = temp;
                }
            }
        }

        /// <summary>
        /// Selection sort into ascending path order, the mirror of SortBigToSmall; min holds the
        /// index of the smallest remaining path.
        /// </summary>
        private static void SortSmallToBig(System.Collections.ArrayList table)
        {
            int i, j, min;
            object temp;
            int size = table.Count;

            for (i = 0; i < size; i++)
            {
                min = i;
                for (j = i + 1; j < size; j++)
                {
                    if (ComparePos(((UNDO_SELECTED_OBJECT)table[j]).opos, ((UNDO_SELECTED_OBJECT)table[min]).opos) < 0)
                        min = j;
                }
                if (min != i)
                {
                    temp = table[i];
                    table[i] = table[min];
                    table[min] = temp;
                }
            }
        }
       
        /// <summary>
        /// Applies an entry and, in every branch, leaves it describing the reverse step, which is
        /// why undo and redo can both call this. Deletions run from the largest path down, so
        /// removing one object does not shift the paths of those still to be removed. Insertions
        /// run from the smallest path up, so each object lands where its recorded path expects.
        /// </summary>
        private static void UndoGo(WORK_MODULE_STRUCT work, UNDO_ITEM item)
        {
            if (item.undo_type == EnumUndoType.ALL)
            {
                // Passed by ref so that TempUndo can replace the stored list itself.
                work.obj.groupRoot.TempUndo(ref item.undo);
            }
            else if (item.undo_type == EnumUndoType.SELECTED_OBJECT)
            {
                UNDO_SELECTED_OBJECT sel;
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    work.obj.groupRoot.RecurseTempObject(ref sel.obj, sel.opos, 0);
                }
            }
            else if (item.undo_type == EnumUndoType.ADD)
            {
                UNDO_SELECTED_OBJECT sel;
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    // The live objects are captured before deletion so that the flipped DELETE
                    // entry can reinsert them.
                    sel.obj = work.obj.groupRoot.RecurseSeekObject(sel.opos, 0);
                }
                item.undo_type = EnumUndoType.DELETE;

                SortBigToSmall(item.undo);
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    work.obj.groupRoot.RecurseDeleteObject(sel.opos, 0);
                }
            }
            else if (item.undo_type == EnumUndoType.DELETE)
            {
                UNDO_SELECTED_OBJECT sel;

                item.undo_type = EnumUndoType.ADD;
                SortSmallToBig(item.undo);
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    work.obj.groupRoot.RecurseInsertObject(sel.obj, sel.opos, 0);
                }
            }
            else if (item.undo_type == EnumUndoType.CHANGE_POS)
            {
                // Index 1 is passed first and index 0 second. After the move, the two paths are
                // swapped so that the next call moves the object back.
                UNDO_SELECTED_OBJECT sel1 = (UNDO_SELECTED_OBJECT)item.undo[1];
                UNDO_SELECTED_OBJECT sel2 = (UNDO_SELECTED_OBJECT)item.undo[0];

                work.obj.groupRoot.RecurseChangePos(sel1.opos, sel2.opos, 0);

                int[] temp = sel1.opos;
                sel1.opos = sel2.opos;
                sel2.opos = temp;

            }
            else if (item.undo_type == EnumUndoType.MULTI_TO_ONE)
            {
                UNDO_SELECTED_OBJECT sel;

                // The members are reinserted first, in ascending order. Then the group at
                // group.opos is captured and removed, so the flipped entry can rebuild it.
                item.undo_type = EnumUndoType.ONE_TO_MULTI;
                SortSmallToBig(item.undo);
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    work.obj.groupRoot.RecurseInsertObject(sel.obj, sel.opos, 0);
                }

                item.group.obj = work.obj.groupRoot.RecurseSeekObject(item.group.opos, 0);

                work.obj.groupRoot.RecurseDeleteObject(item.group.opos, 0);
                
            }
            else if (item.undo_type == EnumUndoType.ONE_TO_MULTI )
            {
                UNDO_SELECTED_OBJECT sel;

                // The group goes back in before its members are captured and deleted in descending
                // order, the reverse of the MULTI_TO_ONE branch.
                work.obj.groupRoot.RecurseInsertObject(item.group.obj, item.group.opos, 0);
                
                item.undo_type = EnumUndoType.MULTI_TO_ONE;

                SortBigToSmall(item.undo);
                for (int i = 0; i < item.undo.Count; i++)
                {
                    sel = (UNDO_SELECTED_OBJECT)item.undo[i];
                    sel.obj = work.obj.groupRoot.RecurseSeekObject(sel.opos, 0);

                    work.obj.groupRoot.RecurseDeleteObject(sel.opos, 0);
                }
            }
            else if (item.undo_type == EnumUndoType.ROOT)
            {
                // The current background is read before the stored one is applied, then written
                // into the entry, so the same entry toggles between the two states.
                RootUndo ru = new RootUndo();
                ru.file = work.obj.GetBackImage(out ru.x,out ru.y);
                ru.method = work.obj.GetBackBitmapDisplayMethod();
                ru.color = work.obj.GetBackGroundColor();

                RootUndo ru2 = (RootUndo)item.undo[0];
                work.obj.SetBackImage(ru2.file, ru2.x,ru2.y);
                work.obj.SetBackBitmapDisplayMethod(ru2.method);
                work.obj.SetBackGroundColor(ru2.color);
                // Reapplies the current zoom rate and scroll-based origin after the background
                // change.
                work.obj.SetOpticRate(work.obj.nOpticRate);
                work.obj.SetBasePoint(-work.nScrollHorPos, -work.nScrollVerPos);

                item.undo[0] = ru;
            }
            
        }

        /// <summary>
        /// Applies the entry just below nUndoPos, then lowers the position, so that entry becomes
        /// the next redo.
        /// </summary>
        public static void menuItemEditUndo_Click(FormEditGraphic form)
        {
            String title = "";
            if (!IsPossibleEditUndo(form, ref title))
                return;

            UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos - 1];

            WORK_MODULE_STRUCT work = form.workThis;
            UndoGo(work, item);

            form.nUndoPos--;

            form.workThis.obj.SetOpticRate(form.workThis.obj.nOpticRate);
            form.workThis.obj.SetBasePoint(-form.workThis.nScrollHorPos, -form.workThis.nScrollVerPos);

            // UndoGo may have flipped the type, for example from ADD to DELETE, but those flips
            // never produce SELECTED_OBJECT. The check therefore keeps the selection only when the
            // object tree was changed in place, and clears it otherwise.
            if (item.undo_type == EnumUndoType.SELECTED_OBJECT)
            {
                ClassEditObjectMove.SelectListGetZone(form.workThis);

                form.SelectNodePrepare();
            }
            else
            {
                form.SelectNodeClear();
                form.SelectListClear(work);
            }

            form.workThis.obj.groupRoot.UpdateParentGroupLayer();
            form.workThis.obj.SetCommonProperty();
            form.Invalidate();
            form.SelectListReMake();
            form.SetChangeFlag();
            form.DisplayAfterSelectedChanged();
        }

        /// <summary>
        /// Always sets the localized Redo label. It returns true only when nUndoPos is below the
        /// list count, that is, when an undone entry is waiting at index nUndoPos.
        /// </summary>
        public static bool IsPossibleEditRedo(FormEditGraphic form, ref string title)
        {
            if (Tools.IsLangKorean()) title = "취소 복구";
            else if (Tools.IsLangChinese()) title = "恢复";
            else if (Tools.IsLangVietnamese()) title = "Làm lại";
            else if (Tools.IsLangRussian()) title = "Повторить";
            else title = "Redo";

            if (form.nUndoPos >= form.undoList.Count)
                return false;
            UNDO_ITEM undo_item = (UNDO_ITEM)form.undoList[form.nUndoPos];
            title = title + " [" + undo_item.title + "]";
            return true;
        }

        /// <summary>
        /// Mirrors the undo handler: it applies the entry at nUndoPos itself, because UndoGo
        /// reversed it during undo, and then advances the position.
        /// </summary>
        public static void menuItemEditRedo_Click(FormEditGraphic form)
        {
            String title = "";
            if (!IsPossibleEditRedo(form, ref title))
                return;

            UNDO_ITEM item = (UNDO_ITEM)form.undoList[form.nUndoPos];

            WORK_MODULE_STRUCT work = form.workThis;
            UndoGo(work, item);

            form.nUndoPos++;
            
            form.workThis.obj.SetOpticRate(form.workThis.obj.nOpticRate);
            form.workThis.obj.SetBasePoint(-form.workThis.nScrollHorPos, -form.workThis.nScrollVerPos);

            if (item.undo_type == EnumUndoType.SELECTED_OBJECT)
            {
                ClassEditObjectMove.SelectListGetZone(form.workThis);

                form.SelectNodePrepare();
            }
            else
            {
                form.SelectNodeClear();
                form.SelectListClear(work);
            }

            form.workThis.obj.groupRoot.UpdateParentGroupLayer();
            form.workThis.obj.SetCommonProperty();
            form.Invalidate();
            form.SelectListReMake();
            form.SetChangeFlag();
            form.DisplayAfterSelectedChanged();
        }

        /// <summary>
        /// Selects the branch that UndoGo takes. ADD and DELETE, and MULTI_TO_ONE and ONE_TO_MULTI,
        /// are flipped into each other each time an entry is applied.
        /// </summary>
        private enum EnumUndoType
        {
            ALL = 0,
            SELECTED_OBJECT = 1,
            ADD = 2,
            DELETE = 3,
            CHANGE_POS = 4,
            MULTI_TO_ONE = 5,
            ONE_TO_MULTI = 6,
            ROOT = 7,
        }

        

    }
}
