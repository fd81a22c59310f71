/*
 * Lets the user pick one or more instruments connected over USB. Entering the page runs one
 * search: each active USB connection is identified, those matching SearchFilter (when one is set)
 * are connected to read their DeviceInfo, and the results are listed. OK or a double click copies
 * the listed and selected items into FoundItems, SelectedItems and SelectedItem and closes with
 * OK; these three are set only on that path. SearchFilterEdit decides whether the user may change
 * the filter inside the dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Gui;
using Norletec.Instruments;
using MessageBox = Norletec.Gui.MessageBox;
using Timer = System.Windows.Forms.Timer;

namespace Ppid.Pages {
	/// <summary>
	/// +-----------------------------------------+
	/// | _ListBoxTitleLabel                      |
	/// | _ListBox                                |
	/// | _ListBox                                |
	/// | _ListBox                                |
	/// | _ListBox                                |
	/// | _ListBox                                |
	/// |-----------------------------------------|
	/// | _SearchFilterLink     _SearchExecuteLink|
	/// | _NewSearchFilterDescrLabel  _Value Apply|
	/// |-----------------------------------------|
	/// |                   Ok          Cancel    |
	/// +-----------------------------------------+
	/// </summary>
	public class DeviceSelectDialog : DialogBase {

		/// <summary>
		/// By default there is no filter and no filter editing; a caller may set both before
		/// showing the dialog.
		/// </summary>
		public DeviceSelectDialog()
			: base() {

			this.InitializeComponent();

			this.SearchFilter = null;
            this.SearchFilterEdit = false;
		}


        public List<DeviceInfo> FoundItems { get; private set; }


        public List<DeviceInfo> SelectedItems { get; private set; }


        public DeviceInfo SelectedItem { get; private set; }


        public string SearchFilter { get; set; }


        public bool SearchFilterEdit { get; set; }


        public SelectionMode SelectionMode { 
            get { return _ListBox.SelectionMode; }
            set { _ListBox.SelectionMode = value; }
        }


        /// <summary>
        /// A one-shot 50 ms timer starts the search. It ticks on the UI thread after the page is
        /// shown, so the page appears before the blocking USB scan, and the wait cursor covers the
        /// gap.
        /// </summary>
        protected override void OnEnterPage() {
            base.OnEnterPage();

            _SearchFilterLink.Visible = this.SearchFilterEdit;
            _NewSearchFilterControlsVisible(false);

            Timer runonce = new Timer();
            runonce.Interval = 50;
            runonce.Tick += (sender, e) => {
                runonce.Stop();
                _SearchExecuteLink_LinkClicked(null, null);
                Cursor.Current = Cursors.Default;
            };
            runonce.Start();
            Cursor.Current = Cursors.WaitCursor;            
        }



        protected override void OnLeavePage() {
            base.OnLeavePage();
        }


        /// <summary>
        /// OK is enabled only while an item is selected, checked on each idle pass.
        /// </summary>
        protected override void OnIdle() {
            base.OnIdle();

            // Continue only when an item is selected
            //
            Button0.Enabled = (null != _ListBox.SelectedItem);
        }


        /// <summary>
        /// Serves both double click and OK. With no selection it returns and the dialog stays open.
        /// Otherwise it copies all listed items and the selected ones, with SelectedItem being the
        /// list box's primary selection, and closes with OK. A failure shows the error and closes
        /// with Cancel.
        /// </summary>
        private void _ListBox_DoubleClick(object sender, System.EventArgs e) {
            if (null == _ListBox.SelectedItem) return;
            try {
                // Fill the Found items array
                //
                this.FoundItems = new List<DeviceInfo>();
                foreach (DeviceInfo item in _ListBox.Items) {
                    this.FoundItems.Add(item);
                }

                // Fill the Selected items array
                this.SelectedItems = new List<DeviceInfo>();
                this.SelectedItem = (DeviceInfo)_ListBox.SelectedItem;
                foreach (DeviceInfo item in _ListBox.SelectedItems) {
                    this.SelectedItems.Add(item);
                }

                CloseDialog(DialogResult.OK);
            } catch (System.Exception ex) {
                MessageBox.Error(ex);
                CloseDialog(DialogResult.Cancel);
            }
        }


        /// <summary>
        /// Button0 acts as OK and Button1 as Cancel; handled is set only for these two.
        /// </summary>
        protected override void OnDialogButton(Button button, ref bool handled) {
            try {
                if (Button0 == button) { // OK
                    handled = true;
                    _ListBox_DoubleClick(null, null);
                }
                if (Button1 == button) { // Cancel
                    handled = true;
                    CloseDialog(DialogResult.Cancel);
                }
            } catch (System.Exception ex) {
                MessageBox.Error(ex);
                CloseDialog(DialogResult.Cancel);
            }
        }


        private void _NewSearchFilterControlsVisible(bool visible) {
            _NewSearchFilterDescrLabel.Visible = visible;
            _NewSearchFilterValueTextBox.Visible = visible;
            _NewSearchFilterApplyLink.Visible = visible;
        }


        /// <summary>
        /// Shows the filter row filled with the current filter and gives its text box the focus.
        /// </summary>
        private void _SearchFilterLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                _NewSearchFilterControlsVisible(true);
                _NewSearchFilterValueTextBox.Text = this.SearchFilter;
                _NewSearchFilterValueTextBox.Select();
            } catch (System.Exception ex) {
                MessageBox.Error(ex);
            }
        }


        /// <summary>
        /// Return applies the typed filter and searches again; Escape hides the row and keeps the
        /// old filter.
        /// </summary>
        private void _NewSearchFilterValueTextBox_KeyDown(object sender, KeyEventArgs e) {
            try {
                switch (e.KeyCode) {
                    case Keys.Return:
                        e.Handled = true;
                        _NewSearchFilterApplyLink_LinkClicked(null, null);
                        _NewSearchFilterControlsVisible(false);
                        break;
                    case Keys.Escape:
                        e.Handled = true;
                        _NewSearchFilterControlsVisible(false);
                        break;
                }
            } catch (System.Exception ex) {
                MessageBox.Error(ex);
            }
        }


        /// <summary>
        /// The typed text replaces SearchFilter and a new search starts at once. Empty text turns
        /// filtering off.
        /// </summary>
        private void _NewSearchFilterApplyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                _NewSearchFilterControlsVisible(false);
                this.SearchFilter = _NewSearchFilterValueTextBox.Text;
                _SearchExecuteLink_LinkClicked(null, null);
            } catch (System.Exception ex) {
                MessageBox.Error(ex);
            }
        }


        private void _SearchExecuteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                // An exception stops the scan and is shown; devices found before it stay in the
                // list.
                Cursor.Current = Cursors.WaitCursor;
                _ListBox.Items.Clear();
                _ListBox.Refresh();
                _ListBox.SuspendLayout();


                // Scan the USB available ports
                // and add the instruments list items
                //
                string[] connections = CommUsb.GetActiveConnections();
                foreach (string connection in connections) {
                    string ident = Device.Identify(connection);
                    // A connection is kept when Identify returns an ident and either no filter is
                    // set or the ident equals the filter exactly, case included.
                    if (null != ident && (string.IsNullOrEmpty(this.SearchFilter) || ident == this.SearchFilter)) {
                        // The device is connected only to read its Info and is disposed straight
                        // after, so the list holds DeviceInfo values.
                        using (Device device = Device.CreateAndConnect(connection)) {
                            _ListBox.Items.Add(device.Info);
                        }
                    }
                }

            } catch (System.Exception ex) {
                MessageBox.Error(ex);
            } finally {
                // Runs in every case. The first instrument, if any, is selected, so OK is enabled
                // right away.
                if (0 != _ListBox.Items.Count) _ListBox.SelectedIndex = 0;
                _ListBox.ResumeLayout();
                _ListBox.Refresh();
                _ListBox.Select();
                Cursor.Current = Cursors.Default;
            }
        }


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The layout has four columns and four rows. The list spans all columns in row 1, which
        /// takes the spare height; the filter and search links share row 2, and the filter editing
        /// controls form row 3.
        /// </summary>
        private void InitializeComponent() {
            this._LayoutPanel = new TableLayoutPanel();
            this._ListBox = new DeviceInfoListBox();
            this._ListBoxTitleLabel = new Label();
            this._SearchFilterLink = new LinkLabel();
            this._SearchExecuteLink = new LinkLabel();
            this._NewSearchFilterApplyLink = new LinkLabel();
            this._NewSearchFilterDescrLabel = new Label();
            this._NewSearchFilterValueTextBox = new TextBox();
            this._LayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.ColumnCount = 4;
            this._LayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this._LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._LayoutPanel.Controls.Add(this._ListBox, 0, 1);
            this._LayoutPanel.Controls.Add(this._ListBoxTitleLabel, 0, 0);
            this._LayoutPanel.Controls.Add(this._SearchFilterLink, 0, 2);
            this._LayoutPanel.Controls.Add(this._SearchExecuteLink, 3, 2);
            this._LayoutPanel.Controls.Add(this._NewSearchFilterApplyLink, 2, 3);
            this._LayoutPanel.Controls.Add(this._NewSearchFilterDescrLabel, 0, 3);
            this._LayoutPanel.Controls.Add(this._NewSearchFilterValueTextBox, 1, 3);
            this._LayoutPanel.Dock = DockStyle.Fill;
            this._LayoutPanel.Location = new Point(6, 42);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.RowCount = 4;
            this._LayoutPanel.RowStyles.Add(new RowStyle());
            this._LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._LayoutPanel.RowStyles.Add(new RowStyle());
            this._LayoutPanel.RowStyles.Add(new RowStyle());
            this._LayoutPanel.Size = new Size(380, 176);
            this._LayoutPanel.TabIndex = 6;
            // 
            // _ListBox
            // 
            this._LayoutPanel.SetColumnSpan(this._ListBox, 4);
            this._ListBox.Dock = DockStyle.Fill;
            this._ListBox.DrawMode = DrawMode.OwnerDrawFixed;
            this._ListBox.FormattingEnabled = true;
            this._ListBox.IntegralHeight = false;
            this._ListBox.ItemHeight = 32;
            this._ListBox.Location = new Point(3, 22);
            this._ListBox.Name = "_ListBox";
            this._ListBox.ScrollAlwaysVisible = true;
            this._ListBox.Size = new Size(374, 105);
            this._ListBox.TabIndex = 6;
            this._ListBox.DoubleClick += new System.EventHandler(this._ListBox_DoubleClick);
            // 
            // _ListBoxTitleLabel
            // 
            this._ListBoxTitleLabel.AutoSize = true;
            this._ListBoxTitleLabel.Location = new Point(3, 3);
            this._ListBoxTitleLabel.Margin = new Padding(3);
            this._ListBoxTitleLabel.Name = "_ListBoxTitleLabel";
            this._ListBoxTitleLabel.Size = new Size(100, 13);
            this._ListBoxTitleLabel.TabIndex = 7;
            this._ListBoxTitleLabel.Text = "Instruments found:";
            // 
            // _SearchFilterLink
            // 
            this._SearchFilterLink.ActiveLinkColor = Color.SteelBlue;
            this._SearchFilterLink.AutoSize = true;
            this._SearchFilterLink.DisabledLinkColor = SystemColors.ControlDark;
            this._SearchFilterLink.LinkColor = Color.SteelBlue;
            this._SearchFilterLink.Location = new Point(3, 133);
            this._SearchFilterLink.Margin = new Padding(3);
            this._SearchFilterLink.Name = "_SearchFilterLink";
            this._SearchFilterLink.Size = new Size(31, 13);
            this._SearchFilterLink.TabIndex = 8;
            this._SearchFilterLink.TabStop = true;
            this._SearchFilterLink.Text = "Filter";
            this._SearchFilterLink.TextAlign = ContentAlignment.TopRight;
            this._SearchFilterLink.VisitedLinkColor = Color.SteelBlue;
            this._SearchFilterLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._SearchFilterLink_LinkClicked);
            // 
            // _SearchExecuteLink
            // 
            this._SearchExecuteLink.ActiveLinkColor = Color.SteelBlue;
            this._SearchExecuteLink.AutoSize = true;
            this._SearchExecuteLink.DisabledLinkColor = SystemColors.ControlDark;
            this._SearchExecuteLink.LinkColor = Color.SteelBlue;
            this._SearchExecuteLink.Location = new Point(261, 133);
            this._SearchExecuteLink.Margin = new Padding(3);
            this._SearchExecuteLink.Name = "_SearchExecuteLink";
            this._SearchExecuteLink.Size = new Size(116, 13);
            this._SearchExecuteLink.TabIndex = 8;
            this._SearchExecuteLink.TabStop = true;
            this._SearchExecuteLink.Text = "Search for instruments";
            this._SearchExecuteLink.TextAlign = ContentAlignment.TopRight;
            this._SearchExecuteLink.VisitedLinkColor = Color.SteelBlue;
            this._SearchExecuteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._SearchExecuteLink_LinkClicked);
            // 
            // _NewSearchFilterApplyLink
            // 
            this._NewSearchFilterApplyLink.ActiveLinkColor = Color.SteelBlue;
            this._NewSearchFilterApplyLink.AutoSize = true;
            this._NewSearchFilterApplyLink.DisabledLinkColor = SystemColors.ControlDark;
            this._NewSearchFilterApplyLink.LinkColor = Color.SteelBlue;
            this._NewSearchFilterApplyLink.Location = new Point(209, 156);
            this._NewSearchFilterApplyLink.Margin = new Padding(3, 7, 3, 3);
            this._NewSearchFilterApplyLink.Name = "_NewSearchFilterApplyLink";
            this._NewSearchFilterApplyLink.Size = new Size(34, 13);
            this._NewSearchFilterApplyLink.TabIndex = 8;
            this._NewSearchFilterApplyLink.TabStop = true;
            this._NewSearchFilterApplyLink.Text = "Apply";
            this._NewSearchFilterApplyLink.TextAlign = ContentAlignment.MiddleLeft;
            this._NewSearchFilterApplyLink.VisitedLinkColor = Color.SteelBlue;
            this._NewSearchFilterApplyLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this._NewSearchFilterApplyLink_LinkClicked);
            // 
            // _NewSearchFilterDescrLabel
            // 
            this._NewSearchFilterDescrLabel.AutoSize = true;
            this._NewSearchFilterDescrLabel.Dock = DockStyle.Top;
            this._NewSearchFilterDescrLabel.Location = new Point(3, 156);
            this._NewSearchFilterDescrLabel.Margin = new Padding(3, 7, 3, 3);
            this._NewSearchFilterDescrLabel.Name = "_NewSearchFilterDescrLabel";
            this._NewSearchFilterDescrLabel.Size = new Size(100, 13);
            this._NewSearchFilterDescrLabel.TabIndex = 9;
            this._NewSearchFilterDescrLabel.Text = "New search filter";
            this._NewSearchFilterDescrLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _NewSearchFilterValueTextBox
            // 
            this._NewSearchFilterValueTextBox.Dock = DockStyle.Top;
            this._NewSearchFilterValueTextBox.Location = new Point(109, 152);
            this._NewSearchFilterValueTextBox.Name = "_NewSearchFilterValueTextBox";
            this._NewSearchFilterValueTextBox.Size = new Size(94, 21);
            this._NewSearchFilterValueTextBox.TabIndex = 10;
            this._NewSearchFilterValueTextBox.KeyDown += new KeyEventHandler(this._NewSearchFilterValueTextBox_KeyDown);
            // 
            // DeviceSelectDialog
            // 
            this.ClientSize = new Size(392, 266);
            this.Controls.Add(this._LayoutPanel);
            this.MinimumSize = new Size(400, 300);
            this.Name = "DeviceSelectDialog";
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }


        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel _LayoutPanel;
        private DeviceInfoListBox _ListBox;
        private Label _ListBoxTitleLabel;
        private LinkLabel _SearchFilterLink;
        private LinkLabel _SearchExecuteLink;
        private LinkLabel _NewSearchFilterApplyLink;
        private Label _NewSearchFilterDescrLabel;
        private TextBox _NewSearchFilterValueTextBox;
	}
}
