/*
 * Shows rich text read-only in a window filled by the text box. Callers set RtfText before showing
 * the dialog, and reading the property returns the box's current RTF.
 */
using System.Windows.Forms;
namespace Norletec.Gui
{
	/// <summary>
	/// Zusammenfassung für RtfTextDialog.
	/// </summary>
	public class RtfTextDialog : Form
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Der Rich-Text, welcher angezeigt wird.
		/// </summary>
		private System.Windows.Forms.RichTextBox _RichTextBox;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public RtfTextDialog()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Gibt die Rtf-Datei oder setzt sie.
		/// </summary>
		public string RtfText
		{	get { return _RichTextBox.Rtf; }
			// Text that is not valid RTF makes the RichTextBox throw an ArgumentException, which
			// is not caught here.
			set { _RichTextBox.Rtf=value; }
		}
		/// <summary>
		/// Alle verwendeten Ressourcen bereinigen.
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
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			_RichTextBox=new RichTextBox();
			SuspendLayout();
			//
			// _RichTextBox
			//
			_RichTextBox.BorderStyle=BorderStyle.None;
			_RichTextBox.Dock=DockStyle.Fill;
			_RichTextBox.Location=new System.Drawing.Point(0, 0);
			_RichTextBox.Name="_RichTextBox";
			_RichTextBox.ReadOnly=true;
			_RichTextBox.ScrollBars=RichTextBoxScrollBars.ForcedBoth;
			_RichTextBox.ShowSelectionMargin=true;
			_RichTextBox.Size=new System.Drawing.Size(492, 366);
			_RichTextBox.TabIndex=0;
			_RichTextBox.Text="";
			//
			// RtfTextDialog
			//
			AutoScaleMode=AutoScaleMode.None;
			ClientSize=new System.Drawing.Size(492, 366);
			Controls.Add(_RichTextBox);
			Name="RtfTextDialog";
			StartPosition=FormStartPosition.CenterParent;
			Text="RtfTextDialog";
			ResumeLayout(false);
		}
		#endregion
	}
}
