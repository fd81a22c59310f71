// Helpers for driving the windows of the program from a test: find controls, click them, and act on
// a modal dialog once it shows.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ppid.Tests
{
	static class Ui
	{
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

		public static T Find<T>(Control root, string text) where T : Control
		{
			return Find<T>(root, c => c.Text != null && c.Text.Contains(text));
		}

		/// <summary>Raises Click as a mouse click does (link labels have no PerformClick).</summary>
		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Runs act on the first open form of type T once it shows, while the caller blocks in a modal loop.</summary>
		public static void OnForm<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) => {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				timer.Stop();
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (DateTime.Now < end);
		}

		public static object Field(object target, string name)
		{
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(target);
		}
	}
}
