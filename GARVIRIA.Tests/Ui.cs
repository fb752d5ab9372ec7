using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARVIRIA.Tests
{
	/// <summary>
	/// Runs the real form on one UI thread, reaches its controls by their designer names and
	/// answers the message boxes and file dialogs that its handlers open.
	/// </summary>
	static class Ui
	{
		const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>Runs body on the UI thread with a new form whose settings folder is new.</summary>
		public static void Run(Action<GARVIRIA> body, string configHome = null)
		{
			Exception failure = null;
			ManualResetEvent done = new ManualResetEvent(false);
			work.Add(() =>
			{
				GARVIRIA form = null;
				try
				{
					Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome ?? NewFolder());
					form = new GARVIRIA();
					form.Show();
					Application.DoEvents();
					// A dialog that no test answers fails the test instead of hanging it.
					List<string> unexpected = new List<string>();
					Form seen = null;
					System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer();
					watchdog.Interval = 2000;
					watchdog.Tick += delegate
					{
						Form dialog = OpenDialog();
						if (dialog != null && dialog == seen)
						{
							unexpected.Add(dialog.GetType().Name + ": " + (dialog.GetType().Name == "MessageBoxForm" ? Get<string>(dialog, "msgbox_text") : dialog.Text));
							dialog.DialogResult = DialogResult.Cancel;
						}
						seen = dialog;
					};
					watchdog.Start();
					try { body(form); }
					finally { watchdog.Dispose(); }
					Assert.Empty(unexpected);
				}
				catch (Exception e) { failure = e; }
				finally
				{
					if (form != null) { form.Hide(); form.Dispose(); }
					done.Set();
				}
			});
			done.WaitOne();
			if (failure != null) throw new Exception(failure.Message, failure);
		}

		public static string NewFolder()
		{
			string path = Path.Combine(Path.GetTempPath(), "garviria-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(path);
			return path;
		}

		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Private).GetValue(owner);
		}

		public static void Set(object owner, string name, object value)
		{
			owner.GetType().GetField(name, Private).SetValue(owner, value);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			try
			{
				Type[] types = Array.ConvertAll(args, arg => arg.GetType());
				return owner.GetType().GetMethod(method, Private, null, types, null).Invoke(owner, args);
			}
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		/// <summary>
		/// Runs action; each message box or file dialog that opens meanwhile takes the next answer
		/// (a DialogResult name for a message box, a file path for a file dialog). Returns the
		/// texts of the message boxes.
		/// </summary>
		public static List<string> Answer(Action action, params string[] answers)
		{
			List<string> texts = new List<string>();
			Queue<string> queue = new Queue<string>(answers);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form dialog = OpenDialog();
				if (dialog == null)
					return;
				string answer = queue.Count > 0 ? queue.Dequeue() : "OK";
				switch (dialog.GetType().Name)
				{
					case "MessageBoxForm":
						texts.Add(Get<string>(dialog, "msgbox_text"));
						dialog.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), answer);
						break;
					case "FormAbout":
						foreach (Control control in dialog.Controls)
							if (control is Label) texts.Add(control.Text);
						((Button)dialog.AcceptButton).PerformClick();
						break;
					default:
						foreach (Control control in dialog.Controls)
						{
							ComboBox box = control as ComboBox;
							if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = answer;
						}
						foreach (Control control in dialog.Controls)
							if (control is Button && (control.Text == "Save" || control.Text == "Open")) ((Button)control).PerformClick();
						break;
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		// The modal dialog opened last, if any.
		static Form OpenDialog()
		{
			Form dialog = null;
			foreach (Form open in Application.OpenForms)
				if (open.Visible && open.Modal) dialog = open;
			return dialog;
		}

		/// <summary>Lets the form's timers and events run for the given time.</summary>
		public static void Wait(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}
	}
}
