// Helpers for driving the windows of the program from a test: find controls, click them, and act on
// a modal dialog once it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norletec.Gui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ppid.Tests
{
	static class Ui
	{
		static Ui()
		{
			// A failed assertion inside a window's event reaches the test instead of a dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
			// xunit runs the tests on pool threads; a test blocked in a dialog must leave threads for its worker.
			System.Threading.ThreadPool.SetMinThreads(16, 16);
		}

		public static T Find<T>(Control root, Func<T, bool> match) where T : Control
		{
			foreach (Control child in root.Controls) {
				T found = child as T;
				if (found != null && match(found)) return found;
				found = Find(child, match);
				if (found != null) return found;
			}
			return null;
		}

		public static List<T> FindAll<T>(Control root) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control child in root.Controls) {
				if (child is T) found.Add((T) child);
				found.AddRange(FindAll<T>(child));
			}
			return found;
		}

		public static T Find<T>(Control root, string text) where T : Control
		{
			return Find<T>(root, c => c.Text != null && c.Text.Contains(text));
		}

		/// <summary>Raises Click as a mouse click does (link labels have no PerformClick).</summary>
		public static void Click(Control control)
		{
			LinkLabel link = control as LinkLabel;
			if (link != null)
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Answers the next file dialog with path.</summary>
		public static void ChooseFile(string path)
		{
			OnForm<Form>(dialog => {
				Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Find<Button>(dialog, b => b.Text == "Save" || b.Text == "Open").PerformClick();
			}, dialog => dialog.GetType().Name == "DialogForm" && Find<Button>(dialog, b => b.Text == "Save" || b.Text == "Open") != null);
		}

		/// <summary>Presses the button of the next message box.</summary>
		public static void Answer(string button)
		{
			OnForm<Norletec.Gui.MessageBox>(box => Find<Button>(box, b => b.Text == button && b.Visible).PerformClick());
		}

		/// <summary>Runs act on the first open form of type T once it shows, while the caller blocks in a modal loop.</summary>
		public static void OnForm<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
		{
			Timer timer = new Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += (s, e) => {
				if (++ticks < 5) return;
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
				if (form == null) return;
				timer.Stop();
				act(form);
			};
			timer.Start();
		}

		/// <summary>Has a worker's progress and completion raised on this thread, as in the program, not on xunit's threads.</summary>
		public static void RunOnThisThread()
		{
			System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do {
				Application.DoEvents();
				RaiseIdle.Invoke(null, new object[] { EventArgs.Empty });
				System.Threading.Thread.Sleep(10);
			} while (DateTime.Now < end);
		}

		public static object Call(object target, string name, params object[] arguments)
		{
			for (Type type = target.GetType(); ; type = type.BaseType) {
				MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null) return method.Invoke(target, arguments);
			}
		}

		static readonly MethodInfo RaiseIdle = typeof(Application).GetMethod("RaiseIdle", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

		/// <summary>Text of the control that a page keeps in a private field.</summary>
		public static string Text(Control page, string field)
		{
			return ((Control) Field(page, field)).Text;
		}

		public static object Field(object target, string name)
		{
			for (Type type = target.GetType(); ; type = type.BaseType) {
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null) return field.GetValue(target);
			}
		}
	}

	/// <summary>A main window holding pages, shown for a test; disposing it also forgets it as owner of dialogs.</summary>
	class Window : IDisposable
	{
		public readonly MainFormBase Form = new MainFormBase();
		readonly PageBase[] _Pages;

		public Window(params PageBase[] pages)
		{
			Ui.RunOnThisThread();
			_Pages = pages;
			foreach (PageBase page in pages) Form.AddPage(page);
			Form.Show();
			Ui.Pump(100);
		}

		public void Dispose()
		{
			// Pages stay subscribed to Application.Idle; hidden, they no longer act on it.
			foreach (PageBase page in _Pages) page.Visible = false;
			Form.Dispose();
			Norletec.Program.MainForm = null;
		}
	}
}
