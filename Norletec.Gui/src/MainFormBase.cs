/*
 * Provides a base main window that shows one page at a time in a page frame, chosen from a side
 * bar, with a header for the page title and image and a footer for status text. Subclasses add
 * pages with AddPage, and the first page added becomes the default that OnLoad opens. OpenPage
 * swaps pages only after the current page agrees to leave and the new one agrees to enter. The
 * open page reports footer text, errors and a working indicator through its PageStatusChanged
 * event, which the form listens to only while that page is shown. Side bar options for an about
 * box and a homepage link are added on load and handled by their tag in OnSidebarOptionClick.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Norletec.Gui {
	/// <summary>
	/// A mainform for many common purposes.
	/// </summary>
	public partial class MainFormBase : Form {

		/// <summary>
		/// The firstpage that was added, and then activated (OnLoad)
		/// </summary>
		private PageBase _DefaultPage;

		private EventHandler _IdleHandler;

		#region - Appearance -

		/// <summary>
		/// Gets or sets whether or not to show the sidebar, showing items and options.
		/// </summary>
		public bool ShowSideBar {
			get {
				return _SideBar.Visible;
			}
			// The separator is hidden along with the side bar so that no stray line is left at the
			// right edge.
			set {
				this._SideBar.Visible = value;
				this._SideBarSeparator.Visible = value;
			}
		}

		/// <summary>
		/// Gets or sets whether or not to show the title text, description and image right above the page.
		/// </summary>
		public bool ShowPageHeader {
			get {
				return _HeaderPanel.Visible;
			}
			// The header and its one-pixel separator are always shown or hidden together.
			set {
				this._HeaderPanel.Visible = value;
				this._HeaderSeparator.Visible = value;
			}
		}

		/// <summary>
		/// Not shown in the designer and not serialized, because pages toggle it at run time
		/// through the "workingindicator" status category.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowWorkingIndicator {
			get {
				return this._HeaderWorkingIndicator.Visible;
			}
			set {
				this._HeaderWorkingIndicator.Visible = value;
			}
		}

		#endregion



		#region - Text -

		/// <summary>
		/// Default text to return to when no transient text is set
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string StatusText { set { _FooterPanel.StatusText = value; } }

		/// <summary>
		/// Error text shown in the footer
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string StatusError { set { _FooterPanel.StatusError = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string CompanyUrl { get; set; }


		#endregion


		public MainFormBase()
			: base() {

			InitializeComponent();
			Program.MainForm = this;
			// Every idle pass of the message loop calls OnIdle until the form is disposed, so
			// subclasses can refresh their state by overriding it.
			_IdleHandler = (sender, e) => { OnIdle(); };
			Application.Idle += _IdleHandler;

			if (DesignMode)
				return;

			// setup program info
			this.Text = Program.Title;
			this.Icon = Program.Icon;
			string fversion = Program.ProductVersion.Format();
			// Example: a title of "App" and a formatted version of "1.2" give the caption "App
			// (1.2)".
			this.Text = Text + " (" + fversion + ")";


		}
		protected virtual void OnIdle() {
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			this.AddSideBarOption("Program information", "programinformation");
			this.AddSideBarOption("Portable PID homepage", "companyhomepage");

			// A null page means the default page, so pages must be added before this point, for
			// example in a subclass constructor; if none were added, nothing opens.
			this.OpenPage(null);
		}

		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);

			// ask active page for permission
			if (ActivePage == null)
				return;

			// Closing is cancelled if the open page refuses to be left.
			e.Cancel = !ActivePage.InvokeCanLeavePage();
		}

		protected override void OnClosed(EventArgs e) {
			base.OnClosed(e);

			if (ActivePage == null)
				return;

			// The page is told it is left only here, after closing can no longer be cancelled.
			ActivePage.InvokeLeavePage();
		}

		#region - Pages -

		/// <summary>
		/// Add page.<br/>
		/// Page will be set visibility = false and will not be shown. On <see cref="OpenPage"/> visible will be set to true.<br/>
		/// So to dynamical load pages comment out this call and load in <see cref="OnSidebarItemClick"/>
		/// </summary>
		public void AddPage(PageBase page) {
			// set defaultpage - the first page that is added
			if (_DefaultPage == null)
				_DefaultPage = page;


			page.Visible = false;
			// The page itself is the item's tag, which OnSidebarItemClick uses to open it.
			this._SideBar.AddItem(page.PageTitle, page.PageDescription, page.PageImage, page);
		}

		/// <summary>
		/// Gets currently activated page
		/// </summary>
		public PageBase ActivePage {
			get {
				if (_PageFrame.Controls.Count == 0)
					return null;

				// Relies on the frame holding at most one page: RemovePage empties the frame
				// before InsertPage adds the next page.
				return (PageBase)_PageFrame.Controls[0];
			}
		}

		/// <summary>
		/// Open the Page.
		/// </summary>
		/// <param name="page"></param>
		public void OpenPage(PageBase page) {
			try {

				// load default page
				if (page == null)
					page = this._DefaultPage;
				// Tests the default page rather than the argument, because if no page was ever
				// added there is nothing to open.
				if (_DefaultPage == null)
					return;

				// already opened
				if (ActivePage == page)
					return;

				// ask old page for permission
				PageBase apage = this.ActivePage;
				// The old page is asked first and then the new one; if either refuses, the old
				// page stays open and nothing changes.
				if (apage != null && !apage.InvokeCanLeavePage())
					return;

				// ask new page for permission
				if (!page.InvokeCanEnterPage())
					return;

				// remove old page
				RemovePage(apage);

				// insert new page
				InsertPage(page);
			}
			catch (Exception ex) {
				MessageBox.Development(ex);
			}
		}

		/// <summary>
		/// Insert new page
		/// </summary>
		private void InsertPage(PageBase page) {
			this._PageFrame.Controls.Add(page);
			// Keeps the side bar selection in step when a page is opened from code instead of by a
			// click.
			this._SideBar.SelectSideBarItem(page);

			// display as title
			this._HeaderTitleLabel.Text = page.PageTitle;
			this._HeaderPictureBox.Image = page.PageImage;

			// fill in
			page.Dock = DockStyle.Fill;

			// listen to status change
			page.PageStatusChanged += this.PageStatusChanged;
			// reset status
			this.PageStatusChanged(page, "reset", null);

			// The page is told it is entered only after it is subscribed and the footer has been
			// reset, so any status it reports while entering is kept.
			page.InvokeEnterPage();
			page.Show();
			page.Visible = true;
			page.Focus();
		}

		/// <summary>
		/// Unsubscribing comes last, so status the old page raises while leaving still reaches the
		/// footer; the next InsertPage resets it anyway.
		/// </summary>
		private void RemovePage(PageBase page) {
			if (page == null)
				return;

			// hide
			page.Hide();
			page.Visible = false;
			page.InvokeLeavePage();

			// remove
			while (_PageFrame.Controls.Count != 0)
				_PageFrame.Controls.RemoveAt(0);

			// stop listening to status change
			page.PageStatusChanged -= this.PageStatusChanged;
		}

		/// <summary>
		/// Received from a Page. This is how a page sets controls.
		/// </summary>
		private void PageStatusChanged(PageBase page, string category, string text) {

			try {

				// Categories are matched exactly, case included, so pages must use these four
				// names.
				switch (category) {
					case "text":
						this.StatusText = text;
						break;

					case "error":
						this.StatusError = text;
						break;

					// Only the exact text "true" shows the indicator; any other text, null
					// included, hides it.
					case "workingindicator":
						this.ShowWorkingIndicator = (text == "true");
						break;

					case "reset":
						this.StatusText = String.Empty;
						this.StatusError = String.Empty;

						this.ShowWorkingIndicator = false;
						break;

					// An unknown category is thrown as an exception and reported through the catch
					// below, which leaves the footer unchanged.
					default:
						string msg = "Unhandled page status category" +
							"\r\n\r\nCategory : " + category +
							"\r\nPage : " + page.Name;
						throw new NorletecException(msg);
				}
			}
			catch (Exception ex) {
				MessageBox.Development(ex);
			}
			finally {
				// Pumps pending window messages so that the footer change is painted even while
				// the page keeps the UI thread busy.
				Application.DoEvents();
			}
		}

		#endregion

		#region - SideBar -

		/// <param name="image">May be null</param>
		/// <param name="tag">May be null. Passed as e. in clickevent to be used, if an item is clicked. User must handle themself - <see cref="MainFormBase.OpenPage"/>.</param>
		public void AddSideBarItem(string title, string descr, Image image, object tag) {
			this._SideBar.AddItem(title, descr, image, tag);
		}

		/// <param name="text">Same every call</param>
		/// <param name="tag">Same every call</param>
		public void AddSideBarOption(string text, string tag) {
			this._SideBar.AddOption(text, tag);
		}

		private void _SideBar_ItemClick(object sender, SideBar.ItemClickEventArgs e) {
			OnSidebarItemClick(e);
		}

		private void _SideBar_OptionClick(object sender, SideBar.OptionClickEventArgs e) {
			OnSidebarOptionClick(e);
		}

		/// <summary>
		/// Items whose tag is a PageBase open that page and are marked as handled and selected; all
		/// other tags are left for overrides to handle.
		/// </summary>
		protected virtual void OnSidebarItemClick(SideBar.ItemClickEventArgs e) {

			// <page>
			if (e.Handled) ;
			else if (e.Tag == null) ;
			else if (e.Tag is PageBase) {
				this.OpenPage((PageBase)e.Tag);
				e.SelectItem = (ActivePage == e.Tag);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Options are matched by their string tag; the two options added in OnLoad land in the
		/// "programinformation" and "companyhomepage" cases.
		/// </summary>
		protected virtual void OnSidebarOptionClick(SideBar.OptionClickEventArgs e) {
			try {
				if (e.Handled) ;
				else if (e.Tag == null) ;
				else if (!(e.Tag is string)) ;
				else switch ((string)e.Tag) {
						case "programsettings":
							break;

						case "opendatafolder":
							// Process.Start with a folder path opens that folder in the shell's
							// default viewer.
							System.Diagnostics.Process.Start(Program.UserFolder);
							e.Handled = true;
							break;

						case "programinformation":
							using (AboutBox aboutBox = new AboutBox()) aboutBox.ShowDialog();
							break;

						case "companyhomepage":
							// Starting a URL opens it in the default browser; a failure here is
							// caught and reported below.
							System.Diagnostics.Process.Start(Program.DistributorUrl);
							e.Handled = true;
							break;
					}
			}
			catch (Exception ex) {
				MessageBox.Development(ex);
			}
		}
		#endregion




	}
}
