/*
 * A Windows Forms page for viewing and editing an instrument's user response list, where each
 * entry has an ident, common name, display name and factor. It keeps two lists:
 * _OriginalResponses, the baseline last loaded from or written to the device, and _WorkResponses,
 * the copy the user edits and the list box shows. Comparing the two drives the write button, the
 * "not written" heading and the leave-page prompt. Add and edit switch the page into edit mode,
 * where text-change validation gates the Accept button. Reads and writes run inside a WorkerDialog
 * between Connect and Disconnect; a write renumbers the entries, resets the instrument's current
 * response and reboots it.
 */
using Norletec;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;

using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using MessageBox = Norletec.Gui.MessageBox;

namespace Ppid.Pages
{
  [ToolboxItem(false)]
  public class PageUserResponseList : PageDeviceBase
  {
    #region construction
    /// <summary>
    /// Only builds the controls; no list exists until a device connects, the page is entered or the
    /// user reads.
    /// </summary>
    public PageUserResponseList()
    {
      InitializeComponent();
    }
    #endregion

    #region overrides
    /// <summary>
    /// Reloads both lists on every connect, replacing any unsaved work.
    /// </summary>
    protected override void OnDeviceConnect()
    {
      base.OnDeviceConnect();

      if( null != Device )
      {
        // Builds the list from Device.ConfigResponseUser without calling DeviceRead, unlike the
        // read button.
        var resplist = ResponseList.ParseFromXml(Device.ConfigResponseUser);

        // The working list and the baseline are separate clones, so edits to the bound working
        // list never change the baseline that the Equals checks compare against.
        _WorkResponses = (ResponseList)resplist.Clone();
        _OriginalResponses = (ResponseList)_WorkResponses.Clone();

        // Rebinding and UpdateItems are both done so the list box shows the new object; selecting
        // index 0 fires the selection handler, which fills the edit text boxes.
        _ResponsesListBox.DataSource = _WorkResponses;
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }
      }

      _UpdateControls();
    }

    /// <summary>
    /// Returning false keeps the user on the page. With a device present but no baseline loaded,
    /// the page counts as changed and the user is still asked.
    /// </summary>
    protected override bool CanLeavePage()
    {
      if( null == Device )
      {
        return true;
      }

      var changed = true;
      if( null != _OriginalResponses )
      {
        changed = (!_OriginalResponses.Equals(_WorkResponses));
      }

      if( changed )
      {
        var text = "Changes not written to instrument.\n\nContinue ?";
        return (DialogResult.Yes == MessageBox.Question(text));
      }

      return true;
    }

    /// <summary>
    /// Loads only when no working list exists yet, so leaving and re-entering the page keeps
    /// unsaved edits.
    /// </summary>
    protected override void OnEnterPage()
    {
      base.OnEnterPage();

      if(( null != Device ) && ( null == _WorkResponses ))
      {
        var resplist = ResponseList.ParseFromXml(Device.ConfigResponseUser);

        _WorkResponses = (ResponseList)resplist.Clone();
        _OriginalResponses = (ResponseList)_WorkResponses.Clone();

        _ResponsesListBox.DataSource = _WorkResponses;
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }
      }

      _UpdateControls();
    }

    protected override void OnLeavePage()
    {
      base.OnLeavePage();
    }

    protected override void OnIdle()
    {
      base.OnIdle();
    }
    #endregion

    #region events
    /// <summary>
    /// Reads the list from the device and makes it both the new working list and the new baseline,
    /// discarding local edits. Errors are shown in a message box. The finally block resets the
    /// cursor and disconnects whenever a device is set.
    /// </summary>
    private void _DataReadButton_Click(object sender, EventArgs e)
    {
      try
      {
        if( null == Device )
        {
          return;
        }

        Device.Connect();

        ResponseList resplist;
        // _OnReadData blocks behind a WorkerDialog and returns the freshly parsed list.
        _OnReadData(out resplist);

        _WorkResponses = (ResponseList)resplist.Clone();
        _OriginalResponses = (ResponseList)_WorkResponses.Clone();

        _ResponsesListBox.DataSource = _WorkResponses;
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }

        _UpdateControls();
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
      finally
      {
        this.Cursor = Cursors.Default;

        if( null != Device )
        {
          Device.Disconnect();
        }
      }
    }

    /// <summary>
    /// Writes the working list, then takes the list read back from the device as both the new
    /// working list and the baseline, so the page shows what the instrument actually holds.
    /// </summary>
    private void _DataWriteButton_Click(object sender, EventArgs e)
    {
      try
      {
        if( null == Device )
        {
          return;
        }

        // limits
        if( _MaxResponses < _WorkResponses.Count )
        {
          var fmt = "Maximum number ( {0} ) of responses exceeded !";
          var txt = string.Format(fmt, _MaxResponses);
          MessageBox.Warning(txt);
          return;
        }

        // The confirmation text matches what _OnWriteData does: it resets the default response and
        // reboots the instrument.
        var text = "Write the changed user responses to instrument.\nCurrent instrument response is set to default ( ISOBUTENE ) !\nInstrument will reboot to work with new responses.\n\nContinue ?";
        if( DialogResult.Yes != MessageBox.Question(text) )
        {
          return;
        }

        Device.Connect();

        ResponseList resplist;
        _OnWriteData(_WorkResponses, out resplist);

        _WorkResponses = (ResponseList)resplist.Clone();
        _OriginalResponses = (ResponseList)_WorkResponses.Clone();

        _ResponsesListBox.DataSource = _WorkResponses;
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }

        _UpdateControls();
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
      finally
      {
        this.Cursor = Cursors.Default;

        if( null != Device )
        {
          Device.Disconnect();
        }
      }
    }

    /// <summary>
    /// Recomputes every control state from the fields and should run after any change to them. Edit
    /// mode and browse mode are mutually exclusive: the edit panel is enabled only while editing,
    /// and the list and data panels only while not editing. Everything stays disabled until the
    /// device is connected and a working list exists.
    /// </summary>
    private void _UpdateControls()
    {
      var connected = DeviceConnected;
      var valid = (connected && (null != _WorkResponses));

      _ResponseEditLayoutPanel.Enabled = (_ModeEdit && valid);
      _ResponsesLayoutPanel.Enabled = (!_ModeEdit && valid);
      _DataLayoutPanel.Enabled = (!_ModeEdit && valid);

      _ResponseEditTextLabel.Enabled = (_ModeEdit && valid);

      // Editing needs exactly one selected item, because the edit handler and Accept both use
      // SelectedIndex.
      var enablededit = (1 == _ResponsesListBox.SelectedItems.Count);
      _ResponseEditButton.Enabled = (!_ModeEdit && valid && enablededit);

      var datachanged = false;
      if( null != _OriginalResponses )
      {
        datachanged = (!_OriginalResponses.Equals(_WorkResponses));
      }
      // Write is enabled only while the working list differs from the baseline. If no baseline
      // exists, datachanged stays false.
      _DataWriteButton.Enabled = (valid && datachanged);

      if( !_ModeEdit )
      {
        _ResponseEditHintTextLabel.Text = string.Empty;
      }

      if( datachanged )
      {
        _ResponsesTextLabel.Text = "Responses ( not written to instrument )";
      }
      else
      {
        _ResponsesTextLabel.Text = "Responses";
      }

      if( valid )
      {
        var fmt = "{0} / {1}";
        // For example, 12 entries show "12 / 50".
        var txt = string.Format(fmt, _WorkResponses.Count, _MaxResponses);
        _ResponsesCountLabel.Text = txt;
      }
      else
      {
        _ResponsesCountLabel.Text = string.Empty;
      }
    }

    /// <summary>
    /// With MultiExtended selection, SelectedItem is the first selected entry, and it is null when
    /// nothing is selected.
    /// </summary>
    private void _ResponsesListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      var selitem = (ResponseItem)_ResponsesListBox.SelectedItem;
      if( null == selitem )
      {
        return;
      }

      var selidx = _ResponsesListBox.SelectedIndex;
      // The ident shown is based on list position, not the item's stored Ident: index 2 gives
      // "User 03". This is the same numbering that export and write apply.
      _IdentTextBox.Text = string.Format("User {0:D2}", (selidx+1));
      _CommonNameTextBox.Text = selitem.CommonName;
      _DisplayNameTextBox.Text = selitem.DisplayName;
      _FactorTextBox.Text = selitem.Factor;

      _UpdateControls();
    }

    private void _DataOpenOutputFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        var folder = ProgramSettings.ResponsesOutputFolder;
        // Creates the folder first so Explorer opens an existing path.
        Directory.CreateDirectory(folder);
        Process.Start("explorer.exe", folder);
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
    }
    #endregion

    #region designer
    protected override void Dispose(bool disposing)
    {
      if( disposing && ( null != components ) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a three-column outer table: the list column and the edit column share one inner
    /// table, followed by a separator and the button column. It also wires the click, selection and
    /// text-changed handlers used below.
    /// </summary>
    private void InitializeComponent()
    {
            _LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _DataLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _DataSeparator2 = new Norletec.Gui.SeparatorLine();
            _DataReadButton = new System.Windows.Forms.Button();
            _DataWriteButton = new System.Windows.Forms.Button();
            _DataOpenOutputFolderLink = new System.Windows.Forms.LinkLabel();
            _DataSeparator3 = new Norletec.Gui.SeparatorLine();
            _ResponseAddButton = new System.Windows.Forms.Button();
            _ResponseEditButton = new System.Windows.Forms.Button();
            _SeparatorLine4 = new Norletec.Gui.SeparatorLine();
            _ImportResponsesButton = new System.Windows.Forms.Button();
            _AddToResponsesButton = new System.Windows.Forms.Button();
            _ExportResponsesButton = new System.Windows.Forms.Button();
            _ResponseRemoveButton = new System.Windows.Forms.Button();
            _SeparatorLine1 = new Norletec.Gui.SeparatorLine();
            _ColumnsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _ResponsesLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _ResponsesTextLabel = new System.Windows.Forms.Label();
            _ResponsesListBox = new Norletec.Instruments.Ppid.ResponseListBox();
            _ResponsesCountLabel = new System.Windows.Forms.Label();
            _ResponseEditLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _CommonNameTextLabel = new System.Windows.Forms.Label();
            _DisplayNameTextLabel = new System.Windows.Forms.Label();
            _FactorTextLabel = new System.Windows.Forms.Label();
            _CommonNameTextBox = new System.Windows.Forms.TextBox();
            _DisplayNameTextBox = new System.Windows.Forms.TextBox();
            _FactorTextBox = new System.Windows.Forms.TextBox();
            _ResponseEditHintTextLabel = new System.Windows.Forms.Label();
            _IdentTextLabel = new System.Windows.Forms.Label();
            _IdentTextBox = new System.Windows.Forms.TextBox();
            _ResponseEditTextLabel = new System.Windows.Forms.Label();
            _AcceptEditButton = new System.Windows.Forms.Button();
            _CancelEditButton = new System.Windows.Forms.Button();
            _LayoutPanel.SuspendLayout();
            _DataLayoutPanel.SuspendLayout();
            _ColumnsLayoutPanel.SuspendLayout();
            _ResponsesLayoutPanel.SuspendLayout();
            _ResponseEditLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            _LayoutPanel.ColumnCount = 3;
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _LayoutPanel.Controls.Add(_DataLayoutPanel, 2, 0);
            _LayoutPanel.Controls.Add(_SeparatorLine1, 1, 0);
            _LayoutPanel.Controls.Add(_ColumnsLayoutPanel, 0, 0);
            _LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _LayoutPanel.Location = new System.Drawing.Point(6, 60);
            _LayoutPanel.Name = "_LayoutPanel";
            _LayoutPanel.RowCount = 1;
            _LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _LayoutPanel.Size = new System.Drawing.Size(788, 484);
            _LayoutPanel.TabIndex = 1;
            // 
            // _DataLayoutPanel
            // 
            _DataLayoutPanel.AutoSize = true;
            _DataLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _DataLayoutPanel.ColumnCount = 1;
            _DataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _DataLayoutPanel.Controls.Add(_DataSeparator2, 0, 3);
            _DataLayoutPanel.Controls.Add(_DataReadButton, 0, 0);
            _DataLayoutPanel.Controls.Add(_DataWriteButton, 0, 1);
            _DataLayoutPanel.Controls.Add(_DataOpenOutputFolderLink, 0, 13);
            _DataLayoutPanel.Controls.Add(_DataSeparator3, 0, 12);
            _DataLayoutPanel.Controls.Add(_ResponseAddButton, 0, 4);
            _DataLayoutPanel.Controls.Add(_ResponseEditButton, 0, 5);
            _DataLayoutPanel.Controls.Add(_SeparatorLine4, 0, 7);
            _DataLayoutPanel.Controls.Add(_ImportResponsesButton, 0, 8);
            _DataLayoutPanel.Controls.Add(_AddToResponsesButton, 0, 9);
            _DataLayoutPanel.Controls.Add(_ExportResponsesButton, 0, 10);
            _DataLayoutPanel.Controls.Add(_ResponseRemoveButton, 0, 6);
            _DataLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _DataLayoutPanel.Location = new System.Drawing.Point(640, 0);
            _DataLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _DataLayoutPanel.Name = "_DataLayoutPanel";
            _DataLayoutPanel.RowCount = 15;
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _DataLayoutPanel.Size = new System.Drawing.Size(148, 484);
            _DataLayoutPanel.TabIndex = 27;
            // 
            // _DataSeparator2
            // 
            _DataSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            _DataSeparator2.Location = new System.Drawing.Point(3, 71);
            _DataSeparator2.Name = "_DataSeparator2";
            _DataSeparator2.Size = new System.Drawing.Size(142, 4);
            _DataSeparator2.TabIndex = 34;
            _DataSeparator2.Text = "_SeparatorLine";
            // 
            // _DataReadButton
            // 
            _DataReadButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _DataReadButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _DataReadButton.Location = new System.Drawing.Point(3, 3);
            _DataReadButton.Name = "_DataReadButton";
            _DataReadButton.Size = new System.Drawing.Size(142, 28);
            _DataReadButton.TabIndex = 28;
            _DataReadButton.Text = "Read from instrument";
            _DataReadButton.UseVisualStyleBackColor = true;
            _DataReadButton.Click += new System.EventHandler(_DataReadButton_Click);
            // 
            // _DataWriteButton
            // 
            _DataWriteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _DataWriteButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _DataWriteButton.Location = new System.Drawing.Point(3, 37);
            _DataWriteButton.Name = "_DataWriteButton";
            _DataWriteButton.Size = new System.Drawing.Size(142, 28);
            _DataWriteButton.TabIndex = 28;
            _DataWriteButton.Text = "Write to instrument";
            _DataWriteButton.UseVisualStyleBackColor = true;
            _DataWriteButton.Click += new System.EventHandler(_DataWriteButton_Click);
            // 
            // _DataOpenOutputFolderLink
            // 
            _DataOpenOutputFolderLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            _DataOpenOutputFolderLink.AutoSize = true;
            _DataOpenOutputFolderLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _DataOpenOutputFolderLink.LinkColor = System.Drawing.Color.SteelBlue;
            _DataOpenOutputFolderLink.Location = new System.Drawing.Point(3, 467);
            _DataOpenOutputFolderLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            _DataOpenOutputFolderLink.Name = "_DataOpenOutputFolderLink";
            _DataOpenOutputFolderLink.Size = new System.Drawing.Size(129, 14);
            _DataOpenOutputFolderLink.TabIndex = 24;
            _DataOpenOutputFolderLink.TabStop = true;
            _DataOpenOutputFolderLink.Text = "Open response folder ";
            _DataOpenOutputFolderLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            _DataOpenOutputFolderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_DataOpenOutputFolderLink_LinkClicked);
            // 
            // _DataSeparator3
            // 
            _DataSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
            _DataSeparator3.Location = new System.Drawing.Point(3, 454);
            _DataSeparator3.Name = "_DataSeparator3";
            _DataSeparator3.Size = new System.Drawing.Size(142, 4);
            _DataSeparator3.TabIndex = 30;
            _DataSeparator3.Text = "_SeparatorLine";
            // 
            // _ResponseAddButton
            // 
            _ResponseAddButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponseAddButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _ResponseAddButton.Location = new System.Drawing.Point(3, 81);
            _ResponseAddButton.Name = "_ResponseAddButton";
            _ResponseAddButton.Size = new System.Drawing.Size(142, 28);
            _ResponseAddButton.TabIndex = 33;
            _ResponseAddButton.Text = "Add new response";
            _ResponseAddButton.UseVisualStyleBackColor = true;
            _ResponseAddButton.Click += new System.EventHandler(_ResponseAddButton_Click);
            // 
            // _ResponseEditButton
            // 
            _ResponseEditButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponseEditButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _ResponseEditButton.Location = new System.Drawing.Point(3, 115);
            _ResponseEditButton.Name = "_ResponseEditButton";
            _ResponseEditButton.Size = new System.Drawing.Size(142, 28);
            _ResponseEditButton.TabIndex = 33;
            _ResponseEditButton.Text = "Edit response";
            _ResponseEditButton.UseVisualStyleBackColor = true;
            _ResponseEditButton.Click += new System.EventHandler(_ResponseEditButton_Click);
            // 
            // _SeparatorLine4
            // 
            _SeparatorLine4.Dock = System.Windows.Forms.DockStyle.Top;
            _SeparatorLine4.Location = new System.Drawing.Point(3, 183);
            _SeparatorLine4.Name = "_SeparatorLine4";
            _SeparatorLine4.Size = new System.Drawing.Size(142, 10);
            _SeparatorLine4.TabIndex = 35;
            _SeparatorLine4.Text = "_SeparatorLine4";
            // 
            // _ImportResponsesButton
            // 
            _ImportResponsesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _ImportResponsesButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _ImportResponsesButton.Location = new System.Drawing.Point(3, 199);
            _ImportResponsesButton.Name = "_ImportResponsesButton";
            _ImportResponsesButton.Size = new System.Drawing.Size(142, 28);
            _ImportResponsesButton.TabIndex = 37;
            _ImportResponsesButton.Text = "Import from file";
            _ImportResponsesButton.UseVisualStyleBackColor = true;
            _ImportResponsesButton.Click += new System.EventHandler(_ImportResponsesButton_Click);
            // 
            // _AddToResponsesButton
            // 
            _AddToResponsesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _AddToResponsesButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _AddToResponsesButton.Location = new System.Drawing.Point(3, 233);
            _AddToResponsesButton.Name = "_AddToResponsesButton";
            _AddToResponsesButton.Size = new System.Drawing.Size(142, 28);
            _AddToResponsesButton.TabIndex = 37;
            _AddToResponsesButton.Text = "Add from file";
            _AddToResponsesButton.UseVisualStyleBackColor = true;
            _AddToResponsesButton.Click += new System.EventHandler(_AddToResponsesButton_Click);
            // 
            // _ExportResponsesButton
            // 
            _ExportResponsesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _ExportResponsesButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _ExportResponsesButton.Location = new System.Drawing.Point(3, 267);
            _ExportResponsesButton.Name = "_ExportResponsesButton";
            _ExportResponsesButton.Size = new System.Drawing.Size(142, 28);
            _ExportResponsesButton.TabIndex = 37;
            _ExportResponsesButton.Text = "Export to file";
            _ExportResponsesButton.UseVisualStyleBackColor = true;
            _ExportResponsesButton.Click += new System.EventHandler(_ExportResponsesButton_Click);
            // 
            // _ResponseRemoveButton
            // 
            _ResponseRemoveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponseRemoveButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _ResponseRemoveButton.Location = new System.Drawing.Point(3, 149);
            _ResponseRemoveButton.Name = "_ResponseRemoveButton";
            _ResponseRemoveButton.Size = new System.Drawing.Size(142, 28);
            _ResponseRemoveButton.TabIndex = 33;
            _ResponseRemoveButton.Text = "Remove response";
            _ResponseRemoveButton.UseVisualStyleBackColor = true;
            _ResponseRemoveButton.Click += new System.EventHandler(_ResponseRemoveButton_Click);
            // 
            // _SeparatorLine1
            // 
            _SeparatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            _SeparatorLine1.Location = new System.Drawing.Point(629, 3);
            _SeparatorLine1.Name = "_SeparatorLine1";
            _SeparatorLine1.Size = new System.Drawing.Size(8, 478);
            _SeparatorLine1.TabIndex = 29;
            _SeparatorLine1.Text = "_SeparatorLine1";
            // 
            // _ColumnsLayoutPanel
            // 
            _ColumnsLayoutPanel.ColumnCount = 3;
            _ColumnsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _ColumnsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            _ColumnsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            _ColumnsLayoutPanel.Controls.Add(_ResponsesLayoutPanel, 0, 0);
            _ColumnsLayoutPanel.Controls.Add(_ResponseEditLayoutPanel, 2, 0);
            _ColumnsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ColumnsLayoutPanel.Location = new System.Drawing.Point(3, 3);
            _ColumnsLayoutPanel.Name = "_ColumnsLayoutPanel";
            _ColumnsLayoutPanel.RowCount = 1;
            _ColumnsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _ColumnsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ColumnsLayoutPanel.Size = new System.Drawing.Size(620, 478);
            _ColumnsLayoutPanel.TabIndex = 30;
            // 
            // _ResponsesLayoutPanel
            // 
            _ResponsesLayoutPanel.ColumnCount = 1;
            _ResponsesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _ResponsesLayoutPanel.Controls.Add(_ResponsesTextLabel, 0, 1);
            _ResponsesLayoutPanel.Controls.Add(_ResponsesListBox, 0, 3);
            _ResponsesLayoutPanel.Controls.Add(_ResponsesCountLabel, 0, 2);
            _ResponsesLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponsesLayoutPanel.Location = new System.Drawing.Point(3, 3);
            _ResponsesLayoutPanel.Name = "_ResponsesLayoutPanel";
            _ResponsesLayoutPanel.RowCount = 4;
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponsesLayoutPanel.Size = new System.Drawing.Size(299, 472);
            _ResponsesLayoutPanel.TabIndex = 31;
            // 
            // _ResponsesTextLabel
            // 
            _ResponsesTextLabel.AutoSize = true;
            _ResponsesTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ResponsesTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _ResponsesTextLabel.Location = new System.Drawing.Point(3, 20);
            _ResponsesTextLabel.Name = "_ResponsesTextLabel";
            _ResponsesTextLabel.Size = new System.Drawing.Size(78, 16);
            _ResponsesTextLabel.TabIndex = 34;
            _ResponsesTextLabel.Text = "Responses";
            // 
            // _ResponsesListBox
            // 
            _ResponsesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _ResponsesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponsesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            _ResponsesListBox.FormattingEnabled = true;
            _ResponsesListBox.IntegralHeight = false;
            _ResponsesListBox.ItemHeight = 46;
            _ResponsesListBox.Location = new System.Drawing.Point(3, 59);
            _ResponsesListBox.Name = "_ResponsesListBox";
            _ResponsesListBox.ScrollAlwaysVisible = true;
            _ResponsesListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            _ResponsesListBox.Size = new System.Drawing.Size(297, 410);
            _ResponsesListBox.TabIndex = 36;
            _ResponsesListBox.SelectedIndexChanged += new System.EventHandler(_ResponsesListBox_SelectedIndexChanged);
            // 
            // _ResponsesCountLabel
            // 
            _ResponsesCountLabel.AutoSize = true;
            _ResponsesCountLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ResponsesCountLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _ResponsesCountLabel.Location = new System.Drawing.Point(3, 36);
            _ResponsesCountLabel.Name = "_ResponsesCountLabel";
            _ResponsesCountLabel.Size = new System.Drawing.Size(64, 16);
            _ResponsesCountLabel.TabIndex = 34;
            _ResponsesCountLabel.Text = "10 / 100";
            // 
            // _ResponseEditLayoutPanel
            // 
            _ResponseEditLayoutPanel.ColumnCount = 4;
            _ResponseEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _ResponseEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _ResponseEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            _ResponseEditLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.Controls.Add(_CommonNameTextLabel, 0, 4);
            _ResponseEditLayoutPanel.Controls.Add(_DisplayNameTextLabel, 0, 5);
            _ResponseEditLayoutPanel.Controls.Add(_FactorTextLabel, 0, 6);
            _ResponseEditLayoutPanel.Controls.Add(_CommonNameTextBox, 2, 4);
            _ResponseEditLayoutPanel.Controls.Add(_DisplayNameTextBox, 2, 5);
            _ResponseEditLayoutPanel.Controls.Add(_FactorTextBox, 2, 6);
            _ResponseEditLayoutPanel.Controls.Add(_ResponseEditHintTextLabel, 0, 8);
            _ResponseEditLayoutPanel.Controls.Add(_IdentTextLabel, 0, 3);
            _ResponseEditLayoutPanel.Controls.Add(_IdentTextBox, 2, 3);
            _ResponseEditLayoutPanel.Controls.Add(_ResponseEditTextLabel, 0, 1);
            _ResponseEditLayoutPanel.Controls.Add(_AcceptEditButton, 2, 10);
            _ResponseEditLayoutPanel.Controls.Add(_CancelEditButton, 2, 11);
            _ResponseEditLayoutPanel.Location = new System.Drawing.Point(318, 3);
            _ResponseEditLayoutPanel.Name = "_ResponseEditLayoutPanel";
            _ResponseEditLayoutPanel.RowCount = 13;
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _ResponseEditLayoutPanel.Size = new System.Drawing.Size(299, 472);
            _ResponseEditLayoutPanel.TabIndex = 30;
            // 
            // _CommonNameTextLabel
            // 
            _CommonNameTextLabel.AutoSize = true;
            _CommonNameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _CommonNameTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _CommonNameTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _CommonNameTextLabel.Location = new System.Drawing.Point(3, 83);
            _CommonNameTextLabel.Name = "_CommonNameTextLabel";
            _CommonNameTextLabel.Size = new System.Drawing.Size(101, 27);
            _CommonNameTextLabel.TabIndex = 0;
            _CommonNameTextLabel.Text = "Common name";
            // 
            // _DisplayNameTextLabel
            // 
            _DisplayNameTextLabel.AutoSize = true;
            _DisplayNameTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _DisplayNameTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _DisplayNameTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _DisplayNameTextLabel.Location = new System.Drawing.Point(3, 110);
            _DisplayNameTextLabel.Name = "_DisplayNameTextLabel";
            _DisplayNameTextLabel.Size = new System.Drawing.Size(101, 27);
            _DisplayNameTextLabel.TabIndex = 0;
            _DisplayNameTextLabel.Text = "Display name";
            // 
            // _FactorTextLabel
            // 
            _FactorTextLabel.AutoSize = true;
            _FactorTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _FactorTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _FactorTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _FactorTextLabel.Location = new System.Drawing.Point(3, 137);
            _FactorTextLabel.Name = "_FactorTextLabel";
            _FactorTextLabel.Size = new System.Drawing.Size(101, 27);
            _FactorTextLabel.TabIndex = 0;
            _FactorTextLabel.Text = "Factor";
            // 
            // _CommonNameTextBox
            // 
            _CommonNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _CommonNameTextBox.Location = new System.Drawing.Point(130, 86);
            _CommonNameTextBox.Name = "_CommonNameTextBox";
            _CommonNameTextBox.Size = new System.Drawing.Size(164, 21);
            _CommonNameTextBox.TabIndex = 1;
            _CommonNameTextBox.TextChanged += new System.EventHandler(_EditTextBox_TextChanged);
            // 
            // _DisplayNameTextBox
            // 
            _DisplayNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _DisplayNameTextBox.Location = new System.Drawing.Point(130, 113);
            _DisplayNameTextBox.Name = "_DisplayNameTextBox";
            _DisplayNameTextBox.Size = new System.Drawing.Size(164, 21);
            _DisplayNameTextBox.TabIndex = 1;
            _DisplayNameTextBox.TextChanged += new System.EventHandler(_EditTextBox_TextChanged);
            // 
            // _FactorTextBox
            // 
            _FactorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _FactorTextBox.Location = new System.Drawing.Point(130, 140);
            _FactorTextBox.Name = "_FactorTextBox";
            _FactorTextBox.Size = new System.Drawing.Size(164, 21);
            _FactorTextBox.TabIndex = 1;
            _FactorTextBox.TextChanged += new System.EventHandler(_EditTextBox_TextChanged);
            // 
            // _ResponseEditHintTextLabel
            // 
            _ResponseEditHintTextLabel.AutoEllipsis = true;
            _ResponseEditLayoutPanel.SetColumnSpan(_ResponseEditHintTextLabel, 3);
            _ResponseEditHintTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ResponseEditHintTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ResponseEditHintTextLabel.ForeColor = System.Drawing.Color.Red;
            _ResponseEditHintTextLabel.Location = new System.Drawing.Point(3, 184);
            _ResponseEditHintTextLabel.Name = "_ResponseEditHintTextLabel";
            _ResponseEditLayoutPanel.SetRowSpan(_ResponseEditHintTextLabel, 2);
            _ResponseEditHintTextLabel.Size = new System.Drawing.Size(291, 40);
            _ResponseEditHintTextLabel.TabIndex = 2;
            _ResponseEditHintTextLabel.Text = "<hint>";
            // 
            // _IdentTextLabel
            // 
            _IdentTextLabel.AutoSize = true;
            _IdentTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _IdentTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _IdentTextLabel.Location = new System.Drawing.Point(3, 56);
            _IdentTextLabel.Name = "_IdentTextLabel";
            _IdentTextLabel.Size = new System.Drawing.Size(43, 16);
            _IdentTextLabel.TabIndex = 34;
            _IdentTextLabel.Text = "Ident";
            // 
            // _IdentTextBox
            // 
            _IdentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            _IdentTextBox.Location = new System.Drawing.Point(130, 59);
            _IdentTextBox.Name = "_IdentTextBox";
            _IdentTextBox.ReadOnly = true;
            _IdentTextBox.Size = new System.Drawing.Size(164, 21);
            _IdentTextBox.TabIndex = 35;
            // 
            // _ResponseEditTextLabel
            // 
            _ResponseEditTextLabel.AutoSize = true;
            _ResponseEditLayoutPanel.SetColumnSpan(_ResponseEditTextLabel, 3);
            _ResponseEditTextLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ResponseEditTextLabel.ForeColor = System.Drawing.Color.SteelBlue;
            _ResponseEditTextLabel.Location = new System.Drawing.Point(3, 20);
            _ResponseEditTextLabel.Name = "_ResponseEditTextLabel";
            _ResponseEditTextLabel.Size = new System.Drawing.Size(155, 16);
            _ResponseEditTextLabel.TabIndex = 34;
            _ResponseEditTextLabel.Text = "Edit selected response";
            // 
            // _AcceptEditButton
            // 
            _AcceptEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _AcceptEditButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _AcceptEditButton.Location = new System.Drawing.Point(154, 227);
            _AcceptEditButton.Name = "_AcceptEditButton";
            _AcceptEditButton.Size = new System.Drawing.Size(140, 28);
            _AcceptEditButton.TabIndex = 37;
            _AcceptEditButton.Text = "Accept";
            _AcceptEditButton.UseVisualStyleBackColor = true;
            _AcceptEditButton.Click += new System.EventHandler(_AcceptEditButton_Click);
            // 
            // _CancelEditButton
            // 
            _CancelEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _CancelEditButton.Font = new System.Drawing.Font("Tahoma", 9F);
            _CancelEditButton.Location = new System.Drawing.Point(154, 261);
            _CancelEditButton.Name = "_CancelEditButton";
            _CancelEditButton.Size = new System.Drawing.Size(140, 28);
            _CancelEditButton.TabIndex = 37;
            _CancelEditButton.Text = "Cancel";
            _CancelEditButton.UseVisualStyleBackColor = true;
            _CancelEditButton.Click += new System.EventHandler(_CancelEditButton_Click);
            // 
            // PageUserResponseList
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(_LayoutPanel);
            this.Name = "PageUserResponseList";
            this.Controls.SetChildIndex(_LayoutPanel, 0);
            _LayoutPanel.ResumeLayout(false);
            _LayoutPanel.PerformLayout();
            _DataLayoutPanel.ResumeLayout(false);
            _DataLayoutPanel.PerformLayout();
            _ColumnsLayoutPanel.ResumeLayout(false);
            _ResponsesLayoutPanel.ResumeLayout(false);
            _ResponsesLayoutPanel.PerformLayout();
            _ResponseEditLayoutPanel.ResumeLayout(false);
            _ResponseEditLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    /// <summary>
    /// Starts edit mode for a new entry without touching the list; the entry is appended only on
    /// Accept. With 3 entries the proposed ident is "User 04", and with 100 it is "User 100", since
    /// D2 only pads to two digits.
    /// </summary>
    private void _ResponseAddButton_Click(object sender, EventArgs e)
    {
      var count = _WorkResponses.Count;
      var number = count + 1;
      var ident = string.Format("User {0:D2}", number);
      _EditedResponseItem = new ResponseItem(ident, "Common", "Display", "1.00");
      // The Added tag tells _AcceptEditButton_Click to append the entry instead of replacing one.
      _EditedResponseItem.SetTagAdded();

      _IdentTextBox.Text = _EditedResponseItem.Ident;
      _CommonNameTextBox.Text = _EditedResponseItem.CommonName;
      _DisplayNameTextBox.Text = _EditedResponseItem.DisplayName;
      // Setting the text boxes raises _EditTextBox_TextChanged, which validates the defaults and
      // sets the Accept button and the hint.
      _FactorTextBox.Text = _EditedResponseItem.Factor;

      _ModeEdit = true;
      
      _UpdateControls();
    }

    /// <summary>
    /// The text boxes already hold this item's values from the selection handler, so only a clone
    /// is tagged. The list itself stays unchanged until Accept.
    /// </summary>
    private void _ResponseEditButton_Click(object sender, EventArgs e)
    {
      var selidx = _ResponsesListBox.SelectedIndex;
      var selitem = (ResponseItem)_WorkResponses[selidx].Clone();
      selitem.SetTagEdit();

      _EditedResponseItem = selitem;

      _ModeEdit = true;
      _UpdateControls();
    }

    private void _ResponseRemoveButton_Click(object sender, EventArgs e)
    {
      // Removes every selected entry from the working list. The list box is refreshed only once,
      // after the loop.
      foreach( ResponseItem item in _ResponsesListBox.SelectedItems )
      {
        _WorkResponses.Remove(item);
      }
      _ResponsesListBox.UpdateItems();

      _UpdateControls();
    }

    /// <summary>
    /// The tag on _EditedResponseItem only picks the branch; the stored entry is always rebuilt
    /// from the text boxes.
    /// </summary>
    private void _AcceptEditButton_Click(object sender, EventArgs e)
    {
      if( null == _EditedResponseItem )
      {
        return;
      }

      // added
      if( _EditedResponseItem.IsTagAdded )
      {
        // The new entry goes at the end and is then selected. Selecting it fires the selection
        // handler, which rewrites the ident box from its position.
        var nextitem = _GetResponseFromEditTextBoxes();
        _WorkResponses.Add(nextitem);
        _ResponsesListBox.UpdateItems();

        // select
        var selidx = _WorkResponses.Count-1;
        _ResponsesListBox.SelectedIndex = selidx;
      }

      // edited
      if( _EditedResponseItem.IsTagEdit )
      {
        // Replaces the entry at the current selection, which _UpdateControls limited to a single
        // item when editing started.
        var selidx = _ResponsesListBox.SelectedIndex;
        var nextitem = _GetResponseFromEditTextBoxes();
        _WorkResponses[selidx] = nextitem;
        _ResponsesListBox.UpdateItems();

        // select
        _ResponsesListBox.SelectedIndex = selidx;
      }

      // reset
      _EditedResponseItem = null;
      _ModeEdit = false;
      _UpdateControls();
    }

    private void _CancelEditButton_Click(object sender, EventArgs e)
    {
      // reset
      _EditedResponseItem = null;
      _ModeEdit = false;
      _UpdateControls();
    }

    /// <summary>
    /// All three checks always run, because &amp;= evaluates its right side. Each failing check
    /// overwrites the hint, so the last failure wins: factor over display name over common name. If
    /// every check passes the hint stays empty, which clears the label.
    /// </summary>
    private void _EditTextBox_TextChanged(object sender, EventArgs e)
    {
      var valid = true;
      var text = string.Empty;

      valid &= _CheckCommonNameText(ref text);
      valid &= _CheckDisplayNameText(ref text);
      valid &= _CheckFactorText(ref text);

      // hint
      _AcceptEditButton.Enabled = valid;
      _ResponseEditHintTextLabel.Text = text;
    }

    /// <summary>
    /// Rules are checked in order: not empty, no longer than MaxCommonNameLength (a name of exactly
    /// that length passes), then only allowed characters. Only a failure writes hinttext.
    /// </summary>
    private bool _CheckCommonNameText(ref string hinttext)
    {
      var text = _CommonNameTextBox.Text;
      var valid = true;

      if( string.IsNullOrEmpty(text) )
      {
        hinttext = "Common name\nmust NOT be empty";
        valid = false;
      }
      else if( ResponseItem.MaxCommonNameLength < text.Length )
      {
        hinttext = "Common name\nmust be less than " + ResponseItem.MaxCommonNameLength + " characters";
        valid = false;
      }
      else
      {
        string invalidchars = string.Empty;
        var result = _IsNameTextValid(text, out invalidchars);
        if( !result )
        {
          hinttext = "Common name\ninvalid characters : " + invalidchars;
        }
        valid &= result;
      }

      return valid;
    }

    /// <summary>
    /// Uses the same rules as the common name check, but with MaxDisplayNameLength.
    /// </summary>
    private bool _CheckDisplayNameText(ref string hinttext)
    {
      var text = _DisplayNameTextBox.Text;
      var valid = true;

      if( string.IsNullOrEmpty(text) )
      {
        hinttext = "Display name\nmust NOT be empty";
        valid = false;
      }
      else if( ResponseItem.MaxDisplayNameLength < text.Length )
      {
        hinttext = "Display name\nmust be less than " + ResponseItem.MaxDisplayNameLength + " characters";
        valid = false;
      }
      else
      {
        string invalidchars = string.Empty;
        var result = _IsNameTextValid(text, out invalidchars);
        if( !result )
        {
          hinttext = "Display name\ninvalid characters : " + invalidchars;
        }
        valid &= result;
      }

      return valid;
    }

    /// <summary>
    /// A comma is rejected before parsing, so "1,50" gets the x.xx hint. Otherwise the text is
    /// parsed with the invariant culture and NumberStyles.Float, which accepts a sign, a decimal
    /// point, an exponent and surrounding spaces: " 2.5 " and "1e0" both pass. The parsed value
    /// must then lie within MinFactor to MaxFactor inclusive.
    /// </summary>
    private bool _CheckFactorText(ref string hinttext)
    {
      var text = _FactorTextBox.Text;
      var floatstyle = NumberStyles.Float;
      var provider = NumberFormatInfo.InvariantInfo;
      var value = 1.0f;

      var valid = true;

      if( text.Contains(",") )
      {
        hinttext = "Factor\nmust be typed in in format x.xx";
        valid = false;
      }
      else
      {
        var result = float.TryParse(text, floatstyle, provider, out value);
        if( !result )
        {
          hinttext = "Factor\nmust be a numeric value";
        }
        valid &= result;
      }

      // The range test runs only on a successfully parsed value, so a parse failure keeps its own
      // hint.
      if( valid )
      {
        var result = true;

        result &= (ResponseItem.MinFactor <= value);
        result &= (ResponseItem.MaxFactor >= value);
        if( !result )
        {
          var fmt = "Factor\nmust be between {0:F2} and {1:F2}";
          hinttext = string.Format(fmt, ResponseItem.MinFactor, ResponseItem.MaxFactor);
        }

        valid &= result;
      }

      return valid;
    }

    /// <summary>
    /// Relies on _CheckFactorText having accepted the factor text, since float.Parse throws
    /// otherwise. The value is passed on as a string formatted through ToDeviceString with "F2".
    /// </summary>
    private ResponseItem _GetResponseFromEditTextBoxes()
    {
      var ident = _IdentTextBox.Text;
      var commonname = _CommonNameTextBox.Text;
      var displayname = _DisplayNameTextBox.Text;

      var floatstyle = NumberStyles.Float;
      var provider = NumberFormatInfo.InvariantInfo;
      var value = float.Parse(_FactorTextBox.Text, floatstyle, provider);

      var deviceformat = value.ToDeviceString("F2");

      var item = new ResponseItem(ident, commonname, displayname, deviceformat);

      return item;
    }

    /// <summary>
    /// Checks each character against the allowed set of space, digits, ASCII letters, '.', ':' and
    /// '-'. Every offending character is appended, repeats included: "a_b_" reports "__". Empty
    /// text returns false with no characters reported.
    /// </summary>
    private bool _IsNameTextValid(string text, out string invalidchars)
    {
      invalidchars = string.Empty;

      if( string.IsNullOrEmpty(text) )
      {
        return false;
      }

      var validchars = " 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz.:-";
      var valid = true;
      foreach( var c in text )
      {
        if( -1 == validchars.IndexOf(c) )
        {
          invalidchars += c;
          valid = false;
        }
      }

      return valid;
    }

    /// <summary>
    /// Replaces the contents of the working list in place, so the list box binding stays valid. The
    /// baseline is not touched, so the imported entries count as unwritten changes until written.
    /// </summary>
    private void _ImportResponsesButton_Click(object sender, EventArgs e)
    {
      try
      {
        if( null == _WorkResponses )
        {
          return;
        }

        var filepath = ProgramSettings.ResponsesOutputFolder;
        Directory.CreateDirectory(filepath);

        // The dialog opens in the responses output folder, which is created first so that it
        // exists.
        var dialog = new OpenFileDialog();

        dialog.RestoreDirectory = true;
        dialog.Title = "Import responses from ..";
        dialog.CheckPathExists = true;
        dialog.Filter = "Xml file (*.xml)|*.xml|All files (*.*)|*.*";
        dialog.DefaultExt = ".xml";
        dialog.InitialDirectory = filepath;

        var result = dialog.ShowDialog(this);
        if( DialogResult.OK != result )
        {
          return;
        }

        filepath = dialog.FileName;

        var doc = new DeviceXmlDocument();
        doc.Load(filepath);
        var resplist = ResponseList.ParseFromXml(doc);

        _WorkResponses.Clear();
        _WorkResponses.AddRange(resplist);
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }

        var text = "Responses imported from : " + filepath;
        StatusText = text;
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
      finally
      {
        _UpdateControls();
      }
    }

    /// <summary>
    /// Same as import, except the file's entries are appended to the working list, and the first
    /// entry is selected afterwards rather than the new ones.
    /// </summary>
    private void _AddToResponsesButton_Click(object sender, EventArgs e)
    {
      try
      {
        if( null == _WorkResponses )
        {
          return;
        }

        var filepath = ProgramSettings.ResponsesOutputFolder;
        Directory.CreateDirectory(filepath);

        var dialog = new OpenFileDialog();

        dialog.RestoreDirectory = true;
        dialog.Title = "Add responses from ..";
        dialog.CheckPathExists = true;
        dialog.Filter = "Xml file (*.xml)|*.xml|All files (*.*)|*.*";
        dialog.DefaultExt = ".xml";
        dialog.InitialDirectory = filepath;

        var result = dialog.ShowDialog(this);
        if( DialogResult.OK != result )
        {
          return;
        }

        filepath = dialog.FileName;

        var doc = new DeviceXmlDocument();
        doc.Load(filepath);
        var resplist = ResponseList.ParseFromXml(doc);

        _WorkResponses.AddRange(resplist);
        _ResponsesListBox.UpdateItems();

        if( 0 < _WorkResponses.Count )
        {
          _ResponsesListBox.SelectedIndex = 0;
        }

        var text = "Responses added from : " + filepath;
        StatusText = text;
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
      finally
      {
        _UpdateControls();
      }
    }

    /// <summary>
    /// Saves the working list as XML, proposing Responses.xml in the output folder. Entries are
    /// renumbered "User 01", "User 02" and so on by position, in new items, so the working list
    /// keeps its own idents.
    /// </summary>
    private void _ExportResponsesButton_Click(object sender, EventArgs e)
    {
      try
      {
        if( null == _WorkResponses )
        {
          return;
        }

        var filepath = Path.Combine(ProgramSettings.ResponsesOutputFolder, "Responses.xml");

        var dir = Path.GetDirectoryName(filepath);
        Directory.CreateDirectory(dir);

        var dialog = new SaveFileDialog();

        dialog.RestoreDirectory = true;
        dialog.Title = "Save responses file as ..";
        dialog.CheckPathExists = true;
        dialog.Filter = "Xml file (*.xml)|*.xml|All files (*.*)|*.*";
        dialog.DefaultExt = ".xml";
        dialog.FileName = Path.GetFileName(filepath);
        dialog.InitialDirectory = Path.GetDirectoryName(filepath);
        dialog.OverwritePrompt = true;

        var result = dialog.ShowDialog(this);
        if( DialogResult.OK != result )
        {
          return;
        }

        filepath = dialog.FileName;

        var list = new ResponseList();
        for( int i=0 ; i<_WorkResponses.Count ; ++i )
        {
          var newitem = _WorkResponses[i];
          var newident = string.Format("User {0:D2}", (i+1));
          var item = new ResponseItem(newident, newitem.CommonName, newitem.DisplayName, newitem.Factor);
          list.Add(item);
        }

        var doc = list.FormatToXml();
        doc.Save(filepath);

        var text = "Responses exported to : " + filepath;
        StatusText = text;
      }
      catch( Exception ex )
      {
        MessageBox.Error(ex);
      }
      finally
      {
        _UpdateControls();
      }
    }

    /// <summary>
    /// The device read runs in the worker. The timeout is raised to 20000 only for the read and
    /// restored in finally, even if the read throws. The list is parsed after Run returns.
    /// </summary>
    private void _OnReadData(out ResponseList list)
    {
      var worker = new WorkerDialog();
      worker.Message = "Reading user response list";

      worker.Function +=
        delegate(WorkerContext context)
      {
        // Reading responselist may be slow
        var timeout = Device.Comm.ReadTimeout;
        Device.Comm.ReadTimeout = 20000;
        try
        {
          Device.ConfigResponseUser.DeviceRead(Device);
        }
        finally
        {
          Device.Comm.ReadTimeout = timeout;
        }
      };

      worker.Run();

      // return
      list = ResponseList.ParseFromXml(Device.ConfigResponseUser);
    }

    /// <summary>
    /// Resets and then re-reads the user responses under the raised timeout, reporting status
    /// before and after. Like the read, it returns the list parsed from the device's config.
    /// </summary>
    private void _OnDefaultData(out ResponseList list)
    {
      var worker = new WorkerDialog();
      worker.Message = "Defaulting user response list";

      worker.Function +=
        delegate(WorkerContext context)
      {
        // starting
        context.Status = "Defaulting started";

        // Default responselist may be slow
        var timeout = Device.Comm.ReadTimeout;
        Device.Comm.ReadTimeout = 20000;
        try
        {
          Device.ConfigResponseUser.DeviceReset(Device);
          Device.ConfigResponseUser.DeviceRead(Device);
        }
        finally
        {
          Device.Comm.ReadTimeout = timeout;
        }

        // complete
        context.Status = "Defaulting complete";
        context.Wait(1);
      };

      worker.Run();

      // return
      list = ResponseList.ParseFromXml(Device.ConfigResponseUser);
    }

    /// <summary>
    /// The order matters. The entries are renumbered "User 01" and up by position, serialized, and
    /// loaded into Device.ConfigResponseUser, which DeviceWrite then sends. After that the
    /// settings' default response is reset and written, the responses are read back, and the
    /// instrument is rebooted. readlist reflects the read-back config, not writelist.
    /// </summary>
    private void _OnWriteData(ResponseList writelist, out ResponseList readlist)
    {
      var worker = new WorkerDialog();
      worker.Message = "Writing user response list";

      worker.Function +=
        delegate(WorkerContext context)
      {
        // starting
        context.Status = "Writing started";

        var newwritelist = new ResponseList();
        for( int i=0 ; i<writelist.Count ; ++i )
        {
          var newitem = writelist[i];
          var newident = string.Format("User {0:D2}", (i+1));
          var item = new ResponseItem(newident, newitem.CommonName, newitem.DisplayName, newitem.Factor);
          newwritelist.Add(item);
        } // for

        // Write responselist may be slow
        var newdoc = newwritelist.FormatToXml();

        // validation of config
        Device.ConfigResponseUser.FromXmlText(newdoc.ToXmlText());

        // write response list
        var timeout = Device.Comm.ReadTimeout;
        Device.Comm.ReadTimeout = 20000;
        try
        {
          Device.ConfigResponseUser.DeviceWrite(Device);

          // re-default, changed responses
          Device.ConfigSettings.SetDefaultResponse();
          Device.ConfigSettings.DeviceWrite(Device);

          // reload written responselist
          Device.ConfigResponseUser.DeviceRead(Device);
        }
        finally
        {
          Device.Comm.ReadTimeout = timeout;
        }

        // reboot instrument
        context.Status = "Reboot instrument";
        // After the reboot command the worker waits 5 and then 1 before finishing, so that the
        // dialog is still showing while the instrument restarts.
        Device.TransmitSafe("system.reboot");
        context.Wait(5);

        // complete
        context.Status = "Writing complete";
        context.Wait(1);
      };

      worker.Run();

      // return
      readlist = ResponseList.ParseFromXml(Device.ConfigResponseUser);
    }
    #endregion

    #region private data
    /// <summary>
    /// The baseline as last read or written. It is replaced only by device loads, never by local
    /// edits.
    /// </summary>
    private ResponseList _OriginalResponses;
    /// <summary>
    /// The list the user edits and the list box is bound to. It is null until the first load, and
    /// the file buttons do nothing while it is null.
    /// </summary>
    private ResponseList _WorkResponses;
    /// <summary>
    /// Maximum entry count, checked only when writing and shown in the count label.
    /// </summary>
    private const int _MaxResponses = 50;
    #endregion

    #region designer
    private IContainer components;
    private TableLayoutPanel _LayoutPanel;
    private TableLayoutPanel _DataLayoutPanel;
    private Button _DataReadButton;
    private Button _DataWriteButton;
    private SeparatorLine _DataSeparator3;
    private LinkLabel _DataOpenOutputFolderLink;
    private SeparatorLine _SeparatorLine1;
    private SeparatorLine _DataSeparator2;
    private Button _ResponseAddButton;
    private Button _ResponseRemoveButton;
    private TableLayoutPanel _ResponseEditLayoutPanel;
    private Label _CommonNameTextLabel;
    private Label _DisplayNameTextLabel;
    private Label _FactorTextLabel;
    private TextBox _CommonNameTextBox;
    private TextBox _DisplayNameTextBox;
    private TextBox _FactorTextBox;
    private Label _ResponseEditHintTextLabel;
    private Label _IdentTextLabel;
    private TextBox _IdentTextBox;
    private Label _ResponseEditTextLabel;
    private Button _ResponseEditButton;
    private Button _AcceptEditButton;
    private Button _CancelEditButton;
    private SeparatorLine _SeparatorLine4;
    private Button _ImportResponsesButton;
    private Button _AddToResponsesButton;
    private Button _ExportResponsesButton;
    private TableLayoutPanel _ColumnsLayoutPanel;
    private TableLayoutPanel _ResponsesLayoutPanel;
    private Label _ResponsesTextLabel;
    private ResponseListBox _ResponsesListBox;
    private Label _ResponsesCountLabel;
    /// <summary>
    /// Non-null only in edit mode; its Added or Edit tag tells Accept whether to append or replace.
    /// </summary>
    private ResponseItem _EditedResponseItem;
    /// <summary>
    /// Switches between the edit panel and the list and data panels in _UpdateControls.
    /// </summary>
    private bool _ModeEdit;
    #endregion
  }
}
