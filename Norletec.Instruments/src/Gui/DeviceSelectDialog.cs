/*
 * Lets the user pick instruments found by probing every connection in CommBase.Connections,
 * optionally keeping only those whose identified type equals SearchFilter. Entering the page
 * starts a one-shot timer that runs the search once the dialog is up. The search refills the list
 * and preselects its first entry. Double-click or the first dialog button copies the list into
 * FoundItems, SelectedItems and SelectedItem and closes with OK. The filter link shows an inline
 * text box whose value replaces SearchFilter and reruns the search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Norletec.Gui;

namespace Norletec.Instruments.Gui
{
  public class DeviceSelectDialog : DialogBase
  {
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel _LayoutPanel;
    private DeviceInfoListBox _ListBox;
    private Label _ListBoxTitleLabel;
    private LinkLabel _SearchFilterLink;
    private LinkLabel _SearchExecuteLink;
    private LinkLabel _NewSearchFilterApplyLink;
    private Label _NewSearchFilterDescrLabel;
    private TextBox _NewSearchFilterValueTextBox;

    public DeviceSelectDialog()
    {
      InitializeComponent();

      // Set the defaults before the caller configures the dialog: a null filter lists every
      // identified device, and a false edit flag hides the Filter link. Callers must set both
      // before the page is entered, because OnEnterPage reads them.
      SearchFilter = null;
      SearchFilterEdit = false;
    }

    /// <summary>
    /// List of all found device infos found
    /// </summary>
    public List<DeviceInfo> FoundItems { get; private set; }

    /// <summary>
    /// List of all selected device infos
    /// </summary>
    public List<DeviceInfo> SelectedItems { get; private set; }

    /// <summary>
    /// Selected device info
    /// </summary>
    public DeviceInfo SelectedItem { get; private set; }

    /// <summary>
    /// Search filter, if any
    /// </summary>
    public String SearchFilter { get; set; }

    /// <summary>
    /// If True, user may edit the search filter before searching for devices
    /// </summary>
    public bool SearchFilterEdit { get; set; }

    /// <summary>
    /// Get/Set list box selection mode
    /// </summary>
    public SelectionMode SelectionMode { get { return _ListBox.SelectionMode; } set { _ListBox.SelectionMode = value; } }

    protected override void OnEnterPage()
    {
      base.OnEnterPage();

      // The Filter link's visibility is read only here, so changing SearchFilterEdit after the
      // page is entered has no effect until the next entry.
      _SearchFilterLink.Visible = SearchFilterEdit;
      _NewSearchFilterControlsVisible(false);

      // HACK: Auto-execute search
      //       This HACK enables a design behaviour where the search
      //       starts automatically as soon as the dialog appears.
      //       Without it the dialog would appear blank, prompting
      //       the user for a manual search start-up. This way we
      //       save the user the mouse movement and mouse click for
      //       the search start-up at least once.
      var runonce = new Timer();
      // A Windows Forms timer ticks on the UI thread after this method returns, so the dialog can
      // paint before the slow probe starts. Stopping it inside the tick makes it fire once. The
      // wait cursor set below is reset in the tick.
      runonce.Interval = 50;
      runonce.Tick += (sender, e) =>
      {
        runonce.Stop();
        _SearchExecuteLink_LinkClicked(null, null);
        Cursor.Current = Cursors.Default;
      };
      runonce.Start();

      Cursor.Current = Cursors.WaitCursor;
    }

    protected override void OnLeavePage()
    {
      base.OnLeavePage();
    }

    protected override void OnIdle()
    {
      base.OnIdle();
      // The OK button is polled on idle and is enabled only while the list has a selection.
      Button0.Enabled = (null != _ListBox.SelectedItem);
    }

    private void _ListBox_DoubleClick(object sender, EventArgs e)
    {
      // With no selection, nothing happens and the dialog stays open, which also covers the first
      // button through OnDialogButton. FoundItems and SelectedItems stay null until this path
      // runs.
      if (null == _ListBox.SelectedItem) return;
      try
      {
        FoundItems = new List<DeviceInfo>();
        foreach (DeviceInfo item in _ListBox.Items)
        {
          FoundItems.Add(item);
        }

        SelectedItems = new List<DeviceInfo>();
        // In multi-select modes, ListBox.SelectedItem is the first selected item, while
        // SelectedItems collects all of them.
        SelectedItem = (DeviceInfo)_ListBox.SelectedItem;
        foreach (DeviceInfo item in _ListBox.SelectedItems)
        {
          SelectedItems.Add(item);
        }
        CloseDialog(DialogResult.OK);
      }
      catch (Exception ex)
      {
        Norletec.Gui.MessageBox.Error(ex);
        CloseDialog(DialogResult.Cancel);
      }
    }

    protected override void OnDialogButton(Button button, ref bool handled)
    {
      try
      {
        // The first button reuses the double-click path, so both give the same OK result.
        if (Button0 == button)
        {
          handled = true;
          _ListBox_DoubleClick(null, null);
        }
        if (Button1 == button)
        {
          handled = true;
          CloseDialog(DialogResult.Cancel);
        }
      }
      catch (Exception ex)
      {
        Norletec.Gui.MessageBox.Error(ex);
        CloseDialog(DialogResult.Cancel);
      }
    }

    private void _NewSearchFilterControlsVisible(bool visible)
    {
      _NewSearchFilterDescrLabel.Visible = visible;
      _NewSearchFilterValueTextBox.Visible = visible;
      _NewSearchFilterApplyLink.Visible = visible;
    }

    private void _SearchFilterLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        _NewSearchFilterControlsVisible(true);
        // Prefill the box with the current filter so the user edits it rather than retyping it.
        _NewSearchFilterValueTextBox.Text = SearchFilter;
        _NewSearchFilterValueTextBox.Select();
      }
      catch (Exception ex)
      {
        Norletec.Gui.MessageBox.Error(ex);
      }
    }

    private void _NewSearchFilterValueTextBox_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        switch (e.KeyCode)
        {
          // Return applies the filter and reruns the search. Escape below only hides the controls
          // and leaves SearchFilter unchanged.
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
      }
      catch (Exception ex)
      {
        Norletec.Gui.MessageBox.Error(ex);
      }
    }

    private void _NewSearchFilterApplyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        _NewSearchFilterControlsVisible(false);
        // An empty box gives an empty filter, which String.IsNullOrEmpty treats as no filtering on
        // the next search.
        SearchFilter = _NewSearchFilterValueTextBox.Text;
        _SearchExecuteLink_LinkClicked(null, null);
      }
      catch (Exception ex)
      {
        Norletec.Gui.MessageBox.Error(ex);
      }
    }

    private void _SearchExecuteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // Clear and repaint first so that the list shows empty while the probe runs.
        _ListBox.Items.Clear();
        _ListBox.Refresh();
        _ListBox.SuspendLayout();
        foreach (var uri in CommBase.Connections)
        {
          // Connections whose Identify result is null are skipped without being opened.
          var devtype = Device.Identify(uri);
          if (null != devtype)
          {
            if (String.IsNullOrEmpty(SearchFilter) || devtype == SearchFilter)
            {
              // Each matching device is connected only to read its Info for the list and is
              // disposed right after the add.
              var d = Device.CreateAndConnect(uri);
              using (d)
              {
                _ListBox.Items.Add(d.Info);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // An exception ends the loop, and the items added before it stay in the list.
        Norletec.Gui.MessageBox.Error(ex);
      }
      finally
      {
        // The finally block runs after errors too, so any found entry is still preselected and the
        // OK button becomes enabled.
        if (_ListBox.Items.Count != 0) _ListBox.SelectedIndex = 0;
        _ListBox.ResumeLayout();
        _ListBox.Refresh();
        _ListBox.Select();
        Cursor.Current = Cursors.Default;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._ListBox = new Norletec.Instruments.Gui.DeviceInfoListBox();
      this._ListBoxTitleLabel = new System.Windows.Forms.Label();
      this._SearchFilterLink = new System.Windows.Forms.LinkLabel();
      this._SearchExecuteLink = new System.Windows.Forms.LinkLabel();
      this._NewSearchFilterApplyLink = new System.Windows.Forms.LinkLabel();
      this._NewSearchFilterDescrLabel = new System.Windows.Forms.Label();
      this._NewSearchFilterValueTextBox = new System.Windows.Forms.TextBox();
      this._LayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _LayoutPanel
      // 
      this._LayoutPanel.ColumnCount = 4;
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.Controls.Add(this._ListBox, 0, 1);
      this._LayoutPanel.Controls.Add(this._ListBoxTitleLabel, 0, 0);
      this._LayoutPanel.Controls.Add(this._SearchFilterLink, 0, 2);
      this._LayoutPanel.Controls.Add(this._SearchExecuteLink, 3, 2);
      this._LayoutPanel.Controls.Add(this._NewSearchFilterApplyLink, 2, 3);
      this._LayoutPanel.Controls.Add(this._NewSearchFilterDescrLabel, 0, 3);
      this._LayoutPanel.Controls.Add(this._NewSearchFilterValueTextBox, 1, 3);
      this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
      this._LayoutPanel.Name = "_LayoutPanel";
      this._LayoutPanel.RowCount = 4;
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.Size = new System.Drawing.Size(380, 176);
      this._LayoutPanel.TabIndex = 6;
      // 
      // _ListBox
      // 
      this._LayoutPanel.SetColumnSpan(this._ListBox, 4);
      this._ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this._ListBox.FormattingEnabled = true;
      this._ListBox.IntegralHeight = false;
      this._ListBox.ItemHeight = 32;
      this._ListBox.Location = new System.Drawing.Point(3, 22);
      this._ListBox.Name = "_ListBox";
      this._ListBox.ScrollAlwaysVisible = true;
      this._ListBox.Size = new System.Drawing.Size(374, 105);
      this._ListBox.TabIndex = 6;
      this._ListBox.DoubleClick += new System.EventHandler(this._ListBox_DoubleClick);
      // 
      // _ListBoxTitleLabel
      // 
      this._ListBoxTitleLabel.AutoSize = true;
      this._ListBoxTitleLabel.Location = new System.Drawing.Point(3, 3);
      this._ListBoxTitleLabel.Margin = new System.Windows.Forms.Padding(3);
      this._ListBoxTitleLabel.Name = "_ListBoxTitleLabel";
      this._ListBoxTitleLabel.Size = new System.Drawing.Size(100, 13);
      this._ListBoxTitleLabel.TabIndex = 7;
      this._ListBoxTitleLabel.Text = "Instruments found:";
      // 
      // _SearchFilterLink
      // 
      this._SearchFilterLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._SearchFilterLink.AutoSize = true;
      this._SearchFilterLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
      this._SearchFilterLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._SearchFilterLink.Location = new System.Drawing.Point(3, 133);
      this._SearchFilterLink.Margin = new System.Windows.Forms.Padding(3);
      this._SearchFilterLink.Name = "_SearchFilterLink";
      this._SearchFilterLink.Size = new System.Drawing.Size(31, 13);
      this._SearchFilterLink.TabIndex = 8;
      this._SearchFilterLink.TabStop = true;
      this._SearchFilterLink.Text = "Filter";
      this._SearchFilterLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this._SearchFilterLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._SearchFilterLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._SearchFilterLink_LinkClicked);
      // 
      // _SearchExecuteLink
      // 
      this._SearchExecuteLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._SearchExecuteLink.AutoSize = true;
      this._SearchExecuteLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
      this._SearchExecuteLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._SearchExecuteLink.Location = new System.Drawing.Point(261, 133);
      this._SearchExecuteLink.Margin = new System.Windows.Forms.Padding(3);
      this._SearchExecuteLink.Name = "_SearchExecuteLink";
      this._SearchExecuteLink.Size = new System.Drawing.Size(116, 13);
      this._SearchExecuteLink.TabIndex = 8;
      this._SearchExecuteLink.TabStop = true;
      this._SearchExecuteLink.Text = "Search for instruments";
      this._SearchExecuteLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this._SearchExecuteLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._SearchExecuteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._SearchExecuteLink_LinkClicked);
      // 
      // _NewSearchFilterApplyLink
      // 
      this._NewSearchFilterApplyLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._NewSearchFilterApplyLink.AutoSize = true;
      this._NewSearchFilterApplyLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
      this._NewSearchFilterApplyLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._NewSearchFilterApplyLink.Location = new System.Drawing.Point(209, 156);
      this._NewSearchFilterApplyLink.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
      this._NewSearchFilterApplyLink.Name = "_NewSearchFilterApplyLink";
      this._NewSearchFilterApplyLink.Size = new System.Drawing.Size(34, 13);
      this._NewSearchFilterApplyLink.TabIndex = 8;
      this._NewSearchFilterApplyLink.TabStop = true;
      this._NewSearchFilterApplyLink.Text = "Apply";
      this._NewSearchFilterApplyLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this._NewSearchFilterApplyLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._NewSearchFilterApplyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._NewSearchFilterApplyLink_LinkClicked);
      // 
      // _NewSearchFilterDescrLabel
      // 
      this._NewSearchFilterDescrLabel.AutoSize = true;
      this._NewSearchFilterDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this._NewSearchFilterDescrLabel.Location = new System.Drawing.Point(3, 156);
      this._NewSearchFilterDescrLabel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
      this._NewSearchFilterDescrLabel.Name = "_NewSearchFilterDescrLabel";
      this._NewSearchFilterDescrLabel.Size = new System.Drawing.Size(100, 13);
      this._NewSearchFilterDescrLabel.TabIndex = 9;
      this._NewSearchFilterDescrLabel.Text = "New search filter";
      this._NewSearchFilterDescrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // _NewSearchFilterValueTextBox
      // 
      this._NewSearchFilterValueTextBox.Dock = System.Windows.Forms.DockStyle.Top;
      this._NewSearchFilterValueTextBox.Location = new System.Drawing.Point(109, 152);
      this._NewSearchFilterValueTextBox.Name = "_NewSearchFilterValueTextBox";
      this._NewSearchFilterValueTextBox.Size = new System.Drawing.Size(94, 21);
      this._NewSearchFilterValueTextBox.TabIndex = 10;
      this._NewSearchFilterValueTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._NewSearchFilterValueTextBox_KeyDown);
      // 
      // DeviceSelectDialog
      // 
      this.ClientSize = new System.Drawing.Size(392, 266);
      this.Controls.Add(this._LayoutPanel);
      this.MinimumSize = new System.Drawing.Size(400, 300);
      this.Name = "DeviceSelectDialog";
      this.Controls.SetChildIndex(this._LayoutPanel, 0);
      this._LayoutPanel.ResumeLayout(false);
      this._LayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion Windows Form Designer generated code
  }
}
