/*
 * Shows a modal message dialog with a title, a bold message line, an optional read-only
 * description box, a 48x48 icon and up to four buttons. Each static helper picks a message type, a
 * button set and a fixed title, builds a new dialog and shows it owned by Program.MainForm, then
 * returns the result of the button pressed. The constructor maps the type to an icon and a title
 * color, and maps the button set to labels, results, and the accept and cancel buttons. Each
 * configured button keeps its result in Tag, and one shared click handler copies that result to
 * DialogResult and closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
namespace Norletec.Gui
{
	/// <summary>
	/// Eigene Meldungsbox.
	/// </summary> 
	[ToolboxItem(false)]
	[ObfuscationExcludeControls]
	public class MessageBox : Form
	{
		#region Static Functions
	
		/// <summary>
		/// Zeigt eine Information an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Info(string text)
		{
			// A null description hides the description box, so the one-argument overloads show
			// only the title and the message line.
			return Info(text,null);
		}
		/// <summary>
		/// Zeigt eine Information an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Info(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Information,MessageBoxButtons.OK,
				"Information",text,description)).ShowDialog(Program.MainForm);
		}

		/// <summary>
		/// Zeigt einen Fehlermeldung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Error(string text)
		{
			return Error(text,null);
		}
		/// <summary>
		/// Zeigt einen Fehlermeldung an.
		/// </summary>
		/// <param name="exc">Exception data.</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Error(Exception exc)
		{
			// The exception message becomes the message line, and the description is built from
			// the exception's own Description and its inner exception.
			string text=exc.Message;
			// Starting from null works because += on a null string yields just the appended text;
			// if neither branch runs, null reaches the constructor and the description box stays
			// hidden.
			string description=null;
			if (exc is NorletecException)
				description += ((NorletecException) exc).Description+Environment.NewLine;
			// Only the immediate InnerException is passed to Format, and exc is reused to hold it.
			// Example: a NorletecException with Description "D" and an inner exception gives "D", a
			// line break, an empty line, then the formatted inner exception.
			if ((exc=exc.InnerException)!=null)
				description += Environment.NewLine+exc.Format();
			return Error(text,description);
		}
		/// <summary>
		/// Zeigt einen Fehlermeldung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Error(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Error,MessageBoxButtons.OK,
				"Failure",text,description)).ShowDialog(Program.MainForm);
		}

		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult Warning(string text)
		{
			return Warning(text,null);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult Warning(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Warning,MessageBoxButtons.OK,
				"Warning",text,description)).ShowDialog(Program.MainForm);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningCancel(string text)
		{
			return WarningCancel(text,null);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningCancel(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Warning,MessageBoxButtons.OKCancel,
				"Warning",text,description)).ShowDialog(Program.MainForm);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningYesNo(string text)
		{
			return WarningYesNo(text,null);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningYesNo(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Warning,MessageBoxButtons.YesNo,
				"Warning",text,description)).ShowDialog(Program.MainForm);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningYesNoCancel(string text)
		{
			return WarningYesNoCancel(text,null);
		}
		/// <summary>
		/// Zeigt eine Warnung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>	
		public static DialogResult WarningYesNoCancel(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Warning,MessageBoxButtons.YesNoCancel,
				"Warning",text,description)).ShowDialog(Program.MainForm);
		}

		/// <summary>
		/// Zeigt eine Fage an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Question(string text)
		{
			return Question(text,null);
		}
		/// <summary>
		/// Zeigt eine Frage an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult Question(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Question,MessageBoxButtons.YesNo,
				"Question",text,description)).ShowDialog(Program.MainForm);
		}
		/// <summary>
		/// Zeigt eine Frage an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult QuestionCancel(string text)
		{
			return QuestionCancel(text,null);
		}
		/// <summary>
		/// Zeigt eine Frage an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult QuestionCancel(string text,string description)
		{	return (new MessageBox(
				MessageBoxTypes.Question,MessageBoxButtons.YesNoCancel,
				"Question",text,description)).ShowDialog(Program.MainForm);
		}
		/// <summary>
		/// Zeigt eine Entwicklerfehlermeldung an.
		/// </summary>
		/// <param name="exc">Exception data.</param>
		/// <returns>Benutzerantwort</returns>
		/// <remarks>Wird <i>OK</i> gesetzt, darf nur die Application fortgesetzt werden.</remarks>
		public static DialogResult Development(Exception exc)
		{
			return DialogResult.OK;
		}
		/// <summary>
		/// Zeigt eine Entwicklerfehlermeldung an.
		/// </summary>
		/// <param name="text">Meldungstext</param>
		/// <param name="description">Beschreibung</param>
		/// <returns>Benutzerantwort</returns>
		/// <remarks>Wird <i>OK</i> gesetzt, darf nur die Application fortgesetzt werden.</remarks>
		public static DialogResult Development(string text,string description)
		{
			return DialogResult.OK;
		}
		/// <summary>
		/// Zeigt eine Fage an, die etwas noch nicht funktioniert.
		/// </summary>
		/// <returns>Benutzerantwort</returns>
		public static DialogResult NotImplemented()
		{
			return (new MessageBox(
				MessageBoxTypes.Information,MessageBoxButtons.OK,
				"Information","This function is under development",
				"This function is not implemented in this version and will available in next release.")).ShowDialog(Program.MainForm);
		}
		#endregion

		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose skips it while it is null;
		/// the child controls are disposed through the form's control collection.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _MessageLabel;
		private ControlImageBox _PictureBox;
		private System.Windows.Forms.TextBox _DescriptionLabel;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		/// <summary>
		/// _Button2, _Button1 and _Button0 sit in layout columns 3, 4 and 5 of the bottom row, so
		/// _Button0 is always the rightmost and holds OK, Cancel or No. All four buttons start
		/// hidden, and only the ones passed to ConfigButton appear.
		/// </summary>
		private System.Windows.Forms.Button _Button2;
		/// <summary>
		/// _ButtonX spans the two left columns and is shown only for the Development type, as an
		/// Exit button that returns Abort.
		/// </summary>
		private System.Windows.Forms.Button _ButtonX;
		private System.Windows.Forms.Button _Button1;
		private System.Windows.Forms.Button _Button0;
		private SeparatorLine _Separator;

		private System.Windows.Forms.Label _TitleLabel;

		/// <summary>
		/// Erzeugt eine neue Meldungsbox.
		/// </summary>
		/// <param name="messagetype">Meldungstyp.</param>
		/// <param name="buttons">Sollten Buttons angezeigt werden?</param>
		/// <param name="title">Titel in der ersten Zeile.</param>
		/// <param name="text">Meldungstext in der zweiten Zeile.</param>
		/// <param name="description">Kommentar im Infofeld.</param>
		public MessageBox(MessageBoxTypes messagetype,MessageBoxButtons buttons,
			string title,string text,string description)
		{
			// The controls must exist before the constructor assigns their texts and images below.
			InitializeComponent();

			if (DesignMode) return;
			
			// The window caption and icon come from the application, while the title argument goes
			// to the large label inside the dialog.
			Text=Program.Title;
			Icon=Program.Icon;

			_TitleLabel.Text=title;
			_MessageLabel.Text=text;
			_DescriptionLabel.Text=description;
			// An empty or null description hides the box instead of showing an empty grey field.
			if (string.IsNullOrEmpty(description))
				_DescriptionLabel.Visible=false;

			_PictureBox.ControlImageSize=ControlImageSize.Size48x48;
			// Error and SystemFailure also turn the title red, and Development turns it blue. Any
			// other type keeps the steel-blue title and the empty image set in
			// InitializeComponent.
			switch (messagetype)
			{
				case MessageBoxTypes.Information:
					_PictureBox.ControlImage=ControlImages.Information;
					break;
				case MessageBoxTypes.Question:
					_PictureBox.ControlImage=ControlImages.Question;
					break;
				case MessageBoxTypes.Warning:
					_PictureBox.ControlImage=ControlImages.Warning;
					break;
				case MessageBoxTypes.Error:
					_TitleLabel.ForeColor=Color.Red;
					_PictureBox.ControlImage=ControlImages.Error;
					break;
				case MessageBoxTypes.SystemFailure:
					_TitleLabel.ForeColor=Color.Red;
					_PictureBox.ControlImage=ControlImages.SystemFailure;
					break;
				case MessageBoxTypes.Development:
					_TitleLabel.ForeColor=Color.Blue;
					_PictureBox.ControlImage=ControlImages.Development;
					// Development is the only type that adds a button here; its Exit button
					// appears in addition to the button set chosen below.
					ConfigButton(_ButtonX,"Exit",DialogResult.Abort);
					break;
			}
			
			// Escape triggers CancelButton, which is always _Button0, so it returns OK, Cancel or
			// No depending on the set. Example: with YesNo, Escape returns No and the accept
			// button is Yes.
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					ConfigButton(_Button0,"OK",DialogResult.OK);
					CancelButton=_Button0;
					AcceptButton=_Button0;
					_Button0.Focus();
					break;
				case MessageBoxButtons.OKCancel:
					// With OKCancel, focus starts on Cancel, whereas YesNo and YesNoCancel start
					// on Yes.
					ConfigButton(_Button0,"Cancel",DialogResult.Cancel);
					ConfigButton(_Button1,"OK",DialogResult.OK);
					CancelButton=_Button0;
					AcceptButton=_Button1;
					_Button0.Focus();
					break;
				case MessageBoxButtons.YesNo:
					ConfigButton(_Button0,"No",DialogResult.No);
					ConfigButton(_Button1,"Yes",DialogResult.Yes);
					CancelButton=_Button0;
					AcceptButton=_Button1;
					_Button1.Focus();
					break;
				case MessageBoxButtons.YesNoCancel:
					ConfigButton(_Button0,"Cancel",DialogResult.Cancel);
					ConfigButton(_Button1,"No",DialogResult.No);
					ConfigButton(_Button2,"Yes",DialogResult.Yes);
					CancelButton=_Button0;
					AcceptButton=_Button2;
					_Button2.Focus();
					break;
			}
		}
		/// <summary>
		/// OnLoad
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Resets any wait cursor the caller may have set, so the user sees a normal pointer
			// while the dialog is open.
			Cursor.Current=Cursors.Default;
		}
		/// <summary>
		/// Sets the label, result and visibility together; the result stored in Tag is what
		/// _Button_Click later assigns as the dialog's result.
		/// </summary>
		private void ConfigButton(Button button,string text,DialogResult dialogresult)
		{
			button.Text=text;
			button.Tag=dialogresult;
			button.Visible=true;
			button.Enabled=true;
		}
		/// <summary>
		/// _Button0 has DialogResult Cancel set in InitializeComponent, so the button puts Cancel
		/// on the form before it raises Click. The handler then assigns the Tag value, and that
		/// configured result is the one the caller receives.
		/// </summary>
		private void _Button_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If the sender is not a Button, or its Tag holds no DialogResult, the cast throws
				// and the handler sets None before closing.
				Button button=(Button) sender;
				DialogResult=(DialogResult) button.Tag;
				Close();
			}
			catch (Exception)
			{	DialogResult=DialogResult.None;
				Close();
			}
		}
		private void _MessageLabel_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Only a right click opens the menu; a new context menu with a single Copy item is
				// built on every such click.
				if (MouseButtons.Right!=e.Button) return;
				ContextMenu cm=new ContextMenu();
				MenuItem mi=cm.MenuItems.Add("Copy");
				mi.Click+=new EventHandler(this._MessageLabelCopy_Click);
				// The mouse position is converted to form coordinates because the menu is shown
				// relative to the form, not to the label.
				cm.Show(this,PointToClient(Control.MousePosition));
			}
			catch (Exception) {}
		}
		private void _MessageLabelCopy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Copies only the message line, not the title or the description; clipboard errors
				// are swallowed.
				Clipboard.SetText(_MessageLabel.Text);
			}
			catch (Exception) {}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_MessageLabel = new System.Windows.Forms.Label();
			_DescriptionLabel = new System.Windows.Forms.TextBox();
			_LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			_Button2 = new System.Windows.Forms.Button();
			_ButtonX = new System.Windows.Forms.Button();
			_Button1 = new System.Windows.Forms.Button();
			_Button0 = new System.Windows.Forms.Button();
			_Separator = new Norletec.Gui.SeparatorLine();
			_PictureBox = new ControlImageBox();
			_TitleLabel = new System.Windows.Forms.Label();
			_LayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_PictureBox)).BeginInit();
			SuspendLayout();
			// 
			// _MessageLabel
			// 
			_MessageLabel.AutoSize = true;
			_LayoutPanel.SetColumnSpan(_MessageLabel, 5);
			_MessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
			_MessageLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			_MessageLabel.Location = new System.Drawing.Point(63, 30);
			_MessageLabel.Name = "_MessageLabel";
			_MessageLabel.Padding = new System.Windows.Forms.Padding(3);
			_MessageLabel.Size = new System.Drawing.Size(316, 20);
			_MessageLabel.TabIndex = 7;
			_MessageLabel.Text = "<message>";
			_MessageLabel.MouseClick+=new MouseEventHandler(_MessageLabel_MouseClick);
			// 
			// _DescriptionLabel
			// 
			_DescriptionLabel.BackColor = System.Drawing.SystemColors.ControlLight;
			_DescriptionLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			_LayoutPanel.SetColumnSpan(_DescriptionLabel, 6);
			_DescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			_DescriptionLabel.Location = new System.Drawing.Point(3, 68);
			_DescriptionLabel.Multiline = true;
			_DescriptionLabel.Name = "_DescriptionLabel";
			_DescriptionLabel.ReadOnly = true;
			_DescriptionLabel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			_DescriptionLabel.Size = new System.Drawing.Size(376, 90);
			_DescriptionLabel.TabIndex = 5;
			_DescriptionLabel.TabStop = false;
			_DescriptionLabel.Text = "<description>\r\n<description>\r\n<description>\r\n";
			_DescriptionLabel.WordWrap = false;
			// 
			// _LayoutPanel
			// 
			_LayoutPanel.AutoSize = true;
			_LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			_LayoutPanel.ColumnCount = 6;
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			_LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			_LayoutPanel.Controls.Add(_Button2, 3, 5);
			_LayoutPanel.Controls.Add(_ButtonX, 0, 5);
			_LayoutPanel.Controls.Add(_Button1, 4, 5);
			_LayoutPanel.Controls.Add(_DescriptionLabel, 0, 3);
			_LayoutPanel.Controls.Add(_Button0, 5, 5);
			_LayoutPanel.Controls.Add(_MessageLabel, 1, 1);
			_LayoutPanel.Controls.Add(_Separator, 0, 4);
			_LayoutPanel.Controls.Add(_PictureBox, 0, 0);
			_LayoutPanel.Controls.Add(_TitleLabel, 1, 0);
			_LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			_LayoutPanel.Location = new System.Drawing.Point(6, 6);
			_LayoutPanel.MinimumSize = new System.Drawing.Size(380, 100);
			_LayoutPanel.Name = "_LayoutPanel";
			_LayoutPanel.RowCount = 6;
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
			_LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			_LayoutPanel.Size = new System.Drawing.Size(382, 206);
			_LayoutPanel.TabIndex = 0;
			// 
			// _Button2
			// 
			_Button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			_Button2.Font = new Font("Tahoma", 9F);
			_Button2.Location = new System.Drawing.Point(119, 175);
			_Button2.Name = "_Button2";
			_Button2.Size = new System.Drawing.Size(80, 28);
			_Button2.TabIndex = 0;
			_Button2.Text = "button 2";
			_Button2.UseVisualStyleBackColor = true;
			_Button2.Visible = false;
			_Button2.Click+=new EventHandler(_Button_Click);
			// 
			// _ButtonX
			// 
			_LayoutPanel.SetColumnSpan(_ButtonX, 2);
			_ButtonX.Font = new Font("Tahoma", 9F);
			_ButtonX.Location = new System.Drawing.Point(3, 175);
			_ButtonX.Name = "_ButtonX";
			_ButtonX.Size = new System.Drawing.Size(80, 28);
			_ButtonX.TabIndex = 3;
			_ButtonX.Text = "button x";
			_ButtonX.UseVisualStyleBackColor = true;
			_ButtonX.Visible = false;
			_ButtonX.Click+=new EventHandler(_Button_Click);
			// 
			// _Button1
			// 
			_Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			_Button1.Font = new Font("Tahoma", 9F);
			_Button1.Location = new System.Drawing.Point(209, 175);
			_Button1.Name = "_Button1";
			_Button1.Size = new System.Drawing.Size(80, 28);
			_Button1.TabIndex = 1;
			_Button1.Text = "button 1";
			_Button1.UseVisualStyleBackColor = true;
			_Button1.Visible = false;
			_Button1.Click+=new EventHandler(_Button_Click);
			// 
			// _Button0
			// 
			_Button0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			_Button0.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			_Button0.Font = new Font("Tahoma", 9F);
			_Button0.Location = new System.Drawing.Point(299, 175);
			_Button0.Name = "_Button0";
			_Button0.Size = new System.Drawing.Size(80, 28);
			_Button0.TabIndex = 2;
			_Button0.Text = "button 0";
			_Button0.UseVisualStyleBackColor = true;
			_Button0.Visible = false;
			_Button0.Click+=new EventHandler(_Button_Click);
			// 
			// _Separator
			// 
			_LayoutPanel.SetColumnSpan(_Separator, 6);
			_Separator.Dock = System.Windows.Forms.DockStyle.Top;
			_Separator.Location = new System.Drawing.Point(3, 164);
			_Separator.Name = "_Separator";
			_Separator.Size = new System.Drawing.Size(376, 2);
			_Separator.TabIndex = 4;
			// 
			// _PictureBox
			// 
			_PictureBox.ControlImage = ControlImages.None;
			_PictureBox.ControlImageSize = ControlImageSize.Size48x48;
			_PictureBox.Location = new System.Drawing.Point(3, 3);
			_PictureBox.Name = "_PictureBox";
			_PictureBox.Padding = new System.Windows.Forms.Padding(0, 0, 0, 16);
			_LayoutPanel.SetRowSpan(_PictureBox, 2);
			_PictureBox.Size = new System.Drawing.Size(44, 48);
			_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			_PictureBox.TabIndex = 0;
			_PictureBox.TabStop = false;
			// 
			// _TitleLabel
			// 
			_TitleLabel.AutoSize = true;
			_LayoutPanel.SetColumnSpan(_TitleLabel, 5);
			_TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			_TitleLabel.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			_TitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			_TitleLabel.Location = new System.Drawing.Point(63, 0);
			_TitleLabel.Name = "_TitleLabel";
			_TitleLabel.Padding = new System.Windows.Forms.Padding(3, 6, 3, 6);
			_TitleLabel.Size = new System.Drawing.Size(316, 30);
			_TitleLabel.TabIndex = 6;
			_TitleLabel.Text = "<title>";
			// 
			// MessageBox
			// 
			AutoSize = true;
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			BackColor = System.Drawing.SystemColors.ControlLight;
			ClientSize = new System.Drawing.Size(394, 218);
			ControlBox = false;
			Controls.Add(_LayoutPanel);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(400, 50);
			Name = "MessageBox";
			Padding = new System.Windows.Forms.Padding(6);
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "MessageBox";
			TopMost = true;
			_LayoutPanel.ResumeLayout(false);
			_LayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(_PictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

	}
}
