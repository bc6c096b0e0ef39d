// Stand-in for the script engine's debugger/editor library (another program): the debugger
// host. It listens on 127.0.0.1, port STUDIO_DEBUG_PORT (default 7011), for one line per
// breakpoint stop: file<TAB>col<TAB>row<TAB>name=value;..<TAB>name=value;..
// (class stack, then data stack), and calls DebuggerEditService.procGotoCursor on
// EditScriptConfig.formMainEditor's UI thread.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ScriptLibRun;
using ScriptLibRun.Debugger;

namespace ScriptLibEdit.Debugger
{
	public class DebuggerHostEdit
	{
		private static TcpListener listener = null;
		private static TcpClient clientCur = null;
		private static object lockClient = new object();
		private static Thread threadListen = null;
		private static volatile bool bRun = false;

		public static void Init()
		{
			int nPort = 7011;
			string sPort = Environment.GetEnvironmentVariable("STUDIO_DEBUG_PORT");
			if(sPort != null && sPort.Length > 0) nPort = int.Parse(sPort);

			// A port in use (another Studio runs) leaves the debugger off instead of stopping Studio.
			listener = new TcpListener(IPAddress.Loopback, nPort);
			try
			{
				listener.Start();
			}
			catch(SocketException ex)
			{
				Console.Error.WriteLine("Debugger port {0}: {1}", nPort, ex.Message);
				listener = null;
				return;
			}
			bRun = true;
			threadListen = new Thread(new ThreadStart(ListenThread));
			threadListen.IsBackground = true;
			threadListen.Start();
		}

		public static void UnInit()
		{
			if(listener == null) return;
			bRun = false;
			listener.Stop();
			lock(lockClient)
			{
				if(clientCur != null) clientCur.Close();
			}
			threadListen.Join();
			listener = null;
			threadListen = null;
		}

		private static void ListenThread()
		{
			while(bRun)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch(SocketException)
				{
					return;
				}
				catch(ObjectDisposedException)
				{
					return;
				}
				lock(lockClient)
				{
					clientCur = client;
					if(bRun == false) client.Close();
				}
				try
				{
					StreamReader reader = new StreamReader(client.GetStream());
					string line;
					while((line = reader.ReadLine()) != null) ReceiveLine(line);
				}
				catch(IOException)
				{
				}
				catch(ObjectDisposedException)
				{
				}
				catch(InvalidOperationException)
				{
				}
				lock(lockClient)
				{
					client.Close();
					clientCur = null;
				}
			}
		}

		/// <summary>
		/// A line without file, col and row numbers is ignored.
		/// </summary>
		private static void ReceiveLine(string line)
		{
			string[] field = line.Split('\t');
			int col, row;
			if(field.Length < 3 || !int.TryParse(field[1], out col) || !int.TryParse(field[2], out row)) return;

			ClassDataStack class_stack = MakeStack(field.Length > 3 ? field[3] : "");
			ClassDataStack data_stack = MakeStack(field.Length > 4 ? field[4] : "");
			EditScriptConfig.formMainEditor.BeginInvoke(new DebuggerEditService.DelegateGotoCursor(GotoCursor),
				new object[] { field[0], col, row, class_stack, data_stack });
		}

		/// <summary>
		/// Runs on the UI thread, so it sees the hook set after Init.
		/// </summary>
		private static void GotoCursor(string file, int col, int row, ClassDataStack class_stack, ClassDataStack data_stack)
		{
			if(DebuggerEditService.procGotoCursor != null) DebuggerEditService.procGotoCursor(file, col, row, class_stack, data_stack);
		}

		private static ClassDataStack MakeStack(string text)
		{
			ClassDataStack stack = new ClassDataStack();
			string[] pair = text.Split(';');
			for(int i = 0; i < pair.Length; i++)
			{
				if(pair[i].Length == 0) continue;
				int pos = pair[i].IndexOf('=');
				if(pos < 0) stack.Add(pair[i], "");
				else stack.Add(pair[i].Substring(0, pos), pair[i].Substring(pos + 1));
			}
			return stack;
		}
	}
}
