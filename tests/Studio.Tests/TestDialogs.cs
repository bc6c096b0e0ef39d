using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Studio.Tests
{
	/// <summary>
	/// Answers the modal dialogs a test opens (under Mono a modal dialog blocks the test).
	/// </summary>
	public static class TestDialogs
	{
		/// <summary>
		/// Runs open; each modal dialog that shows meanwhile gets the next step (a step may open a
		/// nested one), or is closed when none is left or a step failed. Gives back their titles
		/// and rethrows a step's failure.
		/// </summary>
		public static ArrayList Modal(Action open, params Action<Form>[] steps)
		{
			ArrayList handled = new ArrayList();
			ArrayList titles = new ArrayList();
			Exception error = null;
			using(Timer timer = new Timer())
			{
				timer.Interval = 30;
				timer.Tick += delegate
				{
					for(int i = Application.OpenForms.Count - 1; i >= 0; i--)
					{
						Form f = Application.OpenForms[i];
						if(!f.Visible || !f.Modal || handled.Contains(f)) continue;
						handled.Add(f);
						titles.Add(f.Text);
						Action<Form> step = error == null && handled.Count <= steps.Length ? steps[handled.Count - 1] : new Action<Form>(CloseForm);
						// Run from the dialog's loop: the timer does not tick again while a tick runs.
						f.BeginInvoke((MethodInvoker)delegate
						{
							try
							{
								step(f);
							}
							catch(Exception e)
							{
								if(error == null) error = e;
								f.Close();
							}
						});
						return;
					}
				};
				timer.Start();
				open();
			}
			if(error != null) ExceptionDispatchInfo.Capture(error).Throw();
			return titles;
		}

		private static void CloseForm(Form f)
		{
			f.Close();
		}

		public static T Get<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}
	}
}
