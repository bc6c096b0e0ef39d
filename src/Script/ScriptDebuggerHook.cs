/*
 * Connects the script debugger to the studio. Init hands the main form to the editor, starts the
 * debugger host and registers GotoCursor as its stop callback, and UnInit shuts the host down.
 */
using AutoLibLocal;
using ScriptLibRun.Debugger;
using Studio;

namespace Studio.Script
{
    class ScriptDebuggerHook
    {
        public static void Init()
        {
            ScriptLibEdit.EditScriptConfig.formMainEditor = SharedStudio.formMain;
            ScriptLibEdit.Debugger.DebuggerHostEdit.Init();
            DebuggerEditService.procGotoCursor = new DebuggerEditService.DelegateGotoCursor(GotoCursor);
        }

        public static void UnInit()
        {
            ScriptLibEdit.Debugger.DebuggerHostEdit.UnInit();
        }

        /// <summary>
        /// When the debugger stops, opens filename, moves the editor to col and row, activates the
        /// main form and fills the locals panel from both stacks.
        /// </summary>
        private static void GotoCursor(string filename, int col, int row, ScriptLibRun.ClassDataStack class_stack, ScriptLibRun.ClassDataStack data_stack)
        {
            ScriptLibEdit.Editor.TextArea.DebugStart();// 디버깅시작과 끝

            //*** 화면보여주기,생성

            FormNewScriptEditor formScript = SharedStudio.formMain.OpenScript(filename);
            formScript.formChild.panelEditor.GotoBreakPoint(col, row);

            SharedStudio.formMain.Activate();

			//*** local 및 현재 함수 표시

			FormMessagePanel.formThis.FillLocals(class_stack, data_stack);
        }

    }
}
