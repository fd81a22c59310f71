/*
 * Shows which instrument answers at a stored connection string and lets the user change it from a
 * menu of connections, pick one through DeviceSelectDialog, or reboot it. The string is persisted
 * under "connection" by OnConfig and defaults to "COM1". Every change path sets Connection and
 * then calls UpdateDeviceProperties, which identifies the device, fills two read-only boxes and
 * sets DeviceConnected, showing failures in red. Derived pages reach the header layout through
 * DeviceLayoutPanel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Norletec.Gui;

using MessageBox = Norletec.Gui.MessageBox;

namespace Norletec.Instruments.Gui
{
    /// <summary>
    /// Keeps this base page out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class PageDeviceBase : PageBase
    {
        //-------------------------------------------------------------------------
        #region Construction

        public String Connection;

        public PageDeviceBase()
        {
            InitializeComponent();

            // Used until OnConfig loads a stored value.
            Connection = "COM1";

            DeviceConnected = false;
        }

        #endregion
        //-------------------------------------------------------------------------
        #region Member

        public bool DeviceConnected
        {
            get;
            private set;
        }

        public Panel DeviceLayoutPanel
        {
            get { return _DeviceLayoutPanel; }
        }

        #endregion
        //-------------------------------------------------------------------------
        #region Events

        protected override void OnEnterPage()
        {
            base.OnEnterPage();

            // The probe runs only while not connected, so re-entering after one success does not
            // check the device again. Only the change, find and reboot links refresh it then.
            if (!DeviceConnected)
                UpdateDeviceProperties();
        }

        protected override void OnLeavePage()
        {
            base.OnLeavePage();
        }

        protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
        {
            base.OnConfig(config, mode, xsection);

            // The ref argument lets this one call serve both reading and writing, as chosen by
            // mode.
            config.Access(mode, "connection", ref Connection);
        }

        protected void UpdateDeviceProperties()
        {
            try
            {
                // A null result from Identify is turned into an exception, so "not found" and
                // probe errors share the same catch path.
                String name;
                String serial;
                String interf;

                // identify
                if (Device.Identify(Connection, out name, out serial, out interf) == null)
                    throw new NorletecException();

                // For example, name "A", serial "7" and interface "B" give "A   # 7   (B)".
                _DeviceIdentValueLabel.Text = name + "   # " + serial + "   (" + interf + ")";
                // Restoring ForeColor clears the red left by an earlier failure.
                _DeviceIdentValueLabel.ForeColor = ForeColor;

                _DeviceConnValueLabel.Text = Connection;
                _DeviceConnValueLabel.ForeColor = ForeColor;

                // done
                DeviceConnected = true;
            }
            catch
            {
                // nothing found
                String noName = "no device found";
                // Any exception lands here and is shown only by the red text, with no message box.
                _DeviceIdentValueLabel.Text = noName;
                _DeviceIdentValueLabel.ForeColor = Color.Red;

                _DeviceConnValueLabel.Text = Connection;
                _DeviceConnValueLabel.ForeColor = Color.Red;

                // done
                DeviceConnected = false;
            }
        }

        private void _ConnectionChangeLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The menu is rebuilt on each click from the current connection list and opened at
                // the mouse position.
                ContextMenu popup = new ContextMenu();

                foreach (String connection in CommBase.Connections)
                {
                    MenuItem item = popup.MenuItems.Add(connection);
                    item.Click += new EventHandler(_ConnectionChangeItem_Click);
                }

                popup.Show(this, PointToClient(Control.MousePosition));
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        private void _ConnectionChangeItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                MenuItem item = (MenuItem)sender;

                // The menu item's text is the connection string itself.
                Connection = item.Text;
                UpdateDeviceProperties();
            }
            catch (Exception ex)
            {
                MessageBox.Development(ex);
            }

            Cursor.Current = Cursors.Default;
        }

        private void _FindDeviceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                DeviceSelectDialog dialog = new DeviceSelectDialog();

                dialog.HeadLine = "Choose your instrument ...";

                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // The connection comes from the dialog's single SelectedItem, even when several
                // items were selected.
                Connection = dialog.SelectedItem.Connection;
                UpdateDeviceProperties();
            }
            catch (Exception ex)
            {
                MessageBox.Development(ex);
            }

            Cursor.Current = Cursors.Default;
        }

        private void _RebootDeviceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The using block disposes the connection before UpdateDeviceProperties probes the
                // same connection again.
                using (Device device = Device.CreateAndConnect(Connection))
                    device.BootAndWait(10);

                UpdateDeviceProperties();
            }
            catch (Exception ex)
            {
                MessageBox.Development(ex);
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion
        //-------------------------------------------------------------------------
        #region Designer

        private IContainer components = null;

        private TableLayoutPanel _DeviceLayoutPanel;
        private Label _DeviceIdentDescrLabel;
        private TextBox _DeviceIdentValueLabel;
        private LinkLabel _ConnectionChangeLink;
        private SeparatorLine _SeparatorTop;
        private LinkLabel _FindDeviceLink;
        private LinkLabel _RebootDeviceLink;
        private TextBox _DeviceConnValueLabel;
        private Label _DeviceConnDescrLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._DeviceLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._DeviceConnValueLabel = new System.Windows.Forms.TextBox();
            this._SeparatorTop = new Norletec.Gui.SeparatorLine();
            this._ConnectionChangeLink = new System.Windows.Forms.LinkLabel();
            this._DeviceIdentDescrLabel = new System.Windows.Forms.Label();
            this._DeviceIdentValueLabel = new System.Windows.Forms.TextBox();
            this._FindDeviceLink = new System.Windows.Forms.LinkLabel();
            this._RebootDeviceLink = new System.Windows.Forms.LinkLabel();
            this._DeviceConnDescrLabel = new System.Windows.Forms.Label();
            this._DeviceLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _DeviceLayoutPanel
            // 
            this._DeviceLayoutPanel.AutoSize = true;
            this._DeviceLayoutPanel.ColumnCount = 4;
            this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._DeviceLayoutPanel.Controls.Add(this._DeviceConnValueLabel, 1, 1);
            this._DeviceLayoutPanel.Controls.Add(this._SeparatorTop, 0, 2);
            this._DeviceLayoutPanel.Controls.Add(this._ConnectionChangeLink, 2, 0);
            this._DeviceLayoutPanel.Controls.Add(this._DeviceIdentDescrLabel, 0, 0);
            this._DeviceLayoutPanel.Controls.Add(this._DeviceIdentValueLabel, 1, 0);
            this._DeviceLayoutPanel.Controls.Add(this._FindDeviceLink, 3, 0);
            this._DeviceLayoutPanel.Controls.Add(this._RebootDeviceLink, 3, 1);
            this._DeviceLayoutPanel.Controls.Add(this._DeviceConnDescrLabel, 0, 1);
            this._DeviceLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._DeviceLayoutPanel.Location = new System.Drawing.Point(6, 12);
            this._DeviceLayoutPanel.Name = "_DeviceLayoutPanel";
            this._DeviceLayoutPanel.RowCount = 3;
            this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._DeviceLayoutPanel.Size = new System.Drawing.Size(628, 56);
            this._DeviceLayoutPanel.TabIndex = 0;
            // 
            // _DeviceConnValueLabel
            // 
            this._DeviceConnValueLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._DeviceConnValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceConnValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceConnValueLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceConnValueLabel.Location = new System.Drawing.Point(97, 24);
            this._DeviceConnValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this._DeviceConnValueLabel.Name = "_DeviceConnValueLabel";
            this._DeviceConnValueLabel.ReadOnly = true;
            this._DeviceConnValueLabel.Size = new System.Drawing.Size(288, 15);
            this._DeviceConnValueLabel.TabIndex = 11;
            this._DeviceConnValueLabel.Text = "<connection>";
            // 
            // _SeparatorTop
            // 
            this._DeviceLayoutPanel.SetColumnSpan(this._SeparatorTop, 4);
            this._SeparatorTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._SeparatorTop.Location = new System.Drawing.Point(3, 45);
            this._SeparatorTop.Name = "_SeparatorTop";
            this._SeparatorTop.Size = new System.Drawing.Size(622, 8);
            this._SeparatorTop.TabIndex = 9;
            this._SeparatorTop.Text = "_SeparatorLine";
            // 
            // _ConnectionChangeLink
            // 
            this._ConnectionChangeLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._ConnectionChangeLink.AutoSize = true;
            this._ConnectionChangeLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._ConnectionChangeLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ConnectionChangeLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._ConnectionChangeLink.Location = new System.Drawing.Point(401, 3);
            this._ConnectionChangeLink.Margin = new System.Windows.Forms.Padding(3);
            this._ConnectionChangeLink.Name = "_ConnectionChangeLink";
            this._ConnectionChangeLink.Size = new System.Drawing.Size(112, 14);
            this._ConnectionChangeLink.TabIndex = 2;
            this._ConnectionChangeLink.TabStop = true;
            this._ConnectionChangeLink.Text = "Change Connection";
            this._ConnectionChangeLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._ConnectionChangeLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._ConnectionChangeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ConnectionChangeLink_LinkClicked);
            // 
            // _DeviceIdentDescrLabel
            // 
            this._DeviceIdentDescrLabel.AutoSize = true;
            this._DeviceIdentDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceIdentDescrLabel.Location = new System.Drawing.Point(3, 3);
            this._DeviceIdentDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceIdentDescrLabel.Name = "_DeviceIdentDescrLabel";
            this._DeviceIdentDescrLabel.Size = new System.Drawing.Size(69, 14);
            this._DeviceIdentDescrLabel.TabIndex = 7;
            this._DeviceIdentDescrLabel.Text = "Instrument ";
            // 
            // _DeviceIdentValueLabel
            // 
            this._DeviceIdentValueLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._DeviceIdentValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DeviceIdentValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._DeviceIdentValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DeviceIdentValueLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceIdentValueLabel.Location = new System.Drawing.Point(97, 3);
            this._DeviceIdentValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this._DeviceIdentValueLabel.Name = "_DeviceIdentValueLabel";
            this._DeviceIdentValueLabel.ReadOnly = true;
            this._DeviceIdentValueLabel.Size = new System.Drawing.Size(298, 15);
            this._DeviceIdentValueLabel.TabIndex = 8;
            this._DeviceIdentValueLabel.Text = "<device name>";
            // 
            // _FindDeviceLink
            // 
            this._FindDeviceLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FindDeviceLink.AutoSize = true;
            this._FindDeviceLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FindDeviceLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FindDeviceLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FindDeviceLink.Location = new System.Drawing.Point(519, 3);
            this._FindDeviceLink.Margin = new System.Windows.Forms.Padding(3);
            this._FindDeviceLink.Name = "_FindDeviceLink";
            this._FindDeviceLink.Size = new System.Drawing.Size(91, 14);
            this._FindDeviceLink.TabIndex = 10;
            this._FindDeviceLink.TabStop = true;
            this._FindDeviceLink.Text = "Find instrument";
            this._FindDeviceLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FindDeviceLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FindDeviceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FindDeviceLink_LinkClicked);
            // 
            // _RebootDeviceLink
            // 
            this._RebootDeviceLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._RebootDeviceLink.AutoSize = true;
            this._RebootDeviceLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._RebootDeviceLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._RebootDeviceLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._RebootDeviceLink.Location = new System.Drawing.Point(519, 24);
            this._RebootDeviceLink.Margin = new System.Windows.Forms.Padding(3);
            this._RebootDeviceLink.Name = "_RebootDeviceLink";
            this._RebootDeviceLink.Size = new System.Drawing.Size(106, 14);
            this._RebootDeviceLink.TabIndex = 10;
            this._RebootDeviceLink.TabStop = true;
            this._RebootDeviceLink.Text = "Reboot instrument";
            this._RebootDeviceLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._RebootDeviceLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._RebootDeviceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._RebootDeviceLink_LinkClicked);
            // 
            // _DeviceConnDescrLabel
            // 
            this._DeviceConnDescrLabel.AutoSize = true;
            this._DeviceConnDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DeviceConnDescrLabel.Location = new System.Drawing.Point(3, 24);
            this._DeviceConnDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._DeviceConnDescrLabel.Name = "_DeviceConnDescrLabel";
            this._DeviceConnDescrLabel.Size = new System.Drawing.Size(85, 14);
            this._DeviceConnDescrLabel.TabIndex = 7;
            this._DeviceConnDescrLabel.Text = "  connected at";
            // 
            // PageDeviceBase
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this._DeviceLayoutPanel);
            this.Name = "PageDeviceBase";
            this._DeviceLayoutPanel.ResumeLayout(false);
            this._DeviceLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        //-------------------------------------------------------------------------
    }
}
