/*
 * Shows the files stored on a connected instrument and lets the user view, edit and manage them.
 * The list on the right is filled from the device, either shortly after entering the page or
 * through Read list, and a double-click reads the chosen file into _File and the editor. _File is
 * the shared state: OnIdle compares its Text with the editor to flag edits and enable the links.
 * The single-file actions (save, reload, default, erase) each open a fresh Device connection, act
 * on _File, read it back and refresh the labels through _UpdateFileProperties. The bulk actions
 * run inside a WorkerDialog and clear _File afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Norletec.Gui;
using MessageBox = Norletec.Gui.MessageBox;

namespace Norletec.Instruments.Gui
{
    [ToolboxItem(false)]
    public partial class PageDeviceFiles : PageDeviceBase
    {
        /// <summary>
        /// The file currently shown, or null before any file is read and after a bulk action. Its
        /// Text is the content as last loaded from the device, and every edit check compares the
        /// editor against it.
        /// </summary>
        private DeviceTxtFile _File;

        // ====================================================================
        public PageDeviceFiles()
        {
            InitializeComponent();
        }

        // ====================================================================
        protected override void OnEnterPage()
        {
            base.OnEnterPage();

            // Refresh first, so that with no file loaded the value labels are blank and the file
            // panel is disabled.
            _UpdateFileProperties();

            // The list is read automatically only while it is empty, so entering the page again
            // after a successful read does not query the device a second time.
            if (DeviceConnected && (0 == _FilesListBox.Items.Count))
            {
                // start a little delayed timer to give the logic a chance
                // to update the gui for dialog / interface redraw
                Timer runonce = new Timer();
                // A 50 ms delay lets the page draw before the read starts. The WinForms timer
                // ticks on the UI thread, so the handler can set the list box data source
                // directly.
                runonce.Interval = 50;

                // read file list
                runonce.Tick += (sender, e) =>
                {
                    try
                    {
                        // Stopped before the device work, so the read runs once even if it throws.
                        runonce.Stop();
                        using (Device device = new Device())
                        {
                            device.Connect(this.Connection);
                            List<string> names = device.GetFileList();
                            _FilesListBox.DataSource = names;
                        }
                        // An exception here is discarded by the empty catch, which leaves the list
                        // empty so that the next page entry tries again.
                        Cursor.Current = Cursors.Default;
                    }
                    catch { }
                };

                runonce.Start();
                Cursor.Current = Cursors.WaitCursor;
            }
        }

        protected override bool CanLeavePage()
        {
            // Uses the same test as the modified flag in OnIdle: any difference between the loaded
            // text and the editor counts as unsaved.
            bool changed = _File != null && _File.Text != _FileContentTextBox.Text;
            if (!changed) return true;

            string msg = "There are unsaved changes.\r\nClose without saving?";
            // Yes allows leaving and drops the edits. Any other answer keeps the user on the page.
            return DialogResult.Yes == MessageBox.Question(msg);
        }

        protected override void OnLeavePage()
        {
            base.OnLeavePage();
        }

        protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
        {
            base.OnConfig(config, mode, xsection);
        }

        protected override void OnIdle()
        {
            base.OnIdle();

            // Without a connection the whole page is disabled, so none of the device handlers can
            // be reached.
            _LayoutPanel.Enabled = this.DeviceConnected;

            bool fileModified = _File != null && _File.Text != _FileContentTextBox.Text;
            // Compares the editor's character count with MaxSize. For example, with MaxSize 16384
            // and 16400 characters, both size labels turn red. This only colours the labels and
            // does not block saving.
            bool fileTooBig = _File != null && _FileContentTextBox.Text.Length > _File.MaxSize;
            _FileContentModifiedLabel.Visible = fileModified;

            // Save depends only on write permission, not on whether anything was edited.
            _FileSaveButton.Enabled = _File != null && _File.CanWrite;
            _FileReloadLink.Enabled = fileModified;
            _FileContentCopyLink.Enabled = 0 != _FileContentTextBox.Text.Length;

            _FilesExportLink.Enabled = 0 != _FilesListBox.Items.Count;
            _FilesDefaultLink.Enabled = 0 != _FilesListBox.Items.Count;

            _FileEraseLink.Enabled = _File != null && _File.CanErase;
            _FileDefaultLink.Enabled = _File != null && _File.CanDefault;

            // Shows the editor's character count with a " byte" suffix, updated on every idle
            // pass.
            _FileContentSizeLabel.Text = _FileContentTextBox.Text.Length + " byte";
            _FileMaxSizeValueLabel.ForeColor = fileTooBig ? System.Drawing.Color.Red : this.ForeColor;
            _FileContentSizeLabel.ForeColor = fileTooBig ? System.Drawing.Color.Red : this.ForeColor;
        }

        private void _UpdateFileProperties()
        {
            // With no file loaded, all value labels are cleared and the panel is disabled until a
            // file is read.
            if (_File == null)
            {
                _FileNameValueLabel.Text = string.Empty;
                _FileAccessValueLabel.Text = string.Empty;
                _FileMaxSizeValueLabel.Text = string.Empty;
                _FileUsedSizeValueLabel.Text = string.Empty;
                _FileTypeValueLabel.Text = string.Empty;
                _FileOriginValueLabel.Text = string.Empty;
                _FileLayoutPanel.Enabled = false;
                return;
            }

            string origin = _File.Origin.DeviceName + "   #" + _File.Origin.Serialnumber;

            // The type is a guess from the content. Text starting with "<root>" is XML, other
            // non-empty text is TXT, and empty text stays "unknown".
            bool isxml = _File.Text.StartsWith("<root>");
            string type = "unknown";
            if (_File.Text.Length > 0)
            {
                type = (isxml) ? "XML" : "TXT";
            }

            _FileNameValueLabel.Text = _File.FileName;
            _FileAccessValueLabel.Text = _File.AccessMode.ToString();
            _FileMaxSizeValueLabel.Text = _File.MaxSize + " byte";
            // Files that cannot be written show "[dynamic]" instead of a stored size.
            _FileUsedSizeValueLabel.Text = (_File.CanWrite) ? (_File.UsedSize + " byte") : "[dynamic]";
            _FileTypeValueLabel.Text = type;
            _FileOriginValueLabel.Text = origin;
            _FileLayoutPanel.Enabled = true;
        }

        private void _FilesReadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (Device device = new Device())
                {
                    device.Connect(this.Connection);
                    List<string> names = device.GetFileList();
                    // Assigning a new list as DataSource replaces the old entries and their
                    // selection.
                    _FilesListBox.DataSource = names;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FilesListBox_DoubleClick(object sender, EventArgs e)
        {
            // read selected file
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string filename = (string)_FilesListBox.SelectedItem;
                using (Device device = new Device())
                {
                    // Times the connect plus the read. The cast truncates, so 1234.7 ms is shown
                    // as 1234 ms.
                    DateTime dt0 = DateTime.Now;
                    device.Connect(this.Connection);
                    // Replaces _File without asking, so edits to the previously shown file are
                    // dropped.
                    _File = DeviceTxtFile.OpenAndRead(device, filename);
                    TimeSpan delta = DateTime.Now - dt0;
                    double delta_ms = delta.TotalMilliseconds;

                    this.StatusText = "Response time : " + (int)delta_ms + " ms";

                    _FileContentTextBox.Text = _File.Text;
                    _UpdateFileProperties();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FilesDefaultLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                WorkerDialog dlg = new WorkerDialog();
                // The skip rule stated here matches the name check inside the loop.
                dlg.Message = "Set all files to default content\r\n( except file 'device' )";
                dlg.Function += (context) =>
                {
                    context.Status = "Preparing instrument ...";
                    context.Wait(1.0);

                    // One connection is used for the whole loop, and it is disposed when the
                    // worker function ends.
                    using (Device device = Device.CreateAndConnect(this.Connection))
                    {
                        context.Status = "Read filenames ...";
                        context.Wait(1.0);
                        List<string> files = device.GetFileList();

                        foreach (var file in files)
                        {
                            if ("device" == file)
                            {
                                continue;
                            }

                            context.Status = "Apply default content to file '" + file + "'";
                            context.Wait(0.5);

                            // The file is opened but not read, because only CanDefault and Default
                            // are needed here.
                            var fileobj = DeviceFile.Open(device, file);
                            if (!(fileobj.CanDefault))
                            {
                                continue;
                            }

                            fileobj.Default(device);
                        }
                    }
                };

                dlg.Run();

                // The device content may have changed, so the editor is cleared instead of showing
                // stale text.
                _File = null;
                _FileContentTextBox.Text = string.Empty;
                _UpdateFileProperties();
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        private void _FilesExportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string line = "--------------------------------------------------------------------------------";
                // The folder sits under the user folder. CreateDirectory does nothing if it
                // already exists.
                string outputfolder = System.IO.Path.Combine(Program.UserFolder, "Exported instrument files");
                System.IO.Directory.CreateDirectory(outputfolder);

                WorkerDialog dlg = new WorkerDialog();
                dlg.Message = "Export all files from instrument";
                dlg.Function += (context) =>
                {
                    context.Status = "Preparing instrument ...";
                    context.Wait(1.0);

                    using (Device device = Device.CreateAndConnect(this.Connection))
                    {
                        string date = DateTime.Now.FormatToFilenamePart();
                        // The name is built from the formatted date, the serial number and "
                        // filecontent.txt", so each run writes a new file.
                        string name = date + " #" + device.Serialnumber + " filecontent.txt";
                        string fullname = System.IO.Path.Combine(outputfolder, name);
                        // The header lists the instrument's identity and the read date, framed by
                        // 80-dash lines.
                        System.IO.StreamWriter stream = System.IO.File.CreateText(fullname);
                        stream.WriteLine(line);
                        stream.WriteLine("Instrument   : " + device.DeviceName);
                        stream.WriteLine("Serialnumber : #" + device.Serialnumber);
                        stream.WriteLine("Software     : " + device.Software);
                        stream.WriteLine("Hardware     : " + device.Hardware);
                        stream.WriteLine("Read date    : " + date);
                        stream.WriteLine(line);
                        stream.WriteLine();

                        context.Status = "Read filenames ...";
                        context.Wait(1.0);
                        List<string> files = device.GetFileList();

                        foreach (var file in files)
                        {
                            // This loop skips "dev.store", while the default-all loop skips
                            // "device".
                            if ("dev.store" == file)
                            {
                                continue;
                            }
                            context.Status = "Read file '" + file + "'";
                            context.Wait(0.5);
                            // Each file is written as a "--- File :" heading, its text and a blank
                            // line.
                            var fileobj = DeviceTxtFile.OpenAndRead(device, file);
                            stream.WriteLine("--- File : " + file);
                            stream.WriteLine(fileobj.Text);
                            stream.WriteLine();
                        }

                        stream.WriteLine(line);
                        stream.WriteLine("end of file");
                        stream.WriteLine(line);
                        context.Wait(1.0);

                        context.Status = "Store output file";
                        // The stream is flushed and closed only when the loop finishes normally.
                        stream.Flush();
                        stream.Close();
                        context.Wait(1.0);
                    }
                };

                dlg.Run();

                // Cleared as after the bulk default, so the page starts again from the list.
                _File = null;
                _FileContentTextBox.Text = string.Empty;
                _UpdateFileProperties();
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }

        private void _FileSaveButton_Click(object sender, EventArgs e)
        {
            // store file from text view to device
            string previousText = null;
            try
            {
                // Returns without action when no file is loaded or it is read-only. This guard
                // matters for the Ctrl+S path, which reaches this handler whatever the button
                // state.
                if (_File == null || !(_File.CanWrite))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                using (Device device = new Device())
                {
                    // previousText keeps the old baseline while _File.Text takes the editor
                    // content for Save.
                    previousText = _File.Text;
                    _File.Text = _FileContentTextBox.Text;
                    device.Connect(this.Connection);
                    _File.Save(device);
                    // Cleared once Save succeeds, so the catch restores the old text only if
                    // connecting or saving failed. The editor then still differs from _File and
                    // stays marked as modified.
                    previousText = null;
                    // Reads the file back so the editor shows what the device actually stored,
                    // which resets the modified flag.
                    _File.Load(device);
                    _FileContentTextBox.Text = _File.Text;
                    _UpdateFileProperties();
                }
                this.StatusText = "File '" + _File.FileName + "' saved";
            }
            catch (Exception ex)
            {
                // after a failed save the edits stay marked as modified
                if (previousText != null) _File.Text = previousText;
                // Shows the error after any restore of the old text.
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FileReloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (Device device = new Device())
                {
                    device.Connect(this.Connection);
                    // Reloading overwrites the editor with device content and drops any edits.
                    // OnIdle enables this link only when there are edits.
                    _File.Load(device);
                }
                _FileContentTextBox.Text = _File.Text;
                _UpdateFileProperties();
                this.StatusText = "File '" + _File.FileName + "' reloaded";
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FileDefaultLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link is enabled only when _File is non-null and CanDefault, so this check
                // repeats the OnIdle rule.
                if (!(_File.CanDefault))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                using (Device device = new Device())
                {
                    device.Connect(this.Connection);
                    _File.Default(device);
                    // Reading back after the reset makes the editor show the default content the
                    // device now holds.
                    _File.Load(device);
                }
                _FileContentTextBox.Text = _File.Text;
                _UpdateFileProperties();
                this.StatusText = "File '" + _File.FileName + "' setted to default content";
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FileEraseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Mirrors the OnIdle rule for the erase link.
                if (!(_File.CanErase))
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                using (Device device = new Device())
                {
                    device.Connect(this.Connection);
                    _File.Erase(device);
                    // Reading back after erasing shows the emptied content and refreshes the type
                    // and size labels.
                    _File.Load(device);
                }
                _FileContentTextBox.Text = _File.Text;
                _UpdateFileProperties();
                this.StatusText = "File '" + _File.FileName + "' erased";
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FileContentCopyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Clipboard.SetText throws on empty text. OnIdle keeps this link disabled while
                // the editor is empty.
                Clipboard.SetText(_FileContentTextBox.Text);
                this.StatusText = "File '" + _File.FileName + "' copied to clipboard";
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _FileContentTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                e.Handled = false;

                // Ctrl+S in the editor goes to the same save handler as the button, including its
                // guards and error handling.
                if ((e.Control) && e.KeyCode == Keys.S)
                {
                    e.Handled = true;
                    _FileSaveButton_Click(_FileSaveButton, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Error(ex);
            }
        }
    }
}
