/*
 * Polls a connected instrument for trace lines once per second and appends them, time-stamped, to
 * a read-only text box. The start/stop button connects the Device with a 500 ms read timeout and
 * enables the timer. Stopping, a connection failure or leaving the page disables the timer and
 * disconnects. OnIdle keeps the button text and working indicator in step with the timer state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Norletec.Gui;
using Norletec.IO;

namespace Norletec.Instruments.Gui {
	[ToolboxItem(false)]
	public partial class PageDeviceTraceListener : PageDeviceBase {
		public PageDeviceTraceListener() {
			this.InitializeComponent();
		}

		Device Device = new Device();

		protected override void OnEnterPage() {
			base.OnEnterPage();
		}
		protected override void OnLeavePage() {
			base.OnLeavePage();
			this.Device.Disconnect();
			// Restores the default timeout that was replaced with 500 ms when polling started.
			this.Device.Comm.ReadTimeout = this.Device.Comm.DefaultReadTimeout;
			this._Timer.Enabled = false;
		}

		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection) {
			base.OnConfig(config, mode, xsection);
			config.Access(mode, xsection, "errorsonly", this._OptionErrorsOnlyCheckBox);
		}
		protected override void OnIdle() {
			base.OnIdle();
			Boolean started = this._Timer.Enabled;
			String newButtonText = started ? "Stop" : "Start";
			this._StartStopButton.Text = newButtonText;
			this.ShowWorkingIndicator = started;
		}

		void _ReceivedClearLink_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				this._ReceivedTextBox.Clear();
			} catch (Exception ex) {
				Norletec.Gui.MessageBox.Error(ex);
			}
		}

		/// <summary>
		/// Set while a tick is in progress so an overlapping tick returns at once; cleared in
		/// finally and on start/stop.
		/// </summary>
		Boolean _TimerTickRunning = false;

		void _Timer_Tick(Object sender, EventArgs e) {
			if (this._TimerTickRunning) {
				return;
			}
			this._TimerTickRunning = true;
			try {
				String newOutput = String.Empty;
				// At most ten queries per tick, ending early on "none": three pending lines give
				// four transmits.
				int readsLeft = 10;
				while (0 < readsLeft--) {
					var response = this.Device.Transmit("diag.trace ?");
					if ("none" == response.Parameter) {
						break;
					}
					String time = DateTime.Now.FormatToDateTime();
					// Filtered lines are still read from the device, so errors-only just hides
					// them.
					if (!this._OptionErrorsOnlyCheckBox.Checked || response.Parameter.StartsWith("error")) {
						newOutput += time + '\t' + response.Parameter + Environment.NewLine;
					}
				}
				this.StatusText = String.Empty;
				if (string.IsNullOrEmpty(newOutput)) {
					return;
				}
				this._ReceivedTextBox.AppendText(newOutput);
				// Moving the caret to the end keeps the newest lines in view.
				this._ReceivedTextBox.SelectionStart = this._ReceivedTextBox.Text.Length;
				this._ReceivedTextBox.ScrollToCaret();
				this._ReceivedTextBox.Refresh();
			} catch (TimeoutException) {
				this.StatusError = "Time out on " + this.Connection;
			} catch (Exception ex) {
				this.StatusError = ex.Message;
			} finally {
				this._TimerTickRunning = false;
			}
		}

		void _StartStopButton_Click(Object sender, EventArgs e) {
			try {
				if (this._Timer.Enabled) {
					this._TimerTickRunning = false;
					this._Timer.Enabled = false;
					this.Device.Disconnect();
				} else {
					this.Device.Connect(this.Connection);
					this.Device.Comm.ReadTimeout = 500;
					// Cleared so a flag left set cannot block the first tick.
					this._TimerTickRunning = false;
					this._Timer.Enabled = true;
				}
			} catch (Exception) {
				// Any failure, including in Connect, leaves the timer off and the device
				// disconnected.
				this.StatusError = "Connection failure on " + this.Connection;
				this._Timer.Enabled = false;
				this.Device.Disconnect();
			}
		}

	}
}
