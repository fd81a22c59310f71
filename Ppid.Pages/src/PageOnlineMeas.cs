/*
 * Shows a live measurement page that polls a connected device on a timer, charts the readings and
 * can log them to a text file. The Start button connects the device, optionally clears the data
 * and starts the timer. Each tick asks the device for "meas.values" and passes the first value to
 * _OnlineDataAdd, which trims the table, appends a row, rebinds the chart and appends to the log
 * file. The interval index, the clear-on-start checkbox and the log checkbox are saved and
 * restored through OnConfig; OnIdle keeps buttons, labels and the chart cursor read-outs in step
 * with the timer state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Norletec;

namespace Ppid.Pages
{
    [ToolboxItem(false)]
	public class PageOnlineMeas : PageDeviceBase
	{
		private ChartArea _ChartArea;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel _LayoutPanel;
		private Button _StartButton;
		private DataTable _OnlineData;
		private System.Windows.Forms.DataVisualization.Charting.Chart _Chart;
		/// <summary>
		/// Upper bound on rows kept in _OnlineData; older rows are dropped before each new sample
		/// is added.
		/// </summary>
		private int _VisiblePoints = 1000;
		/// <summary>
		/// Timer periods in milliseconds, indexed in parallel with _DataIntervalsTexts, so both
		/// arrays must keep the same length and order.
		/// </summary>
		private int[] _DataIntervals = new int[] { 1000, 2000, 5000, 10000, 30000, 60000};
		private string[] _DataIntervalsTexts = new string[] { "1 second", "2 seconds", "5 seconds", "10 seconds", "30 seconds", "60 seconds"};
		private Timer _OnlineTimer;
		private TableLayoutPanel _ControlLayoutPanel;
		private SeparatorLine _SeparatorLine2;
		private TableLayoutPanel _ResultLayoutPanel;
		private Label _ResultGasnameLabel;
		private Label _ResultValueLabel;
		private Label _ResultUnitLabel;
		private TableLayoutPanel _ResultGasLayoutPanel;
		private Label _ResultGasDetailsLabel;
		/// <summary>
		/// Null means the next logged sample builds a new file name; it stays fixed for the rest of
		/// the session.
		/// </summary>
		private string _PathDataLogFile;
		private CheckBox _ControlWriteLogfile;
		private LinkLabel _ControlOpenOutputFolderLink;
		private SeparatorLine _ControlSeparator3;
		private SeparatorLine _ControlSeparator2;
		private SeparatorLine _ControlSeparator1;
		private CheckBox _ControlClearDataOnStartCheckBox;
		private Label _ControlDataIntervalDescLabel;
		private LinkLabel _ControlDataIntervalLink;
		private LinkLabel _ChartResetZoomLink;
		private SeparatorLine _SeparatorLine1;
		private TableLayoutPanel _ChartToolsLayoutPanel;
        private Label _ChartToolsSignalDescLabel;
        private Label _ChartToolsTimeDescLabel;
        private Label _ChartToolsSignalValueLabel;
        private Label _ChartToolsTimeValueLabel;
        private Label _ChartToolsSignalUnitLabel;
        private Label _ChartToolsTimeUnitLabel;
        /// <summary>
        /// Index into _DataIntervals, kept in range by _SetDataInterval.
        /// </summary>
        private int _DataIntervalIndex = 0;

		public PageOnlineMeas() : base()
		{
			InitializeComponent();

			// Builds the table whose column names the chart binding and the row reads depend on.
			_InitializeData();

            _ResultGasnameLabel.Text = "";
            _ResultGasDetailsLabel.Text = "";

            _ResultValueLabel.Text = "0.00";
			_ResultUnitLabel.Text = "ppm";


			// init chart
            _ChartArea = _Chart.ChartAreas["_ChartAreaSignal"];
			_ChartArea.CursorX.Position = 0.0;
			_ChartArea.CursorX.LineColor = System.Drawing.Color.Navy;
			_ChartArea.CursorY.Position = 0.0;
			_ChartArea.CursorY.LineColor = System.Drawing.Color.Navy;
            _ChartArea.AxisX.ScaleView.Size = 1;
            _ChartArea.AxisX.ScaleView.Position = 0;
            // Zooming can't narrow the view below 1 second on X or 0.1 ppm on Y.
            _ChartArea.AxisX.ScaleView.MinSize = 1;
            _ChartArea.AxisY.ScaleView.Size = 0.1;
            _ChartArea.AxisY.ScaleView.Position = 0;
            _ChartArea.AxisY.ScaleView.MinSize = 0.1;

			_ChartArea.CursorX.IsUserEnabled = true;
			_ChartArea.CursorX.IsUserSelectionEnabled = true;
			_ChartArea.CursorX.SelectionColor = System.Drawing.SystemColors.Highlight;
			// The cursor snaps to whole seconds on X and to 0.01 ppm on Y.
			_ChartArea.CursorX.Interval = 1;
			_ChartArea.CursorX.LineDashStyle = ChartDashStyle.Dash;

			_ChartArea.CursorY.IsUserEnabled = true;
			_ChartArea.CursorY.IsUserSelectionEnabled = true;
			_ChartArea.CursorY.SelectionColor = System.Drawing.SystemColors.Highlight;
			_ChartArea.CursorY.Interval = 0.01;
			_ChartArea.CursorY.LineDashStyle = ChartDashStyle.Dash;

			_ChartArea.AxisX.ScrollBar.Enabled = false;
			_ChartArea.AxisY.ScrollBar.Enabled = false;
			_ChartArea.AxisX.ScaleView.Zoomable = true;
			_ChartArea.AxisY.ScaleView.Zoomable = true;
		}


		protected override void OnEnterPage()
		{
			base.OnEnterPage();
		}


		protected override void OnLeavePage()
		{
			base.OnLeavePage();

			// Polling stops before the device is disconnected, so no tick runs against a closed
			// connection.
			_OnlineTimer.Stop();
			if (null != Device)
			{
				Device.Disconnect();
			}
		}


		protected override bool CanLeavePage()
		{
			// No prompt is shown when there is no device or no measurement running; otherwise
			// leaving depends on the user answering Yes.
			if (null == Device)
			{
				return true;
			}
			if (false == _OnlineTimer.Enabled)
			{
				return true;
			}

			string queryText = "Stop measurement ?";
			return DialogResult.Yes == Norletec.Gui.MessageBox.Question(queryText);
		}


		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);

			// On write the current index is stored; on read the loaded value replaces it and
			// _SetDataInterval clamps it, so a stored 9 becomes 5.
			int intervalIndex = _DataIntervalIndex;
			config.Access(mode, xsection, "dataintervalindex", ref intervalIndex);
			_SetDataInterval(intervalIndex);

			config.Access(mode, xsection, "cleardataonstart", _ControlClearDataOnStartCheckBox);
			config.Access(mode, xsection, "writelogfile", _ControlWriteLogfile);
		}


		protected override void OnIdle()
		{
			base.OnIdle();

			_StartButton.Enabled = DeviceConnected;
			_StartButton.Text = _OnlineTimer.Enabled ? "Stop" : "Start";

			_ControlClearDataOnStartCheckBox.Enabled = !_OnlineTimer.Enabled;
			_ControlWriteLogfile.Enabled = !_OnlineTimer.Enabled;

			_ResultGasnameLabel.Text = Device == null ? "" : Device.ConfigSettings.ResponseDisplay;
			_ResultGasDetailsLabel.Text = Device == null ? "" : "x " + Device.ConfigSettings.ResponseFactor + " ( " + Device.ConfigSettings.ResponseCommon + " )"; 

			// The timer's Enabled flag is the only record of whether a measurement runs, so every
			// control state here derives from it.
			this.ShowWorkingIndicator = _OnlineTimer.Enabled;


			// chart tools
			double x = _ChartArea.CursorX.Position;
			// The cursor position is NaN while no point is selected, and the labels are hidden in
			// that case.
			_ChartToolsTimeValueLabel.Text = x.ToString("F0");
			_ChartToolsTimeValueLabel.Visible = ! double.IsNaN(x);

			double y = _ChartArea.CursorY.Position;
			_ChartToolsSignalValueLabel.Text = y.ToString("F2");
			_ChartToolsSignalValueLabel.Visible = ! double.IsNaN(y);
		}


		private void _StartButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (null == Device)
				{
					return;
				}

				// The same button toggles: a running timer means stop, otherwise start.
				if (_OnlineTimer.Enabled)
				{
					// stop measuring
					_OnlineTimer.Stop();
					Device.Disconnect();
				}
				else
				{
					// start measuring
					Device.Reconnect();
					// Settings are read back from the device after reconnecting so the gas name
					// and factor shown in OnIdle match it.
					Device.ConfigSettings.DeviceRead(Device);

					if (_ControlClearDataOnStartCheckBox.Checked)
					{
						_OnlineData.Rows.Clear();

						// reset data log - next data will create a new logfile
						_PathDataLogFile = null;
					}

					_ChartArea.AxisX.ScaleView.ZoomReset();
					_ChartArea.AxisY.ScaleView.ZoomReset();
					_ChartArea.AxisX.ScaleView.ZoomReset();
					_ChartArea.AxisY.ScaleView.ZoomReset();

					_SetDataInterval(_DataIntervalIndex);
					// The timer period is set from the clamped index just before starting.
					_OnlineTimer.Interval = _DataIntervals[_DataIntervalIndex];
					_OnlineTimer.Start();
				}
			}
			catch (Exception exception)
			{
				// Any failure while connecting or reading settings leaves the timer stopped and
				// shows the error.
				_OnlineTimer.Stop();

				Norletec.Gui.MessageBox.Error(exception);
			}
		}


		private void _OnlineTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				if (null == Device)
				{
					_OnlineTimer.Stop();
					return;
				}

				// Only the first value of the reply is used, as the PID signal.
				CommMessage response = Device.Transmit("meas.values", "?");
				_OnlineDataAdd(_ControlWriteLogfile.Checked, response.ParameterAsDoubleArray);

				// clear error message
				StatusError = null;
			}
			catch (Exception)
			{
				// The timer keeps running, so each later tick retries after the connection is
				// closed and reopened; an error on reopening is ignored.
				StatusError = "Connection lost";
				Device.Comm.Close();
				try
				{
					Device.Comm.Open();
				}
				catch
				{
				}
			}
		}


		#region interval time

		private void _ControlDataIntervalLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ContextMenu menu = new ContextMenu();

				// Each menu item carries its position in _DataIntervalsTexts as its Tag, which is
				// how the click handler finds the interval.
				int i = 0;
				MenuItem item;
				foreach (string text in _DataIntervalsTexts)
				{
					item = menu.MenuItems.Add(text);
					item.Tag = i;
					item.Click += new System.EventHandler(_ControlDataIntervalLinkMenuItem_Click);

					i++;
				}

				menu.Show(this, PointToClient(Control.MousePosition));
			}
			catch (Exception)
			{
			}

		}


		private void _ControlDataIntervalLinkMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				MenuItem item = (MenuItem)sender;
				// Tag holds a boxed int set when the menu was built.
				int index = (int)item.Tag;
				
				_SetDataInterval(index);

				_SetDataInterval(_DataIntervalIndex);

				// Changing the interval takes effect on a running timer at once.
				_OnlineTimer.Interval = _DataIntervals[_DataIntervalIndex];

			}
			catch (Exception exception)
			{
				Norletec.Gui.MessageBox.Error(exception);
			}
		}

		#endregion



		private void _ControlOpenOutputFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Creating the folder first means the explorer always opens an existing folder;
				// the call does nothing if it already exists.
				Directory.CreateDirectory(ProgramSettings.OnlineDataOutputFolder);

				Process.Start("explorer.exe", ProgramSettings.OnlineDataOutputFolder);

			}
			catch (Exception exception)
			{
				Norletec.Gui.MessageBox.Error(exception);
			}
		}


		private void _ChartResetZoomLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Resetting the zoom and rebinding the data makes the axes fit the full data
				// again.
				_ChartArea.AxisX.ScaleView.ZoomReset();
				_ChartArea.AxisY.ScaleView.ZoomReset();
				_OnlineDataRefresh();
				_ChartArea.AxisX.ScaleView.ZoomReset();
				_ChartArea.AxisY.ScaleView.ZoomReset();
				_OnlineDataRefresh();

			}
			catch (Exception exception)
			{
				Norletec.Gui.MessageBox.Error(exception);
			}
		}


		private void _Chart_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// A right-click on the chart resets the zoom the same way as the Reset Zoom link.
				if (MouseButtons.Right == e.Button)
				{
					_ChartArea.AxisX.ScaleView.ZoomReset();
					_ChartArea.AxisY.ScaleView.ZoomReset();
					_OnlineDataRefresh();
					_ChartArea.AxisX.ScaleView.ZoomReset();
					_ChartArea.AxisY.ScaleView.ZoomReset();
					_OnlineDataRefresh();
				}
			}
			catch (Exception exception)
			{
				Norletec.Gui.MessageBox.Error(exception);
			}
		}


		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._SeparatorLine1 = new Norletec.Gui.SeparatorLine();
            this._Chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this._ControlLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ControlSeparator3 = new Norletec.Gui.SeparatorLine();
            this._ControlSeparator2 = new Norletec.Gui.SeparatorLine();
            this._ControlSeparator1 = new Norletec.Gui.SeparatorLine();
            this._StartButton = new System.Windows.Forms.Button();
            this._ControlWriteLogfile = new System.Windows.Forms.CheckBox();
            this._ControlOpenOutputFolderLink = new System.Windows.Forms.LinkLabel();
            this._ControlClearDataOnStartCheckBox = new System.Windows.Forms.CheckBox();
            this._ControlDataIntervalDescLabel = new System.Windows.Forms.Label();
            this._ControlDataIntervalLink = new System.Windows.Forms.LinkLabel();
            this._SeparatorLine2 = new Norletec.Gui.SeparatorLine();
            this._ResultLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ResultValueLabel = new System.Windows.Forms.Label();
            this._ResultUnitLabel = new System.Windows.Forms.Label();
            this._ResultGasLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ResultGasnameLabel = new System.Windows.Forms.Label();
            this._ResultGasDetailsLabel = new System.Windows.Forms.Label();
            this._ChartToolsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ChartResetZoomLink = new System.Windows.Forms.LinkLabel();
            this._ChartToolsSignalDescLabel = new System.Windows.Forms.Label();
            this._ChartToolsTimeDescLabel = new System.Windows.Forms.Label();
            this._ChartToolsSignalValueLabel = new System.Windows.Forms.Label();
            this._ChartToolsTimeValueLabel = new System.Windows.Forms.Label();
            this._ChartToolsSignalUnitLabel = new System.Windows.Forms.Label();
            this._ChartToolsTimeUnitLabel = new System.Windows.Forms.Label();
            this._OnlineTimer = new System.Windows.Forms.Timer(this.components);
            this._LayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Chart)).BeginInit();
            this._ControlLayoutPanel.SuspendLayout();
            this._ResultLayoutPanel.SuspendLayout();
            this._ResultGasLayoutPanel.SuspendLayout();
            this._ChartToolsLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.AutoSize = true;
            this._LayoutPanel.ColumnCount = 3;
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.Controls.Add(this._SeparatorLine1, 0, 1);
            this._LayoutPanel.Controls.Add(this._Chart, 0, 3);
            this._LayoutPanel.Controls.Add(this._ControlLayoutPanel, 2, 0);
            this._LayoutPanel.Controls.Add(this._SeparatorLine2, 1, 0);
            this._LayoutPanel.Controls.Add(this._ResultLayoutPanel, 0, 0);
            this._LayoutPanel.Controls.Add(this._ChartToolsLayoutPanel, 0, 2);
            this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LayoutPanel.Location = new System.Drawing.Point(6, 60);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.RowCount = 4;
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.Size = new System.Drawing.Size(788, 484);
            this._LayoutPanel.TabIndex = 1;
            // 
            // _SeparatorLine1
            // 
            this._SeparatorLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this._SeparatorLine1.Location = new System.Drawing.Point(3, 55);
            this._SeparatorLine1.Name = "_SeparatorLine1";
            this._SeparatorLine1.Size = new System.Drawing.Size(622, 4);
            this._SeparatorLine1.TabIndex = 32;
            this._SeparatorLine1.Text = "_SeparatorLine";
            // 
            // _Chart
            // 
            this._Chart.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.None;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LineColor = System.Drawing.SystemColors.ControlDark;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisX.Title = "Time [sec]";
            chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX2.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.None;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LineColor = System.Drawing.SystemColors.ControlDark;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.AxisY.Title = "PID signal [ppm]";
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.LineColor = System.Drawing.SystemColors.ControlLight;
            chartArea1.BorderColor = System.Drawing.Color.Gray;
            chartArea1.Name = "_ChartAreaSignal";
            this._Chart.ChartAreas.Add(chartArea1);
            this._Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Chart.Location = new System.Drawing.Point(3, 116);
            this._Chart.Name = "_Chart";
            series1.BorderWidth = 2;
            series1.ChartArea = "_ChartAreaSignal";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Red;
            series1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.Name = "_ChartSeriesSignal";
            series1.ShadowColor = System.Drawing.Color.Red;
            series1.ShadowOffset = 1;
            this._Chart.Series.Add(series1);
            this._Chart.Size = new System.Drawing.Size(622, 365);
            this._Chart.SuppressExceptions = true;
            this._Chart.TabIndex = 24;
            this._Chart.Text = "_Chart";
            this._Chart.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.SystemDefault;
            this._Chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this._Chart_MouseUp);
            // 
            // _ControlLayoutPanel
            // 
            this._ControlLayoutPanel.AutoSize = true;
            this._ControlLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ControlLayoutPanel.ColumnCount = 1;
            this._ControlLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._ControlLayoutPanel.Controls.Add(this._ControlSeparator3, 0, 8);
            this._ControlLayoutPanel.Controls.Add(this._ControlSeparator2, 0, 4);
            this._ControlLayoutPanel.Controls.Add(this._ControlSeparator1, 0, 1);
            this._ControlLayoutPanel.Controls.Add(this._StartButton, 0, 0);
            this._ControlLayoutPanel.Controls.Add(this._ControlWriteLogfile, 0, 6);
            this._ControlLayoutPanel.Controls.Add(this._ControlOpenOutputFolderLink, 0, 9);
            this._ControlLayoutPanel.Controls.Add(this._ControlClearDataOnStartCheckBox, 0, 5);
            this._ControlLayoutPanel.Controls.Add(this._ControlDataIntervalDescLabel, 0, 2);
            this._ControlLayoutPanel.Controls.Add(this._ControlDataIntervalLink, 0, 3);
            this._ControlLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ControlLayoutPanel.Location = new System.Drawing.Point(642, 0);
            this._ControlLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._ControlLayoutPanel.Name = "_ControlLayoutPanel";
            this._ControlLayoutPanel.RowCount = 10;
            this._LayoutPanel.SetRowSpan(this._ControlLayoutPanel, 4);
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ControlLayoutPanel.Size = new System.Drawing.Size(146, 484);
            this._ControlLayoutPanel.TabIndex = 25;
            // 
            // _ControlSeparator3
            // 
            this._ControlSeparator3.Dock = System.Windows.Forms.DockStyle.Top;
            this._ControlSeparator3.Location = new System.Drawing.Point(3, 454);
            this._ControlSeparator3.Name = "_ControlSeparator3";
            this._ControlSeparator3.Size = new System.Drawing.Size(140, 4);
            this._ControlSeparator3.TabIndex = 32;
            this._ControlSeparator3.Text = "_SeparatorLine";
            // 
            // _ControlSeparator2
            // 
            this._ControlSeparator2.Dock = System.Windows.Forms.DockStyle.Top;
            this._ControlSeparator2.Location = new System.Drawing.Point(3, 92);
            this._ControlSeparator2.Name = "_ControlSeparator2";
            this._ControlSeparator2.Size = new System.Drawing.Size(140, 4);
            this._ControlSeparator2.TabIndex = 31;
            this._ControlSeparator2.Text = "_SeparatorLine";
            // 
            // _ControlSeparator1
            // 
            this._ControlSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this._ControlSeparator1.Location = new System.Drawing.Point(3, 37);
            this._ControlSeparator1.Name = "_ControlSeparator1";
            this._ControlSeparator1.Size = new System.Drawing.Size(140, 4);
            this._ControlSeparator1.TabIndex = 30;
            this._ControlSeparator1.Text = "_SeparatorLine";
            // 
            // _StartButton
            // 
            this._StartButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._StartButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._StartButton.Location = new System.Drawing.Point(3, 3);
            this._StartButton.Name = "_StartButton";
            this._StartButton.Size = new System.Drawing.Size(140, 28);
            this._StartButton.TabIndex = 23;
            this._StartButton.Text = "Start";
            this._StartButton.UseVisualStyleBackColor = true;
            this._StartButton.Click += new System.EventHandler(this._StartButton_Click);
            // 
            // _ControlWriteLogfile
            // 
            this._ControlWriteLogfile.AutoSize = true;
            this._ControlWriteLogfile.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._ControlWriteLogfile.Location = new System.Drawing.Point(3, 128);
            this._ControlWriteLogfile.Name = "_ControlWriteLogfile";
            this._ControlWriteLogfile.Size = new System.Drawing.Size(129, 20);
            this._ControlWriteLogfile.TabIndex = 24;
            this._ControlWriteLogfile.Text = "Write data log file";
            this._ControlWriteLogfile.UseVisualStyleBackColor = true;
            // 
            // _ControlOpenOutputFolderLink
            // 
            this._ControlOpenOutputFolderLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._ControlOpenOutputFolderLink.AutoSize = true;
            this._ControlOpenOutputFolderLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ControlOpenOutputFolderLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._ControlOpenOutputFolderLink.Location = new System.Drawing.Point(3, 467);
            this._ControlOpenOutputFolderLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this._ControlOpenOutputFolderLink.Name = "_ControlOpenOutputFolderLink";
            this._ControlOpenOutputFolderLink.Size = new System.Drawing.Size(102, 14);
            this._ControlOpenOutputFolderLink.TabIndex = 25;
            this._ControlOpenOutputFolderLink.TabStop = true;
            this._ControlOpenOutputFolderLink.Text = "Open data folder ";
            this._ControlOpenOutputFolderLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._ControlOpenOutputFolderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ControlOpenOutputFolderLink_LinkClicked);
            // 
            // _ControlClearDataOnStartCheckBox
            // 
            this._ControlClearDataOnStartCheckBox.AutoSize = true;
            this._ControlClearDataOnStartCheckBox.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._ControlClearDataOnStartCheckBox.Location = new System.Drawing.Point(3, 102);
            this._ControlClearDataOnStartCheckBox.Name = "_ControlClearDataOnStartCheckBox";
            this._ControlClearDataOnStartCheckBox.Size = new System.Drawing.Size(134, 20);
            this._ControlClearDataOnStartCheckBox.TabIndex = 24;
            this._ControlClearDataOnStartCheckBox.Text = "Clear data on start";
            this._ControlClearDataOnStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // _ControlDataIntervalDescLabel
            // 
            this._ControlDataIntervalDescLabel.AutoSize = true;
            this._ControlDataIntervalDescLabel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this._ControlDataIntervalDescLabel.Location = new System.Drawing.Point(3, 47);
            this._ControlDataIntervalDescLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ControlDataIntervalDescLabel.Name = "_ControlDataIntervalDescLabel";
            this._ControlDataIntervalDescLabel.Size = new System.Drawing.Size(80, 16);
            this._ControlDataIntervalDescLabel.TabIndex = 26;
            this._ControlDataIntervalDescLabel.Text = "Data interval";
            // 
            // _ControlDataIntervalLink
            // 
            this._ControlDataIntervalLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._ControlDataIntervalLink.AutoSize = true;
            this._ControlDataIntervalLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ControlDataIntervalLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._ControlDataIntervalLink.Location = new System.Drawing.Point(18, 72);
            this._ControlDataIntervalLink.Margin = new System.Windows.Forms.Padding(18, 6, 3, 3);
            this._ControlDataIntervalLink.Name = "_ControlDataIntervalLink";
            this._ControlDataIntervalLink.Size = new System.Drawing.Size(56, 14);
            this._ControlDataIntervalLink.TabIndex = 25;
            this._ControlDataIntervalLink.TabStop = true;
            this._ControlDataIntervalLink.Text = "1 second";
            this._ControlDataIntervalLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._ControlDataIntervalLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ControlDataIntervalLink_LinkClicked);
            // 
            // _SeparatorLine2
            // 
            this._SeparatorLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SeparatorLine2.Location = new System.Drawing.Point(631, 3);
            this._SeparatorLine2.Name = "_SeparatorLine2";
            this._LayoutPanel.SetRowSpan(this._SeparatorLine2, 4);
            this._SeparatorLine2.Size = new System.Drawing.Size(8, 478);
            this._SeparatorLine2.TabIndex = 26;
            this._SeparatorLine2.Text = "separatorLine1";
            // 
            // _ResultLayoutPanel
            // 
            this._ResultLayoutPanel.AutoSize = true;
            this._ResultLayoutPanel.ColumnCount = 3;
            this._ResultLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.25F));
            this._ResultLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.75F));
            this._ResultLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._ResultLayoutPanel.Controls.Add(this._ResultValueLabel, 1, 0);
            this._ResultLayoutPanel.Controls.Add(this._ResultUnitLabel, 2, 0);
            this._ResultLayoutPanel.Controls.Add(this._ResultGasLayoutPanel, 0, 0);
            this._ResultLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ResultLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._ResultLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._ResultLayoutPanel.Name = "_ResultLayoutPanel";
            this._ResultLayoutPanel.RowCount = 1;
            this._ResultLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._ResultLayoutPanel.Size = new System.Drawing.Size(628, 52);
            this._ResultLayoutPanel.TabIndex = 27;
            // 
            // _ResultValueLabel
            // 
            this._ResultValueLabel.AutoSize = true;
            this._ResultValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ResultValueLabel.Font = new System.Drawing.Font("Arial Rounded MT Bold", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ResultValueLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ResultValueLabel.Location = new System.Drawing.Point(369, 0);
            this._ResultValueLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._ResultValueLabel.Name = "_ResultValueLabel";
            this._ResultValueLabel.Size = new System.Drawing.Size(201, 52);
            this._ResultValueLabel.TabIndex = 0;
            this._ResultValueLabel.Text = "100.00";
            this._ResultValueLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // _ResultUnitLabel
            // 
            this._ResultUnitLabel.AutoSize = true;
            this._ResultUnitLabel.Font = new System.Drawing.Font("Arial Rounded MT Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ResultUnitLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ResultUnitLabel.Location = new System.Drawing.Point(573, 9);
            this._ResultUnitLabel.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this._ResultUnitLabel.Name = "_ResultUnitLabel";
            this._ResultUnitLabel.Size = new System.Drawing.Size(51, 22);
            this._ResultUnitLabel.TabIndex = 0;
            this._ResultUnitLabel.Text = "ppm";
            // 
            // _ResultGasLayoutPanel
            // 
            this._ResultGasLayoutPanel.AutoSize = true;
            this._ResultGasLayoutPanel.ColumnCount = 1;
            this._ResultGasLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._ResultGasLayoutPanel.Controls.Add(this._ResultGasnameLabel, 0, 0);
            this._ResultGasLayoutPanel.Controls.Add(this._ResultGasDetailsLabel, 0, 1);
            this._ResultGasLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ResultGasLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this._ResultGasLayoutPanel.Name = "_ResultGasLayoutPanel";
            this._ResultGasLayoutPanel.RowCount = 2;
            this._ResultGasLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResultGasLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ResultGasLayoutPanel.Size = new System.Drawing.Size(360, 46);
            this._ResultGasLayoutPanel.TabIndex = 1;
            // 
            // _ResultGasnameLabel
            // 
            this._ResultGasnameLabel.AutoSize = true;
            this._ResultGasnameLabel.Font = new System.Drawing.Font("Arial Rounded MT Bold", 16F);
            this._ResultGasnameLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ResultGasnameLabel.Location = new System.Drawing.Point(3, 0);
            this._ResultGasnameLabel.Name = "_ResultGasnameLabel";
            this._ResultGasnameLabel.Size = new System.Drawing.Size(118, 26);
            this._ResultGasnameLabel.TabIndex = 0;
            this._ResultGasnameLabel.Text = "Isobutene";
            // 
            // _ResultGasDetailsLabel
            // 
            this._ResultGasDetailsLabel.AutoSize = true;
            this._ResultGasDetailsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ResultGasDetailsLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ResultGasDetailsLabel.Location = new System.Drawing.Point(6, 29);
            this._ResultGasDetailsLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this._ResultGasDetailsLabel.Name = "_ResultGasDetailsLabel";
            this._ResultGasDetailsLabel.Size = new System.Drawing.Size(117, 14);
            this._ResultGasDetailsLabel.TabIndex = 0;
            this._ResultGasDetailsLabel.Text = "Isobutene ( x 1.00 )";
            // 
            // _ChartToolsLayoutPanel
            // 
            this._ChartToolsLayoutPanel.AutoSize = true;
            this._ChartToolsLayoutPanel.ColumnCount = 5;
            this._ChartToolsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._ChartToolsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._ChartToolsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._ChartToolsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._ChartToolsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartResetZoomLink, 4, 0);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsSignalDescLabel, 0, 0);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsTimeDescLabel, 0, 1);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsSignalValueLabel, 1, 0);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsTimeValueLabel, 1, 1);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsSignalUnitLabel, 2, 0);
            this._ChartToolsLayoutPanel.Controls.Add(this._ChartToolsTimeUnitLabel, 2, 1);
            this._ChartToolsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ChartToolsLayoutPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsLayoutPanel.Location = new System.Drawing.Point(3, 65);
            this._ChartToolsLayoutPanel.Name = "_ChartToolsLayoutPanel";
            this._ChartToolsLayoutPanel.RowCount = 2;
            this._ChartToolsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ChartToolsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._ChartToolsLayoutPanel.Size = new System.Drawing.Size(622, 45);
            this._ChartToolsLayoutPanel.TabIndex = 28;
            // 
            // _ChartResetZoomLink
            // 
            this._ChartResetZoomLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._ChartResetZoomLink.AutoSize = true;
            this._ChartResetZoomLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartResetZoomLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._ChartResetZoomLink.Location = new System.Drawing.Point(549, 6);
            this._ChartResetZoomLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this._ChartResetZoomLink.Name = "_ChartResetZoomLink";
            this._ChartResetZoomLink.Size = new System.Drawing.Size(70, 14);
            this._ChartResetZoomLink.TabIndex = 28;
            this._ChartResetZoomLink.TabStop = true;
            this._ChartResetZoomLink.Text = "Reset Zoom";
            this._ChartResetZoomLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._ChartResetZoomLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ChartResetZoomLink_LinkClicked);
            // 
            // _ChartToolsSignalDescLabel
            // 
            this._ChartToolsSignalDescLabel.AutoSize = true;
            this._ChartToolsSignalDescLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsSignalDescLabel.Location = new System.Drawing.Point(3, 3);
            this._ChartToolsSignalDescLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsSignalDescLabel.Name = "_ChartToolsSignalDescLabel";
            this._ChartToolsSignalDescLabel.Size = new System.Drawing.Size(106, 16);
            this._ChartToolsSignalDescLabel.TabIndex = 26;
            this._ChartToolsSignalDescLabel.Text = "Cursor PID signal";
            // 
            // _ChartToolsTimeDescLabel
            // 
            this._ChartToolsTimeDescLabel.AutoSize = true;
            this._ChartToolsTimeDescLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsTimeDescLabel.Location = new System.Drawing.Point(3, 26);
            this._ChartToolsTimeDescLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsTimeDescLabel.Name = "_ChartToolsTimeDescLabel";
            this._ChartToolsTimeDescLabel.Size = new System.Drawing.Size(79, 16);
            this._ChartToolsTimeDescLabel.TabIndex = 26;
            this._ChartToolsTimeDescLabel.Text = "Cursor Time";
            // 
            // _ChartToolsSignalValueLabel
            // 
            this._ChartToolsSignalValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ChartToolsSignalValueLabel.AutoSize = true;
            this._ChartToolsSignalValueLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsSignalValueLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ChartToolsSignalValueLabel.Location = new System.Drawing.Point(157, 3);
            this._ChartToolsSignalValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsSignalValueLabel.Name = "_ChartToolsSignalValueLabel";
            this._ChartToolsSignalValueLabel.Size = new System.Drawing.Size(32, 16);
            this._ChartToolsSignalValueLabel.TabIndex = 26;
            this._ChartToolsSignalValueLabel.Text = "100";
            // 
            // _ChartToolsTimeValueLabel
            // 
            this._ChartToolsTimeValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ChartToolsTimeValueLabel.AutoSize = true;
            this._ChartToolsTimeValueLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsTimeValueLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this._ChartToolsTimeValueLabel.Location = new System.Drawing.Point(157, 26);
            this._ChartToolsTimeValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsTimeValueLabel.Name = "_ChartToolsTimeValueLabel";
            this._ChartToolsTimeValueLabel.Size = new System.Drawing.Size(32, 16);
            this._ChartToolsTimeValueLabel.TabIndex = 26;
            this._ChartToolsTimeValueLabel.Text = "500";
            // 
            // _ChartToolsSignalUnitLabel
            // 
            this._ChartToolsSignalUnitLabel.AutoSize = true;
            this._ChartToolsSignalUnitLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsSignalUnitLabel.Location = new System.Drawing.Point(195, 3);
            this._ChartToolsSignalUnitLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsSignalUnitLabel.Name = "_ChartToolsSignalUnitLabel";
            this._ChartToolsSignalUnitLabel.Size = new System.Drawing.Size(33, 16);
            this._ChartToolsSignalUnitLabel.TabIndex = 26;
            this._ChartToolsSignalUnitLabel.Text = "ppm";
            // 
            // _ChartToolsTimeUnitLabel
            // 
            this._ChartToolsTimeUnitLabel.AutoSize = true;
            this._ChartToolsTimeUnitLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ChartToolsTimeUnitLabel.Location = new System.Drawing.Point(195, 26);
            this._ChartToolsTimeUnitLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ChartToolsTimeUnitLabel.Name = "_ChartToolsTimeUnitLabel";
            this._ChartToolsTimeUnitLabel.Size = new System.Drawing.Size(27, 16);
            this._ChartToolsTimeUnitLabel.TabIndex = 26;
            this._ChartToolsTimeUnitLabel.Text = "sec";
            // 
            // _OnlineTimer
            // 
            this._OnlineTimer.Interval = 1000;
            this._OnlineTimer.Tick += new System.EventHandler(this._OnlineTimer_Tick);
            // 
            // PageOnlineMeas
            // 
            this.Controls.Add(this._LayoutPanel);
            this.Name = "PageOnlineMeas";
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._Chart)).EndInit();
            this._ControlLayoutPanel.ResumeLayout(false);
            this._ControlLayoutPanel.PerformLayout();
            this._ResultLayoutPanel.ResumeLayout(false);
            this._ResultLayoutPanel.PerformLayout();
            this._ResultGasLayoutPanel.ResumeLayout(false);
            this._ResultGasLayoutPanel.PerformLayout();
            this._ChartToolsLayoutPanel.ResumeLayout(false);
            this._ChartToolsLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


		private void _SetDataInterval(int index)
		{
			// Clamps to the table's bounds: -1 becomes 0, and 6 or more becomes 5.
			if (0 > index)
			{
				index = 0;
			}
			if (_DataIntervals.Length <= index)
			{
				index = _DataIntervals.Length - 1;
			}

			_DataIntervalIndex = index;


			// The link shows the chosen interval's text, which is the only place the current
			// choice is visible.
			_ControlDataIntervalLink.Text = _DataIntervalsTexts[index];
		}


		private void _InitializeData()
		{
			DataTable data = new DataTable("onlinedata");
			DataColumn column;

			// Column order matters, as _OnlineDataAdd adds rows as (time, signal) by position.
			column = data.Columns.Add("time");
			column.DataType = typeof(int);

			column = data.Columns.Add("pid.signal");
			column.DataType = typeof(double);


			_OnlineData = data;
		}


		private void _OnlineDataRefresh()
		{
			if (null == _OnlineData)
			{
				return;
			}
			// An empty table is not bound, leaving the chart's current points in place.
			if (0 == _OnlineData.Rows.Count)
			{
				return;
			}

			DataView data = new DataView(_OnlineData);

			_Chart.Series["_ChartSeriesSignal"].Points.DataBindXY(data, "time", data, "pid.signal");
		}


		/// <summary>
		/// Each sample's time is the last row's time plus the timer period in whole seconds, using
		/// integer division: with a 2000 ms period and a last time of 10, the new time is 12. The
		/// first row after clearing gets time 0.
		/// </summary>
		private void _OnlineDataAdd(bool writelogfile, params double[] values)
		{
			int min = 0;
			int max = 0;
			int time = 0;

			if (0 != _OnlineData.Rows.Count)
			{
				DataRow firstRow = _OnlineData.Rows[0];
				// min comes from the first row before trimming, so the axis minimum set below is
				// the oldest time before any row is removed.
				min = (int)firstRow["time"];

				DataRow lastRow = _OnlineData.Rows[_OnlineData.Rows.Count - 1];
				max = (int)lastRow["time"];

				time = max + (_OnlineTimer.Interval / 1000);
			}

			double pidSignal = values[0];
			_ResultValueLabel.Text = pidSignal.ToString("F2");


			// remove old data
			while (this._VisiblePoints <= _OnlineData.Rows.Count)
			{
                // With _VisiblePoints at 1000 and 1000 rows present, one row is removed, and after
                // the add the table again holds 1000.
                _OnlineData.Rows.RemoveAt(0);
			}

			// add new data
			_OnlineData.Rows.Add(
				time,
				pidSignal
				);


			// update graphics
			_Chart.ChartAreas["_ChartAreaSignal"].AxisX.Minimum = min;


            // chart signal
            DataView viewSignal = new DataView(_OnlineData);
            // The series is rebound to the whole table after every sample, so the chart always
            // mirrors _OnlineData.
            _Chart.Series["_ChartSeriesSignal"].Points.DataBindXY(viewSignal, "time", viewSignal, "pid.signal");

			
			// save data in logfile
			if (writelogfile)
			{
				if (null == _PathDataLogFile)
				{
					string strTime = DateTime.Now.FormatToFilenamePart();

					// A blank serial number is replaced so the file name always has a value after
					// the '#'.
					string strSerialnumber = Device.Serialnumber;
					if (string.IsNullOrWhiteSpace(strSerialnumber))
					{
						strSerialnumber = "[unknown]";
					}

                    string dir = ProgramSettings.OnlineDataOutputFolder;
					string name = "PPID online data #" + strSerialnumber + " (" + strTime + ").txt";
					// The name combines the serial number and the creation time, and is then
					// reused for every later sample until cleared.
					_PathDataLogFile = Path.Combine(dir, name);
				}


				// The two header lines are only written when the file doesn't exist yet, so
				// appending to an existing log adds no second header.
				if (false == File.Exists(_PathDataLogFile))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(_PathDataLogFile));

					using (StreamWriter stream = File.CreateText(_PathDataLogFile))
					{
						// add header line
						stream.WriteLine("Time\tPid Signal");
						stream.WriteLine("[sec]\t[ppm]");
					}
				}
			


				// The file is opened and closed for every sample, so each line is on disk once the
				// call returns.
				using (StreamWriter stream = File.AppendText(_PathDataLogFile))
				{
					// Lines are tab separated: time in seconds, then the signal with two decimals.
					stream.WriteLine(time.ToString() + "\t" + pidSignal.ToString("F2"));
				}
			}
			
		}

	}

}
