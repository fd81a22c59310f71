/*
 * A base page that reads logged records from a connected instrument into a grid, saves them as a
 * report file, and opens the last report, the report folder or a maps view of the selected rows.
 * The user picks a read period from a popup menu. Its index is kept in _DataPeriodIndex, persisted
 * through OnConfig, and turned into a start time by _GetBeginTime when reading. Subclasses supply
 * the reading, column post-processing and report writing through the virtual On* hooks, and can
 * call ReadData to page records out of the device. OnIdle keeps buttons and links enabled to match
 * the connection, the grid contents, the last saved report and the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Norletec;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;

using MessageBox = Norletec.Gui.MessageBox;


namespace Ppid.Pages
{
  [global::System.ComponentModel.ToolboxItem(false)]
  public partial class PageLoggingBase : PageDeviceBase
  {
    #region Construction
    public PageLoggingBase()
      : base()
    {
      InitializeComponent();
      // The maps link starts hidden; OnIdle shows it only while a subclass has set
      // _AllowMapsViewing.
      _DataOpenMapsLink.Visible = false;
    }
    #endregion


    #region Event handling
    protected override void OnEnterPage()
    {
      base.OnEnterPage();
    }

    protected override void OnLeavePage()
    {
      base.OnLeavePage();
    }

    protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
    {
      base.OnConfig(config, mode, xsection);

      // The current index goes in by ref together with the mode; whatever comes back is re-applied
      // through _SetDataPeriod, which clamps it into the menu's range and refreshes the link text.
      int periodindex = _DataPeriodIndex;
      config.Access(mode, xsection, "dataperiodindex", ref periodindex);
      _SetDataPeriod(periodindex);
    }

    protected override void OnIdle()
    {
      base.OnIdle();

      _DataReadButton.Enabled = DeviceConnected;
      // Saving needs both a connection and bound grid data; the non-short-circuit & on bools gives
      // the same result as &&.
      _DataSaveReportButton.Enabled = (DeviceConnected & (null != _DataGridView.DataSource));
      _DataOpenReportFileLink.Enabled = (null != _LastReportPath);
      _DataOpenMapsLink.Visible = _AllowMapsViewing;
      _DataOpenMapsLink.Enabled = (0 != _DataGridView.SelectedRows.Count);
    }

    private void _DataPeriodLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        ContextMenu menu = new ContextMenu();
        // Each item's Tag holds its position in _DataPeriodTexts, which
        // _DataPeriodLinkMenuItem_Click unboxes as the period index.
        int i = 0;
        foreach (string text in _DataPeriodTexts)
        {
          MenuItem item = menu.MenuItems.Add(text);
          item.Tag = i++;
          item.Click += new System.EventHandler(_DataPeriodLinkMenuItem_Click);
        }
        // MousePosition is in screen coordinates, so it is converted to this control's client
        // coordinates before showing the menu there.
        menu.Show(this, this.PointToClient(MousePosition));
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _DataPeriodLinkMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        MenuItem item = (MenuItem)sender;
        int periodindex = (int)item.Tag;
        _SetDataPeriod(periodindex);
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _DataReadButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (null == Device) return;

        DateTime begin = _GetBeginTime(_DataPeriodIndex);
        // A MinValue begin means the individual-date picker was cancelled, so nothing is read.
        if (DateTime.MinValue == begin) return;

        // The finally block disconnects on every exit path, including exceptions thrown while
        // reading.
        Device.Connect();

        LoggingData data;
        // A false result only warns; whatever was read is still shown.
        if (!OnReadData(out data, begin))
          MessageBox.Warning("Some data could not be readed");

        if (0 == data.DataTable.Rows.Count)
          MessageBox.Info("No items found");

        this.Cursor = Cursors.WaitCursor;

        _DataGridView.DataSource = data.DataTable;
        // Column 0 is hidden. ColumnNames and ColumnUnits are indexed in step with the grid
        // columns, so each header becomes two lines, e.g. name "Temp" and unit "°C" give
        // "Temp\n°C".
        _DataGridView.Columns[0].Visible = false;

        for (int i = 0; i < _DataGridView.Columns.Count; i++)
        {
          var column = _DataGridView.Columns[i];
          column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
          column.HeaderText = data.ColumnNames[i] + "\n" + data.ColumnUnits[i];
        }

        OnReadDataComplete(_DataGridView, data);

        // Freshly read data no longer matches the last saved report, so the path is cleared, which
        // disables the open-report link in OnIdle.
        _LastReportPath = null;
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
      finally
      {
        Cursor = Cursors.Default;
        if (null != Device) Device.Disconnect();
      }
    }
      
    private void _DataSaveReportButton_Click(object sender, EventArgs e)
    {
      string outputpath;
      try
      {
        DateTime time = DateTime.Now;
        // The subclass suggests a full path; its directory is created first so the dialog can open
        // there.
        outputpath = OnCreateReportPath(time);
        string dir = Path.GetDirectoryName(outputpath);
        Directory.CreateDirectory(dir);

        SaveFileDialog dlg = new SaveFileDialog();
        dlg.RestoreDirectory = true;
        dlg.Title = "Save report file as ..";
        dlg.CheckPathExists = true;
        dlg.Filter = "Excel file (*.xlxs)|*.xlsx|All files (*.*)|*.*";
        dlg.DefaultExt = ".xlsx";
        dlg.FileName = Path.GetFileName(outputpath);
        dlg.InitialDirectory = Path.GetDirectoryName(outputpath);
        dlg.OverwritePrompt = true;
        // On cancel, the grid and _LastReportPath stay as they were.
        if (DialogResult.OK != dlg.ShowDialog(this)) return;

        outputpath = dlg.FileName;
        // The same time value that named the suggested file is passed to the report writer.
        OnCreateReport(outputpath, time);
        _LastReportPath = outputpath;
        string s = "Report saved : " + outputpath;
        StatusText = s;

        // Opening after saving is optional; a missing viewer only produces an information message,
        // not an error.
        if (!ProgramSettings.ReportOpenAfterSaving) return;
        if (!File.Exists(ProgramSettings.ReportApplicationPath))
        {
          s = "No Report viewer found";
          MessageBox.Info(s);
          return;
        }

        var app = ProgramSettings.ReportApplicationPath;
        // The path is quoted so that one containing spaces reaches the viewer as a single
        // argument.
        var doc = "\"" + outputpath + "\"";
        Process.Start(app, doc);
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _DataOpenOutputFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        string path = ProgramSettings.ReportOutputFolder;
        // The folder is created first so explorer always receives an existing path.
        Directory.CreateDirectory(path);
        Process.Start("explorer.exe", path);
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _DataOpenReportFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        string outputpath = _LastReportPath;
        // A null or deleted report path does nothing, since File.Exists returns false for both.
        if (!File.Exists(outputpath)) return;

        string app = ProgramSettings.ReportApplicationPath;
        // Unlike after saving, a missing viewer here is raised as an error and shown by the catch.
        if (!File.Exists(app)) throw new Exception("No valid Report viewer selected");
        string doc = "\"" + outputpath + "\"";
        Process.Start(app, doc);
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _DataOpenMapsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        DataGridViewSelectedRowCollection selectedrows = _DataGridView.SelectedRows;
        if (0 == selectedrows.Count) return;

        List<DataRow> datarows = new List<DataRow>();
        foreach (DataGridViewRow gridrow in selectedrows)
        {
          // The grid is bound to a DataTable, so each grid row maps back to its DataRow through
          // the DataRowView.
          var rowview = gridrow.DataBoundItem as DataRowView;
          datarows.Add(rowview.Row);
        }
        if (0 == datarows.Count) return;

        // Open viewer which contain GPS data
        {
          string templatepath = ProgramSettings.TemplateMapsViewerPath;
          bool hasvaliddata = false;
          // The callee reports through the ref flag whether any row had usable position data.
          DeviceReports.OpenMapsViewer(templatepath, Device, datarows, ref hasvaliddata);
          if (!hasvaliddata)
          {
            string s = "No valid GPS data in selected items";
            MessageBox.Info(s);
          }
        }

      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }
    #endregion


    #region Implementation
    /// <summary>
    /// Set after a successful save; cleared by a new read and on device connect. Null disables the
    /// open-report link.
    /// </summary>
    private string _LastReportPath;
    protected bool _AllowMapsViewing;
    /// <summary>
    /// Kept within the bounds of _DataPeriodTexts by _SetDataPeriod.
    /// </summary>
    private int _DataPeriodIndex;

    /// <summary>
    /// The order matters: each position is both the menu item's Tag and the case number in
    /// _GetBeginTime, and the last entry opens a date picker.
    /// </summary>
    private string[] _DataPeriodTexts = new string[] {
      "Today"           // 0
      , "Last 2 days"   // 1
      , "This week"     // 2
      , "Last 2 weeks"   // 3
      , "This month"    // 4
      , "Last 2 month"   // 5
      , "All data"      // 6
      , "Indiviual date" // 7
    };

    private void _SetDataPeriod(int index)
    {
      // Out-of-range input is clamped rather than rejected, e.g. -3 becomes 0 and 12 becomes 7.
      if (0 > index) index = 0;
      if (_DataPeriodTexts.Length <= index) index = _DataPeriodTexts.Length - 1;

      _DataPeriodIndex = index;
      _DataPeriodLink.Text = _DataPeriodTexts[index];
    }

    private DateTime _GetBeginTime(int index)
    {
      DateTime now = DateTime.Now;
      DateTime today = new DateTime(now.Year, now.Month, now.Day);

      DateTime begin = DateTime.MinValue;
      switch (index)
      {
        case 0: begin = today; break;
        case 1: begin = today.AddDays(-1); break;
        // DayOfWeek counts Sunday as 0, so weeks start on Sunday: on a Wednesday this goes back 3
        // days, and case 3 goes a further 7.
        case 2: begin = today.AddDays(-(int)today.DayOfWeek); break;
        case 3: begin = today.AddDays(-(int)today.DayOfWeek - 7); break;
        case 4: begin = new DateTime(now.Year, now.Month, 1); break;
        // The first of this month, stepped back one month, e.g. 15 March gives 1 February, and in
        // January it gives 1 December of the previous year.
        case 5: begin = new DateTime(now.Year, now.Month, 1).AddMonths(-1); break;
        // Fixed earliest start, matching the picker's minimum below.
        case 6: begin = new DateTime(2000, 1, 1); break;

        case 7:
          // Choose from-date
          PickDateTimeDialog dlg = new PickDateTimeDialog();
          dlg.MinDateTime = new DateTime(2000, 1, 1);
          dlg.MaxDateTime = DateTime.Now;
          dlg.Value = today;
          // On cancel, begin stays MinValue, which the read handler treats as "do not read"; the
          // value is taken before the dialog is disposed.
          DialogResult result = dlg.ShowDialog();
          DateTime picked = dlg.Value;
          dlg.Dispose();
          if (DialogResult.OK == result) begin = picked;
          break;
      }

      return begin;
    }
 
    protected override void OnDeviceConnect()
    {
      base.OnDeviceConnect();

      // A new connection clears the previous grid and report path, so data from an earlier
      // connection cannot be saved or opened.
      _DataGridView.DataSource = null;
      _LastReportPath = null;
    }

    /// <summary>
    /// Called after the grid is bound and its headers are set, so subclasses can adjust columns;
    /// the default does nothing.
    /// </summary>
    protected virtual void OnReadDataComplete(DataGridView gridview, LoggingData data)
    {
    }

    // Reads the page's log from the instrument; false when some log files could not be identified.
    protected virtual bool OnReadData(out LoggingData data, DateTime begin)
    {
      data = null;
      return false;
    }

    // The report path suggested for a report made at time.
    protected virtual string OnCreateReportPath(DateTime time)
    {
      return null;
    }

    // Writes the page's report to outputpath.
    protected virtual void OnCreateReport(string outputpath, DateTime time)
    {
    }

    /// <summary>
    /// Expects data to carry CommandName and FileSystemPath already, and fills it through Create.
    /// Names, units and types are queried first, then the values are paged from the device in
    /// blocks of 128, starting at the index the device returns for begin.
    /// </summary>
    protected bool ReadData(string log_name, DateTime begin, ref LoggingData data)
    {
      string log_cmd_name = data.CommandName;
      string log_fs_path = data.FileSystemPath;

      string[] names = Device.TransmitSafe(log_cmd_name + ".names", "?").ParameterAsStringArray;
      string[] units = Device.TransmitSafe(log_cmd_name + ".units", "?").ParameterAsStringArray;
      string[] types = Device.TransmitSafe(log_cmd_name + ".types", "?").ParameterAsStringArray;
      List<string[]> lines = new List<string[]>();

      bool is_data_error = false;
      #region Data transfer

      int readtimeout = Device.Comm.ReadTimeout;
      // The timeout is raised for the transfer and restored after the dialog finishes running.
      Device.Comm.ReadTimeout = 10000;

      WorkerDialog dlg = new WorkerDialog();
      dlg.Message = "Reading " + log_name;
      dlg.Function += (WorkerContext context) =>
      {
        context.Status = "Preparing instrument";

        string begintext = begin.FormatToDateTime();
        long index = Device.TransmitSafe(log_cmd_name + ".begin", begintext).ParameterAsInt;
        // A negative index leaves lines empty, so data is built with headers and no rows.
        if (0 > index) return;

        long istart, ivalue = 0;
        bool isvalidversion = Device.FileSystem.IsValidDeviceVersion;
        if (isvalidversion)
          is_data_error = Device.FileSystem.GetLogIdents(log_fs_path, out istart, out ivalue);

        long count = 128;
        for (; ; )
        {
          context.CheckCancelationPending();

          // Requests one block as "index;count", e.g. index 256 gives "256;128".
          string param = index.ToString() + ";" + count.ToString();
          CommMessage response = Device.TransmitSafe(log_cmd_name + ".values", param);
          if (!string.IsNullOrEmpty(response.Parameter))
          {
            string[] textlines = response.Parameter.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            bool isend = false;
            foreach (string textline in textlines)
            {
              string[] values = textline.Split(new char[] { ';' });
              // The second field is the record time. Records arrive newest first, so once one is
              // older than begin, all later ones are too; they are skipped, and isend, left true
              // by the last line, ends the loop.
              DateTime cacheindexdt = DateTime.Parse(values[1]);
              isend = (cacheindexdt < begin); // ordering is reverse
              if (!isend) lines.Add(values);
            }
            if (isend) break;
            context.Status = "Reading data from " + response.ParameterAsStringArray[1];
          }
          else
          {
            // On an empty reply, older versions stop at once, while valid versions keep stepping
            // until index passes ivalue.
            bool isend = (!isvalidversion);
            isend |= (ivalue < index);
            if (isend) break;
          }
          
          // The index advances by the block size whether or not the reply held data.
          index += count;
        }

        context.Status = "Reading complete";
        context.Wait(1);
      };

      dlg.Run();

      Device.Comm.ReadTimeout = readtimeout;

      #endregion

      // Built after the worker finishes; the result is the inverse of the GetLogIdents flag and
      // stays true when that call was skipped.
      data.Create(names, units, types, lines);
      return !is_data_error;
    }

    #endregion


    #region Designer
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
    private System.Windows.Forms.DataGridView _DataGridView;
    private System.Windows.Forms.Label __DataPeriodDescrLabel;
    private System.Windows.Forms.TableLayoutPanel _DataLayoutPanel;
    private System.Windows.Forms.Button _DataReadButton;
    private System.Windows.Forms.Button _DataSaveReportButton;
    private Norletec.Gui.SeparatorLine _DataSeparator1;
    private System.Windows.Forms.LinkLabel _DataPeriodLink;
    private Norletec.Gui.SeparatorLine _DataSeparator3;
    private Norletec.Gui.FramePanel _DataFramePanel;
    private System.Windows.Forms.LinkLabel _DataOpenOutputFolderLink;
    private Norletec.Gui.SeparatorLine _SeparatorLine1;
    private System.Windows.Forms.LinkLabel _DataOpenReportFileLink;
    private Norletec.Gui.SeparatorLine _DataSeparator2;
    private System.Windows.Forms.LinkLabel _DataOpenMapsLink;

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
      System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._DataLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._DataOpenMapsLink = new System.Windows.Forms.LinkLabel();
      this._DataSeparator2 = new Norletec.Gui.SeparatorLine();
      this._DataSeparator1 = new Norletec.Gui.SeparatorLine();
      this._DataReadButton = new System.Windows.Forms.Button();
      this._DataSaveReportButton = new System.Windows.Forms.Button();
      this.__DataPeriodDescrLabel = new System.Windows.Forms.Label();
      this._DataPeriodLink = new System.Windows.Forms.LinkLabel();
      this._DataOpenOutputFolderLink = new System.Windows.Forms.LinkLabel();
      this._DataSeparator3 = new Norletec.Gui.SeparatorLine();
      this._DataOpenReportFileLink = new System.Windows.Forms.LinkLabel();
      this._DataFramePanel = new Norletec.Gui.FramePanel();
      this._DataGridView = new System.Windows.Forms.DataGridView();
      this._SeparatorLine1 = new Norletec.Gui.SeparatorLine();
      this._LayoutPanel.SuspendLayout();
      this._DataLayoutPanel.SuspendLayout();
      this._DataFramePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._DataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // _LayoutPanel
      // 
      this._LayoutPanel.ColumnCount = 3;
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.Controls.Add(this._DataLayoutPanel, 2, 0);
      this._LayoutPanel.Controls.Add(this._DataFramePanel, 0, 0);
      this._LayoutPanel.Controls.Add(this._SeparatorLine1, 1, 0);
      this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._LayoutPanel.Location = new System.Drawing.Point(6, 60);
      this._LayoutPanel.Name = "_LayoutPanel";
      this._LayoutPanel.RowCount = 1;
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.Size = new System.Drawing.Size(788, 484);
      this._LayoutPanel.TabIndex = 1;
      // 
      // _DataLayoutPanel
      // 
      this._DataLayoutPanel.AutoSize = true;
      this._DataLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._DataLayoutPanel.ColumnCount = 1;
      this._DataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._DataLayoutPanel.Controls.Add(this._DataOpenMapsLink, 0, 7);
      this._DataLayoutPanel.Controls.Add(this._DataSeparator2, 0, 6);
      this._DataLayoutPanel.Controls.Add(this._DataSeparator1, 0, 2);
      this._DataLayoutPanel.Controls.Add(this._DataReadButton, 0, 3);
      this._DataLayoutPanel.Controls.Add(this._DataSaveReportButton, 0, 4);
      this._DataLayoutPanel.Controls.Add(this.__DataPeriodDescrLabel, 0, 0);
      this._DataLayoutPanel.Controls.Add(this._DataPeriodLink, 0, 1);
      this._DataLayoutPanel.Controls.Add(this._DataOpenOutputFolderLink, 0, 10);
      this._DataLayoutPanel.Controls.Add(this._DataSeparator3, 0, 9);
      this._DataLayoutPanel.Controls.Add(this._DataOpenReportFileLink, 0, 5);
      this._DataLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._DataLayoutPanel.Location = new System.Drawing.Point(642, 0);
      this._DataLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
      this._DataLayoutPanel.Name = "_DataLayoutPanel";
      this._DataLayoutPanel.RowCount = 12;
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._DataLayoutPanel.Size = new System.Drawing.Size(146, 484);
      this._DataLayoutPanel.TabIndex = 27;
      // 
      // _DataOpenMapsLink
      // 
      this._DataOpenMapsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenMapsLink.AutoSize = true;
      this._DataOpenMapsLink.Dock = System.Windows.Forms.DockStyle.Right;
      this._DataOpenMapsLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._DataOpenMapsLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenMapsLink.Location = new System.Drawing.Point(27, 163);
      this._DataOpenMapsLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this._DataOpenMapsLink.Name = "_DataOpenMapsLink";
      this._DataOpenMapsLink.Size = new System.Drawing.Size(116, 28);
      this._DataOpenMapsLink.TabIndex = 32;
      this._DataOpenMapsLink.TabStop = true;
      this._DataOpenMapsLink.Text = "Show selected item\r\nposition in maps";
      this._DataOpenMapsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenMapsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DataOpenMapsLink_LinkClicked);
      // 
      // _DataSeparator2
      // 
      this._DataSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
      this._DataSeparator2.Location = new System.Drawing.Point(3, 150);
      this._DataSeparator2.Name = "_DataSeparator2";
      this._DataSeparator2.Size = new System.Drawing.Size(140, 4);
      this._DataSeparator2.TabIndex = 31;
      this._DataSeparator2.Text = "_SeparatorLine";
      // 
      // _DataSeparator1
      // 
      this._DataSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
      this._DataSeparator1.Location = new System.Drawing.Point(3, 49);
      this._DataSeparator1.Name = "_DataSeparator1";
      this._DataSeparator1.Size = new System.Drawing.Size(140, 4);
      this._DataSeparator1.TabIndex = 29;
      this._DataSeparator1.Text = "_SeparatorLine";
      // 
      // _DataReadButton
      // 
      this._DataReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._DataReadButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._DataReadButton.Location = new System.Drawing.Point(3, 59);
      this._DataReadButton.Name = "_DataReadButton";
      this._DataReadButton.Size = new System.Drawing.Size(140, 28);
      this._DataReadButton.TabIndex = 28;
      this._DataReadButton.Text = "Read from instrument";
      this._DataReadButton.UseVisualStyleBackColor = true;
      this._DataReadButton.Click += new System.EventHandler(this._DataReadButton_Click);
      // 
      // _DataSaveReportButton
      // 
      this._DataSaveReportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._DataSaveReportButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._DataSaveReportButton.Location = new System.Drawing.Point(3, 93);
      this._DataSaveReportButton.Name = "_DataSaveReportButton";
      this._DataSaveReportButton.Size = new System.Drawing.Size(140, 28);
      this._DataSaveReportButton.TabIndex = 28;
      this._DataSaveReportButton.Text = "Save report file as ...";
      this._DataSaveReportButton.UseVisualStyleBackColor = true;
      this._DataSaveReportButton.Click += new System.EventHandler(this._DataSaveReportButton_Click);
      // 
      // __DataPeriodDescrLabel
      // 
      this.__DataPeriodDescrLabel.AutoSize = true;
      this.__DataPeriodDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
      this.__DataPeriodDescrLabel.Location = new System.Drawing.Point(3, 6);
      this.__DataPeriodDescrLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this.__DataPeriodDescrLabel.Name = "__DataPeriodDescrLabel";
      this.__DataPeriodDescrLabel.Size = new System.Drawing.Size(95, 14);
      this.__DataPeriodDescrLabel.TabIndex = 26;
      this.__DataPeriodDescrLabel.Text = "Read data from ";
      // 
      // _DataPeriodLink
      // 
      this._DataPeriodLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._DataPeriodLink.AutoSize = true;
      this._DataPeriodLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._DataPeriodLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._DataPeriodLink.Location = new System.Drawing.Point(18, 29);
      this._DataPeriodLink.Margin = new System.Windows.Forms.Padding(18, 6, 3, 3);
      this._DataPeriodLink.Name = "_DataPeriodLink";
      this._DataPeriodLink.Size = new System.Drawing.Size(51, 14);
      this._DataPeriodLink.TabIndex = 24;
      this._DataPeriodLink.TabStop = true;
      this._DataPeriodLink.Text = "[period]";
      this._DataPeriodLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._DataPeriodLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DataPeriodLink_LinkClicked);
      // 
      // _DataOpenOutputFolderLink
      // 
      this._DataOpenOutputFolderLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenOutputFolderLink.AutoSize = true;
      this._DataOpenOutputFolderLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._DataOpenOutputFolderLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenOutputFolderLink.Location = new System.Drawing.Point(3, 467);
      this._DataOpenOutputFolderLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this._DataOpenOutputFolderLink.Name = "_DataOpenOutputFolderLink";
      this._DataOpenOutputFolderLink.Size = new System.Drawing.Size(114, 14);
      this._DataOpenOutputFolderLink.TabIndex = 24;
      this._DataOpenOutputFolderLink.TabStop = true;
      this._DataOpenOutputFolderLink.Text = "Open report folder ";
      this._DataOpenOutputFolderLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenOutputFolderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DataOpenOutputFolderLink_LinkClicked);
      // 
      // _DataSeparator3
      // 
      this._DataSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
      this._DataSeparator3.Location = new System.Drawing.Point(3, 454);
      this._DataSeparator3.Name = "_DataSeparator3";
      this._DataSeparator3.Size = new System.Drawing.Size(140, 4);
      this._DataSeparator3.TabIndex = 30;
      this._DataSeparator3.Text = "_SeparatorLine";
      // 
      // _DataOpenReportFileLink
      // 
      this._DataOpenReportFileLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenReportFileLink.AutoSize = true;
      this._DataOpenReportFileLink.Dock = System.Windows.Forms.DockStyle.Right;
      this._DataOpenReportFileLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._DataOpenReportFileLink.LinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenReportFileLink.Location = new System.Drawing.Point(49, 130);
      this._DataOpenReportFileLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
      this._DataOpenReportFileLink.Name = "_DataOpenReportFileLink";
      this._DataOpenReportFileLink.Size = new System.Drawing.Size(94, 14);
      this._DataOpenReportFileLink.TabIndex = 24;
      this._DataOpenReportFileLink.TabStop = true;
      this._DataOpenReportFileLink.Text = "Open report file";
      this._DataOpenReportFileLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
      this._DataOpenReportFileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DataOpenReportFileLink_LinkClicked);
      // 
      // _DataFramePanel
      // 
      this._DataFramePanel.Controls.Add(this._DataGridView);
      this._DataFramePanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._DataFramePanel.FrameColor = System.Drawing.SystemColors.AppWorkspace;
      this._DataFramePanel.Location = new System.Drawing.Point(3, 3);
      this._DataFramePanel.Name = "_DataFramePanel";
      this._DataFramePanel.Padding = new System.Windows.Forms.Padding(3);
      this._DataFramePanel.Size = new System.Drawing.Size(622, 478);
      this._DataFramePanel.TabIndex = 28;
      // 
      // _DataGridView
      // 
      this._DataGridView.AllowUserToAddRows = false;
      this._DataGridView.AllowUserToDeleteRows = false;
      this._DataGridView.AllowUserToResizeRows = false;
      this._DataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this._DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._DataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      this._DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      gridCellStyle.BackColor = System.Drawing.SystemColors.Window;
      gridCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      gridCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      gridCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this._DataGridView.DefaultCellStyle = gridCellStyle;
      this._DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._DataGridView.GridColor = System.Drawing.SystemColors.ControlLight;
      this._DataGridView.Location = new System.Drawing.Point(3, 3);
      this._DataGridView.Name = "_DataGridView";
      this._DataGridView.ReadOnly = true;
      this._DataGridView.RowHeadersVisible = false;
      this._DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this._DataGridView.Size = new System.Drawing.Size(616, 472);
      this._DataGridView.TabIndex = 25;
      this._DataGridView.VirtualMode = true;
      // 
      // _SeparatorLine1
      // 
      this._SeparatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
      this._SeparatorLine1.Location = new System.Drawing.Point(631, 3);
      this._SeparatorLine1.Name = "_SeparatorLine1";
      this._SeparatorLine1.Size = new System.Drawing.Size(8, 478);
      this._SeparatorLine1.TabIndex = 29;
      this._SeparatorLine1.Text = "_SeparatorLine1";
      // 
      // PageLoggingBase
      // 
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this._LayoutPanel);
      this.Name = "PageLoggingBase";
      this.Controls.SetChildIndex(this._LayoutPanel, 0);
      this._LayoutPanel.ResumeLayout(false);
      this._LayoutPanel.PerformLayout();
      this._DataLayoutPanel.ResumeLayout(false);
      this._DataLayoutPanel.PerformLayout();
      this._DataFramePanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._DataGridView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

  }
}
