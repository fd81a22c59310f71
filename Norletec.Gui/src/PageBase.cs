/*
 * Base control for application pages, with virtual hooks for entering, leaving, settings, idle
 * work and help that subclasses override. The internal Invoke methods wrap these hooks and swallow
 * their exceptions, except for help. Entering reads the page's settings from Program.Config before
 * the hooks run, and leaving writes them back afterwards, in a section named by the page's full
 * type name. Every page runs OnIdle on each application idle while visible, and it reports status
 * through PageStatusChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
namespace Norletec.Gui
{
	[ObfuscationExcludeControls]
	[ToolboxItem(false)]
	public class PageBase : UserControl
	{
		/// <summary>
		/// Notifies the UI about the status of the page.
		/// </summary>
		/// <param name="page">The page that changed states.</param>
		/// <param name="category">Type of state change</param>
		/// <param name="text">The text or value of the status-change.</param>
		public delegate void PageStatusChangedHandler(PageBase page,string category,string text);
		/// <summary>
		/// Raised by the three write-only status properties below, with category "text", "error" or
		/// "workingindicator"; with no subscriber, they do nothing.
		/// </summary>
		public event PageStatusChangedHandler PageStatusChanged;
		[System.ComponentModel.Browsable(false)]
		public string StatusText { set { if (PageStatusChanged!=null) PageStatusChanged(this,"text",value); } }
		[System.ComponentModel.Browsable(false)]
		public string StatusError { set { if (PageStatusChanged!=null) PageStatusChanged(this,"error",value); } }
		/// <summary>
		/// The flag is sent as the string "true" or "false", because the handler carries only text.
		/// </summary>
		public bool ShowWorkingIndicator
		{	set { if (PageStatusChanged!=null) PageStatusChanged(this,"workingindicator",value ? "true" : "false"); }
		}

		#region Page Transfer

		/// <summary>
		/// Check if it is possible to enter the page.
		/// </summary>
		/// <returns><i>true</i> if it is permitted, otherwise <i>false</i>.</returns>
		internal bool InvokeCanEnterPage()
		{
			// An override that throws counts as permission, so a failing check never blocks the
			// switch; InvokeCanLeavePage works the same way.
			try
			{	return CanEnterPage();
			}
			catch (Exception) {	return true; }
		}
		/// <summary>
		/// Check if it is possible to enter the page.
		/// </summary>
		/// <returns><i>true</i> if it is permitted, otherwise <i>false</i>.</returns>
		protected virtual bool CanEnterPage() { return true; }

		/// <summary>
		/// Cleared only after OnFirstEnterPage returns normally.
		/// </summary>
		private bool FirstEnter=true;

		/// <summary>
		/// Bereite den Frame vor.
		/// </summary>
		internal void InvokeEnterPage()
		{
			// Settings are read before the hooks so that the hooks can use them. If reading the
			// config or OnFirstEnterPage throws, FirstEnter stays true and the first-entry hook
			// runs again on the next entry; any exception also skips OnEnterPage.
			try
			{	OnConfig(Program.Config,ReadWriteMode.Read,GetType().FullName);
				if (FirstEnter)
				{	OnFirstEnterPage();
					FirstEnter = false;
				}
				OnEnterPage();
			}
			catch (Exception) {}
		}
		/// <summary>
		/// Bereite den Frame vor.
		/// </summary>
		protected virtual void OnFirstEnterPage() {}
		/// <summary>
		/// Bereite den Frame vor.
		/// </summary>
		protected virtual void OnEnterPage() {}

		/// <summary>
		/// Check if it is possible to leave the page.
		/// </summary>
		/// <returns><i>true</i> if it is permitted, otherwise <i>false</i>.</returns>
		internal bool InvokeCanLeavePage()
		{
			try
			{	return CanLeavePage();
			}
			catch (Exception) { return true; }
		}
		/// <summary>
		/// Check if it is possible to leave the page.
		/// </summary>
		/// <returns><i>true</i> if it is permitted, otherwise <i>false</i>.</returns>
		protected virtual bool CanLeavePage() { return true; }
		
		/// <summary>
		/// Bereite den Frame vor.
		/// </summary>
		internal void InvokeLeavePage()
		{
			// The leave hook runs before the settings are written, so values it stores are
			// included; if it throws, nothing is written. The written values reach the file only
			// through SaveFile, as in SaveConfig.
			try
			{	OnLeavePage();
				OnConfig(Program.Config,ReadWriteMode.Write,GetType().FullName);
			}
			catch (Exception) {}
		}
		/// <summary>
		/// Bereite den Frame vor.
		/// </summary>
		protected virtual void OnLeavePage() {}
		#endregion

		#region Page-Configuration

		/// <summary>
		/// Einstellungen von externer Datei laden.
		/// </summary>
		protected void LoadConfig()
		{
			try
			{	OnConfig(Program.Config,ReadWriteMode.Read,GetType().FullName);
			}
			catch (Exception) {}
		}
		/// <summary>
		/// Einstellungen in externe Datei schreiben.
		/// </summary>
		protected void SaveConfig()
		{
			// Unlike leaving the page, this writes the page's section and then saves the whole
			// config file at once.
			try
			{	OnConfig(Program.Config,ReadWriteMode.Write,GetType().FullName);
				Program.Config.SaveFile();
			}
			catch (Exception) {}
		}


		/// <summary>
		/// Lese oder Schreibe Frameeinstellungen .
		/// </summary>
		protected virtual void OnConfig(XmlConfig config,ReadWriteMode mode,string xsection)
		{
		}

		#endregion

		#region Page-Activation
		/// <summary>
		/// Mach alle notwendigen Dinge, die das Control arbeiten laessen.
		/// </summary>
		internal void InvokeIdle()
		{
			// Hidden pages skip their idle work, so only visible pages do work on each idle pass.
			try
			{	if (DesignMode) return;
				if (Visible)
					OnIdle();
			}
			catch (Exception) {}
		}
		/// <summary>
		/// Mach alle notwendigen Dinge, die das Control arbeiten laessen.
		/// </summary>
		protected virtual void OnIdle()
		{
		}
		#endregion


		#region Help
		/// <summary>
		/// Zeige Hilfe.
		/// </summary>
		internal void InvokePageHelp()
		{
			// Unlike the other Invoke methods, this does not catch exceptions from OnPageHelp, so
			// they reach the caller.
			OnPageHelp();
		}
		/// <summary>
		/// Zeige Hilfe.
		/// </summary>
		protected virtual void OnPageHelp()
		{
		}
		#endregion

		public PageBase()
		{
			InitializeComponent();

			if (DesignMode)
				return;
			
			// Idle-Funktionen
			_IdleHandler=new EventHandler((object sender, EventArgs e) => { InvokeIdle(); return; });
			// Subscribes to the static Application.Idle event, so InvokeIdle runs whenever the
			// message queue empties, until the page is disposed.
			Application.Idle+=_IdleHandler;
		}
		private EventHandler _IdleHandler;
			
		protected override void OnResize(System.EventArgs e)
	    {
			base.OnResize (e);
			// Forces an immediate repaint after every resize.
			Refresh();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				Application.Idle-=_IdleHandler;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PageBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PageBase";
			this.Padding = new System.Windows.Forms.Padding(6, 12, 6, 6);
			this.Size = new System.Drawing.Size(640, 500);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Loads a string resource from the Gui-Resource.
		/// </summary>
		/// <param name="resourcename">The name of the string resource.</param>
		/// <returns>Response from the resource.</returns>
		public string LoadString(string resourcename)
		{
			return Resource.LoadString(this,resourcename);
		}
		/// <summary>
		/// Loads a string based on the control-name.
		/// </summary>
		/// <param name="control">The control instance.</param>
		/// <returns>Response from the resource.</returns>
		public string LoadString(Control control)
		{
			// These overloads use the control's Name as the resource key, so renaming a control
			// changes which text it gets.
			return Resource.LoadString(this,control.Name);
		}
		/// <summary>
		/// Loads the text based on the control-name.
		/// </summary>
		/// <param name="label">The label to set the text.</param>
		public void LoadString(Label label)
		{
			label.Text=Resource.LoadString(this,label.Name);
		}
		/// <summary>
		/// Loads the text based on the control-name.
		/// </summary>
		/// <param name="button">The button to set the text.</param>
		public void LoadString(ButtonBase button)
		{
			button.Text=Resource.LoadString(this,button.Name);
		}
		/// <summary>
		/// Loads the text based on the control-name.
		/// </summary>
		/// <param name="box">The group box to set the text.</param>
		public void LoadString(GroupBox box)
		{
			box.Text=Resource.LoadString(this,box.Name);
		}
		/// <summary>
		/// Loads an image from the Gui-Resource.
		/// </summary>
		/// <param name="resourcename">The name of the image resource.</param>
		/// <returns>Response from the resource.</returns>
		public Image LoadImage(string resourcename)
		{
			return Resource.LoadImage(this,resourcename);
		}

		/// <summary>
		/// Gibt den Titel einer Seite.
		/// </summary>
		public string PageTitle
		{ get { return Resource.LoadString(this,"PageTitle"); }
		}
		/// <summary>
		/// Gibt die Beschreibung einer Seite.
		/// </summary>
		public string PageDescription
		{ get { return Resource.LoadString(this,"PageDescription"); }
		}
		/// <summary>
		/// Gibt das Symbol einer Seite.
		/// </summary>
		public System.Drawing.Image PageImage 
		{ get { return Resource.LoadImage(this,"PageImage.png"); }
		}
	}
}
