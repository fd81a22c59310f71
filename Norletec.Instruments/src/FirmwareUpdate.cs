/*
 * Runs a device firmware update on a background thread over a serial connection: it boots the
 * device into its loader, erases the application, sends every line of the firmware's SrecLines,
 * then boots the application and checks that it answers. Progress is tracked in a private
 * ReportData struct that is passed as a boxed copy with each ReportProgress call. The final status
 * and error reach RunWorkerCompleted as result and error. Comm and Firmware must be set by the
 * two-argument constructor or Start overload before the worker runs, and cancellation is observed
 * only at CheckAbort points.
 */
using System;
using System.Threading;
using System.ComponentModel;
using Ionic.Zip;

namespace Norletec.Instruments
{
    [ToolboxItem(false)]
    public class FirmwareUpdate : BackgroundWorker
    {
        #region Data

        // Status of update process
        public struct ReportData
        {
            public string Status;
            public Exception LastError;
            public int CurrentLine;
            public int MaxLines;
            public DateTime StartTime;
            public string ProgressText;
            /// <summary>
            /// Stays -1 while a phase has no measurable progress; it is set to 0 to 100 during
            /// programming, 100 at completion and 0 after cancellation.
            /// </summary>
            public int ProgressPercent;

            /// <summary>
            /// Clears status, error and progress text and restarts the runtime clock; CurrentLine
            /// and MaxLines keep their values.
            /// </summary>
            public void Reset()
            {
                Status = string.Empty;
                LastError = null;
                StartTime = DateTime.Now;
                ProgressText = string.Empty;
                ProgressPercent = -1;
            }

            /// <summary>
            /// Elapsed time since the last Reset, measured against the local clock.
            /// </summary>
            public TimeSpan Runtime
            {
                get { return DateTime.Now - StartTime; }
            }
        }
        /// <summary>
        /// Changed only by the worker in OnDoWork; other threads see copies, through Report or the
        /// progress user state.
        /// </summary>
        private ReportData _Report;
        #endregion

        /// <summary>
        /// Construct a firmware update
        /// </summary>
        public FirmwareUpdate()
        {
            // Both flags are required: ReportProgress throws without the first and CancelAsync
            // without the second.
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Construct and start a firmware update
        /// </summary>
        public FirmwareUpdate(string portname, string firmwarepath)
        {
            this.WorkerReportsProgress = true;
            this.WorkerSupportsCancellation = true;
            // The firmware file is loaded immediately, so a missing or malformed file throws here
            // rather than in the worker.
            this.Comm = new CommSerial(portname);
            this.Firmware = FirmwareFile.Open(firmwarepath);
        }

        #region Properties

        /// <summary>
        /// Gets the current connection to a serial device
        /// </summary>
        public CommSerial Comm { get; private set; }

        /// <summary>
        /// Gets the firmware file
        /// </summary>
        public FirmwareFile Firmware { get; private set; }
        #endregion

        #region Start/Stop
        /// <summary>
        /// Starts the firmware update. 
        /// Call RunWorkerCompleted after completion
        /// </summary>
        public void Start()
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy;
            // OnDoWork resets its own report at its start.
            RunWorkerAsync(); this.Report.Reset();
        }

        /// <summary>
        /// Starts the firmware update. 
        /// Call RunWorkerCompleted after completion
        /// </summary>
        public void Start(string portname, string firmwarepath)
        {
            // Replaces any previous connection and firmware before starting; a load failure throws
            // before the worker begins.
            this.Comm = new CommSerial(portname);
            this.Firmware = FirmwareFile.Open(firmwarepath);
            RunWorkerAsync(); this.Report.Reset();
        }

        /// <summary>
        /// Stops the firmware update. 
        /// Call RunWorkerCompleted after completion
        /// </summary>
        public void Stop()
        {
            // Only sets CancellationPending; the worker stops at its next CheckAbort, and a
            // transmit already in progress is not interrupted.
            CancelAsync();
        }


        #endregion

        #region Status
        /// <summary>
        /// Returns a copy of the struct, so later changes by the worker do not show in a value
        /// already obtained.
        /// </summary>
        public ReportData Report { get { return _Report; } }

        private void CheckAbort()
        {
            // Cancellation becomes an exception so every phase unwinds through the same catch,
            // which then reports the abort message as status.
            if (false == CancellationPending) return;
            string msg = "Firmware update aborted";
            throw new NorletecException(msg);
        }

        private void Wait(int milliseconds)
        {
            // Sleeps in 100 ms steps and checks for cancellation after each, so Wait(5000) takes
            // 50 steps and reacts to Stop within about 100 ms; a value like 150 rounds up to 200
            // ms.
            while (milliseconds > 0)
            {
                Thread.Sleep(100); milliseconds -= 100;
                CheckAbort();
            }
        }
        #endregion

        /// <summary>
        /// Reporting version of worker. Do not block
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Set just before the application check throws, so the catch can tell a completed
            // download with a failed restart from other errors.
            bool rebootFailed = false;
            _Report.Reset();
            try
            {
                // OnDoWork is overridden without calling the base, so handlers attached to DoWork
                // are not raised.
                try
                {
                    //
                    // Prepare for download
                    //

                    _Report.Status = "Preparing device ... ";
                    ReportProgress(_Report.ProgressPercent, _Report);

                    if (false == Comm.IsOpen)
                    {
                        _Report.ProgressText = "Connecting device ... ";
                        ReportProgress(_Report.ProgressPercent, _Report);
                        Comm.Open();
                        // A fixed one-second pause after opening, not interrupted by Stop.
                        System.Threading.Thread.Sleep(1000);
                    }

                    CheckAbort();
                    _Report.ProgressText = "Booting loader ... ";
                    ReportProgress(_Report.ProgressPercent, _Report);
                    var msg = new CommMessage("boot.loader");
                    Comm.TransmitSafe(msg);
                    // Gives the device time to restart into the loader before its state is
                    // queried; the reply must be exactly "loader".
                    Wait(5000);
                    msg = new CommMessage("program ?");
                    Comm.TransmitSafe(msg);
                    if ("loader" != msg.Parameter)
                    {
                        string failed = "Booting loader failed";
                        throw new NorletecException(failed);
                    }

                    _Report.ProgressText = "Erasing application ... ";
                    ReportProgress(_Report.ProgressPercent, _Report);
                    Wait(1000);
                    msg = new CommMessage("download.erase");
                    Comm.TransmitSafe(msg);
                    if ("ok" != msg.Parameter)
                    {
                        string failed = "Erasing application failed on " + Comm.Connection;
                        throw new NorletecException(failed);
                    }

                    _Report.ProgressText = "Start download ... ";
                    ReportProgress(_Report.ProgressPercent, _Report);
                    msg = new CommMessage("download.start");
                    Comm.TransmitSafe(msg);

                    //
                    // Download firmware
                    //
                    _Report.Status = "Programming ...";
                    // Lines are sent from last to first, and each must be acknowledged with "ok"
                    // or the update stops.
                    for (int i = Firmware.SrecLines.Count - 1; i >= 0; i--)
                    {
                        CheckAbort();
                        string item = Firmware.SrecLines[i];
                        msg = new CommMessage("download.program", item);
                        Comm.TransmitSafe(msg);
                        if ("ok" != msg.Parameter)
                        {
                            string failed = "Programming failed - " + item;
                            throw new NorletecException(failed);
                        }
                        // Every tenth index, including 0, queries the device status and reports
                        // progress; e.g. with 250 lines at i = 200, (250 - 200) * 100 / 250 = 20
                        // percent, and i = 0 yields 100.
                        if (0 == i % 10)
                        {
                            msg = new CommMessage("download.status ?");
                            Comm.TransmitSafe(msg);
                            int size = Firmware.SrecLines.Count;
                            int prog = ((size - i) * 100) / size;
                            _Report.ProgressText = msg.Parameter;
                            _Report.ProgressPercent = prog;
                            ReportProgress(_Report.ProgressPercent, _Report);
                        }
                    }

                    msg = new CommMessage("download.stop");
                    Comm.TransmitSafe(msg);

                    //
                    // Finalize download
                    //
                    _Report.Status = "Finalizing device ...";
                    _Report.ProgressText = "Booting application ... ";
                    _Report.ProgressPercent = -1;
                    ReportProgress(_Report.ProgressPercent, _Report);
                    msg = new CommMessage("boot.application");
                    Comm.TransmitSafe(msg);
                    Wait(5000);
                    msg = new CommMessage("program ?");
                    // A failed query after the restart is ignored here, so the reply check below
                    // decides the outcome.
                    try { Comm.TransmitSafe(msg); }
                    catch { }

                    if ("application" != msg.Parameter)
                    {
                        string failed = "Booting application failed";
                        string info = "The new firmware was programmed sucessfully\r\nbut the connection is lost after restarting instrument.\r\nThis may be a specific behaviour of the instrument.";
                        rebootFailed = true;
                        throw new NorletecException(failed, info);
                    }

                    //
                    // Firmware update complete
                    //
                    _Report.Status = "Firmware update complete";
                    _Report.ProgressText = string.Empty;
                    _Report.ProgressPercent = 100;
                    ReportProgress(_Report.ProgressPercent, _Report);
                }
                catch (Exception ex)
                {
                    // Errors are recorded in the report and not rethrown; a cancellation leaves
                    // LastError unset and resets progress to 0.
                    if (CancellationPending)
                    {
                        _Report.Status = ex.Message;
                        _Report.ProgressText = string.Empty;
                        _Report.ProgressPercent = 0;
                    }
                    else
                    {
                        if (rebootFailed) _Report.Status = "Firmware update complete ( reboot failed )";
                        else _Report.Status = "Error firmware update";
                        _Report.LastError = ex;
                    }
                }
            }
            finally
            {
                // Closes the port on every exit path, including after cancellation or an error.
                Comm.Close();
            }
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Rebuilds the completion arguments so handlers receive the report status as Result
            // and LastError as Error, with the cancellation flag passed through.
            RunWorkerCompletedEventArgs arg = new RunWorkerCompletedEventArgs(_Report.Status, _Report.LastError, e.Cancelled);
            base.OnRunWorkerCompleted(arg);
        }
    }
}
