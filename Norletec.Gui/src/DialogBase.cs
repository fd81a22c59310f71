/*
 * Base of modal dialogs that work like a page: a bold headline at the top, the content of the
 * subclass in between, and a button row at the bottom with Button0 (OK, right) and Button1 (Cancel).
 * OnEnterPage runs when the dialog is shown, OnIdle on every idle pass while it is open, and
 * OnLeavePage when it closes. A click on a button goes to OnDialogButton first; a click left
 * unhandled closes the dialog with that button's result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	public class DialogBase : Form
	{
		private readonly Label _HeadLineLabel;
		private readonly Panel _ButtonPanel;
		private readonly EventHandler _IdleHandler;

		public DialogBase()
		{
			Text = Program.Title;
			Icon = Program.Icon;
			Font = new Font("Tahoma", 8.25F);
			Padding = new Padding(6);
			ClientSize = new Size(392, 266);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;

			_HeadLineLabel = new Label();
			_HeadLineLabel.Dock = DockStyle.Top;
			_HeadLineLabel.Height = 36;
			_HeadLineLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			_HeadLineLabel.ForeColor = Color.SteelBlue;
			_HeadLineLabel.TextAlign = ContentAlignment.MiddleLeft;

			Button0 = new Button { Text = "OK", Size = new Size(100, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			Button1 = new Button { Text = "Cancel", Size = new Size(100, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
			_ButtonPanel = new Panel { Dock = DockStyle.Bottom, Height = 42 };
			Button0.Location = new Point(_ButtonPanel.Width - 103, 10);
			Button1.Location = new Point(_ButtonPanel.Width - 209, 10);
			_ButtonPanel.Controls.Add(Button0);
			_ButtonPanel.Controls.Add(Button1);
			Button0.Click += _Button_Click;
			Button1.Click += _Button_Click;
			AcceptButton = Button0;

			Controls.Add(_HeadLineLabel);
			Controls.Add(_ButtonPanel);

			_IdleHandler = (sender, e) => OnIdle();
		}

		public string HeadLine
		{
			get { return _HeadLineLabel.Text; }
			set { _HeadLineLabel.Text = value; }
		}

		/// <summary>
		/// OK, the rightmost button.
		/// </summary>
		protected Button Button0 { get; private set; }

		/// <summary>
		/// Cancel, left of OK.
		/// </summary>
		protected Button Button1 { get; private set; }

		protected void CloseDialog(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		protected virtual void OnEnterPage() {}

		protected virtual void OnLeavePage() {}

		protected virtual void OnIdle() {}

		protected virtual void OnDialogButton(Button button, ref bool handled) {}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Application.Idle += _IdleHandler;
			OnEnterPage();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Application.Idle -= _IdleHandler;
			OnLeavePage();
			base.OnFormClosed(e);
		}

		private void _Button_Click(object sender, EventArgs e)
		{
			Button button = (Button) sender;
			bool handled = false;
			OnDialogButton(button, ref handled);
			if (!handled)
				CloseDialog(button == Button0 ? DialogResult.OK : DialogResult.Cancel);
		}
	}
}
