/*
 * Shows the instrument status and four configuration blocks as editable, formatted XML text, one
 * tab each. The boxes are filled from the Device's in-memory objects when a device connects, or on
 * page entry if they are still empty. Read all reconnects, reads every block from the instrument
 * and refreshes all boxes. Write and reset reconnect, act only on the config object of the
 * selected tab, then offer a reboot followed by a fresh read. Each device action ends with
 * Disconnect in a finally block, and OnIdle enables the buttons from the connection state and the
 * selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Norletec;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Norletec.Gui;
using Norletec.Office.Files;
using MessageBox = Norletec.Gui.MessageBox;

namespace Ppid.Pages
{
  [ToolboxItem(false)]
  public partial class PageDevConfig : PageDeviceBase
  {
    /// <summary>
    /// Start folder for the save dialogs, kept in the page config under "lastfilefolder" and
    /// replaced by the folder of each confirmed save.
    /// </summary>
    private string _LastFileFolder = Program.UserDataFolder;
    /// <summary>
    /// Entry i here and entry i of the three command arrays below belong to the same source; for
    /// example, source 1 is "Factory setup" and reads with "config.factory.read".
    /// </summary>
    private string[] _ConfigSources = new string[] { "Settings", "Factory setup", "PID sensor setup" };
    private string[] _ConfigCommandsRead = new string[] { "config.settings.read", "config.factory.read", "pid.config.factory.read" };
    private string[] _ConfigCommandsWrite = new string[] { "config.settings.write", "config.factory.write", "pid.config.factory.write" };
    private string[] _ConfigCommandsReset = new string[] { "config.settings.reset", "config.factory.reset", "pid.config.factory.reset" };

    public PageDevConfig()
    {
      // Builds the controls and wires the four button click handlers.
      InitializeComponent();
    }

    #region Page overrides

    protected override void OnEnterPage()
    {
      base.OnEnterPage();

      // Without a device there is nothing to show, so the boxes keep their current text.
      if (null == Device)
      {
        return;
      }

      //manual set text (only if empty)
      if (string.IsNullOrEmpty(_InstrumentStatusTextBox.Text))
      {
        // Only the status box is tested, because all five boxes are filled together. Once it has
        // text, re-entering the page keeps any edits in the other boxes.
        _InstrumentStatusTextBox.Text = Device.DeviceStatus.ToFormattedXmlText();
        _ConfigSettingsTextBox.Text = Device.ConfigSettings.ToFormattedXmlText();
        _ConfigFactoryTextBox.Text = Device.ConfigFactory.ToFormattedXmlText();
        _ConfigPidFactoryTextBox.Text = Device.ConfigPidFactory.ToFormattedXmlText();
        _ConfigResponseUserTextBox.Text = Device.ConfigResponseUser.ToFormattedXmlText();
      }
    }

    protected override void OnLeavePage()
    {
      base.OnLeavePage();
    }

    protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
    {
      base.OnConfig(config, mode, xsection);
      // Passed by ref, so a read fills the field from the stored config and a write stores its
      // current value.
      config.Access(mode, xsection, "lastfilefolder", ref _LastFileFolder);
    }

    //overridden by extended classes
    protected virtual List<string> GetConfigSources()
    {
      // Returns a new list, so callers can change it without touching the array.
      return new List<string>(_ConfigSources);
    }
    protected virtual string GetConfigReadCommand(int source)
    {
      // The source number indexes the array directly; a value outside 0 to 2 throws
      // IndexOutOfRangeException.
      return _ConfigCommandsRead[source];
    }
    protected virtual string GetConfigWriteCommand(int source)
    {
      return _ConfigCommandsWrite[source];
    }
    protected virtual string GetConfigResetCommand(int source)
    {
      return _ConfigCommandsReset[source];
    }

    protected override void OnIdle()
    {
      base.OnIdle();

      bool save = false;
      // True only when one of the four config tabs is selected; the status tab leaves it false.
      save |= _ConfigTabControl.SelectedTab == _ConfigSettingsTabPage;
      save |= _ConfigTabControl.SelectedTab == _ConfigFactoryTabPage;
      save |= _ConfigTabControl.SelectedTab == _ConfigPidFactoryTabPage;
      save |= _ConfigTabControl.SelectedTab == _ConfigResponseUserTabPage;

      bool reset = false;
      reset |= _ConfigTabControl.SelectedTab == _ConfigSettingsTabPage;
      reset |= _ConfigTabControl.SelectedTab == _ConfigFactoryTabPage;
      reset |= _ConfigTabControl.SelectedTab == _ConfigPidFactoryTabPage;
      reset |= _ConfigTabControl.SelectedTab == _ConfigResponseUserTabPage;

      // Reading needs only a connection, and it refreshes every tab whichever tab is selected.
      _ConfigReadButton.Enabled = DeviceConnected;
      _ConfigWriteButton.Enabled = DeviceConnected && save;
      _ConfigResetButton.Enabled = DeviceConnected && reset;
    }

    protected override void OnDeviceConnect()
    {
      base.OnDeviceConnect();
      if (null == Device)
      {
        return;
      }
      // Runs on each connect, so it replaces any unsaved edits with the device's in-memory values.
      _InstrumentStatusTextBox.Text = Device.DeviceStatus.ToFormattedXmlText();
      _ConfigSettingsTextBox.Text = Device.ConfigSettings.ToFormattedXmlText();
      _ConfigFactoryTextBox.Text = Device.ConfigFactory.ToFormattedXmlText();
      _ConfigPidFactoryTextBox.Text = Device.ConfigPidFactory.ToFormattedXmlText();
      _ConfigResponseUserTextBox.Text = Device.ConfigResponseUser.ToFormattedXmlText();
    }

    #endregion

    private void _ConfigReadButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (null == Device)
        {
          return;
        }

        Cursor = Cursors.WaitCursor;

        // The boxes are refilled only after all five reads succeed. If any read throws, all five
        // stay empty, and the next page entry fills them again from the in-memory objects.
        _InstrumentStatusTextBox.Text = string.Empty;
        _ConfigSettingsTextBox.Text = string.Empty;
        _ConfigFactoryTextBox.Text = string.Empty;
        _ConfigPidFactoryTextBox.Text = string.Empty;
        _ConfigResponseUserTextBox.Text = string.Empty;

        // The link is opened only for this action; the finally block disconnects it again, even
        // after the early return above.
        Device.Reconnect();

        Device.DeviceStatus.DeviceRead(Device);
        Device.ConfigSettings.DeviceRead(Device);
        Device.ConfigFactory.DeviceRead(Device);
        Device.ConfigPidFactory.DeviceRead(Device);
        Device.ConfigResponseUser.DeviceRead(Device);

        _InstrumentStatusTextBox.Text = Device.DeviceStatus.ToFormattedXmlText();
        _ConfigSettingsTextBox.Text = Device.ConfigSettings.ToFormattedXmlText();
        _ConfigFactoryTextBox.Text = Device.ConfigFactory.ToFormattedXmlText();
        _ConfigPidFactoryTextBox.Text = Device.ConfigPidFactory.ToFormattedXmlText();
        _ConfigResponseUserTextBox.Text = Device.ConfigResponseUser.ToFormattedXmlText();
      }
      catch (Exception ex)
      {
        // The cursor is reset before the error box is shown, so the dialog does not appear with
        // the wait cursor; finally resets it once more.
        Cursor = Cursors.Default;
        MessageBox.Error(ex);
      }
      finally
      {
        if (null != Device)
        {
          Device.Disconnect();
        }
        Cursor = Cursors.Default;
      }
    }

    private void _ConfigWriteButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (null == Device)
        {
          return;
        }

        Cursor = Cursors.WaitCursor;

        string xml = null;
        ConfigBase cfg = null;
        // Picks the edited text and its target object from the selected tab; on the status tab
        // both stay null.
        if (_ConfigTabControl.SelectedTab == _ConfigSettingsTabPage)
        {
          xml = _ConfigSettingsTextBox.Text;
          cfg = Device.ConfigSettings;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigFactoryTabPage)
        {
          xml = _ConfigFactoryTextBox.Text;
          cfg = Device.ConfigFactory;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigPidFactoryTabPage)
        {
          xml = _ConfigPidFactoryTextBox.Text;
          cfg = Device.ConfigPidFactory;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigResponseUserTabPage)
        {
          xml = _ConfigResponseUserTextBox.Text;
          cfg = Device.ConfigResponseUser;
        }

        // The text is checked before it is loaded, so invalid XML never changes the in-memory
        // config object.
        if (false == DeviceXmlDocument.IsXmlTextValid(xml))
        {
          MessageBox.Error("Content is not valid xml text");
          return;
        }
        if (null == cfg)
        {
          return;
        }

        // The object is updated from the edited text first, because DeviceWrite sends this object
        // and not the text.
        cfg.FromXmlText(xml);
        Device.Reconnect();
        //use long timeout
        Device.Comm.ReadTimeout = 10000;
        cfg.DeviceWrite(Device);
        if (DialogResult.Yes == MessageBox.Question("Reboot instrument ?"))
        {
          // The info box waits until the user confirms the reboot is done. The read handler then
          // reconnects, reads all blocks, and disconnects by itself.
          Device.TransmitSafe("system.reboot");
          MessageBox.Info("Wait until reboot complete");
          _ConfigReadButton_Click(null, null);
        }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Error(ex);
      }
      finally
      {
        if (null != Device)
        {
          Device.Disconnect();
        }
        Cursor = Cursors.Default;
      }
    }

    private void _ConfigResetButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (null == Device)
        {
          return;
        }

        Cursor = Cursors.WaitCursor;

        ConfigBase cfg = null;
        // Same tab mapping as the write handler, but no text is used; only the selected object is
        // reset on the device.
        if (_ConfigTabControl.SelectedTab == _ConfigSettingsTabPage)
        {
          cfg = Device.ConfigSettings;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigFactoryTabPage)
        {
          cfg = Device.ConfigFactory;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigPidFactoryTabPage)
        {
          cfg = Device.ConfigPidFactory;
        }
        if (_ConfigTabControl.SelectedTab == _ConfigResponseUserTabPage)
        {
          cfg = Device.ConfigResponseUser;
        }

        // On the status tab no object is picked, so nothing is sent to the device.
        if (null == cfg)
        {
          return;
        }

        Device.Reconnect();
        //use long timeout
        Device.Comm.ReadTimeout = 10000;
        cfg.DeviceReset(Device);
        if (DialogResult.Yes == MessageBox.Question("Reboot instrument ?"))
        {
          Device.TransmitSafe("system.reboot");
          MessageBox.Info("Wait until reboot complete");
          _ConfigReadButton_Click(null, null);
        }
      }
      catch (Exception ex)
      {
        Cursor = Cursors.Default;
        MessageBox.Error(ex);
      }
      finally
      {
        if (null != Device)
        {
          Device.Disconnect();
        }
        Cursor = Cursors.Default;
      }
    }

    private void _ConfigSettingsSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // The text is parsed before the dialog opens, so invalid XML shows an error and no dialog.
        // A null XmlResolver stops external references from being fetched.
        var xmldoc = new XmlDocument { XmlResolver = null };
        xmldoc.LoadXml(_ConfigSettingsTextBox.Text);

        // Default name is "#", the serial number, " config ", a time part and ".xml".
        string filename = string.Concat("#", Device.Serialnumber, " config ", DateTime.Now.FormatToFilenamePart(), ".xml");
        var dlg = new SaveFileDialog();
        dlg.Title = "Save instruments configuration";
        dlg.FileName = filename;
        dlg.InitialDirectory = _LastFileFolder;
        dlg.Filter = "XML configuration file (*.xml)|*.xml";
        if (DialogResult.OK == dlg.ShowDialog(this))
        {
          xmldoc.Save(dlg.FileName);
          // The folder is remembered only after a confirmed save.
          _LastFileFolder = Path.GetDirectoryName(dlg.FileName);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _ConfigReportSaveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (null == Device)
        {
          return;
        }

        // One timestamp goes to both CreatePath and CreateSettings, so the file name and the
        // report content carry the same time.
        var time = DateTime.Now;
        var templatefile = DeviceReports.TemplateSettingsPath;
        var reportfile = DeviceReports.CreatePath(Device, Program.UserDataFolder, "settings", time);
        DeviceReports.CreateSettings(Device, templatefile, reportfile, time);

        //Start Excel
        var exename = Programs.FindExcelViewerPath();
        // The path is wrapped in quotes so a folder with spaces is passed as one argument.
        System.Diagnostics.Process.Start(exename, "\"" + reportfile + "\"");
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }

    private void _ConfigSaveAsButton_Click(object sender, EventArgs e)
    {
      try
      {
        // Builds one document with a "root" element holding one child per config tab; the status
        // box is not included.
        var xmldoc = new XmlDocument();
        var xmlroot = xmldoc.CreateElement("root");
        xmldoc.AppendChild(xmlroot);

        var xmldoc1 = new XmlDocument { XmlResolver = null };
        // Each box is parsed on its own, so invalid XML in any box throws and the file is not
        // written.
        xmldoc1.LoadXml(_ConfigSettingsTextBox.Text);
        var xmlelement1 = xmldoc.CreateElement("Settings");
        // Copies the children of the parsed text's first node under a fixed name; for example,
        // text <a><b/></a> becomes <Settings><b/></Settings> inside root.
        xmlelement1.InnerXml = xmldoc1.FirstChild.InnerXml;
        xmlroot.AppendChild(xmlelement1);

        var xmldoc2 = new XmlDocument { XmlResolver = null };
        xmldoc2.LoadXml(_ConfigFactoryTextBox.Text);
        var xmlelement2 = xmldoc.CreateElement("FactorySettings");
        xmlelement2.InnerXml = xmldoc2.FirstChild.InnerXml;
        xmlroot.AppendChild(xmlelement2);

        var xmldoc3 = new XmlDocument { XmlResolver = null };
        xmldoc3.LoadXml(_ConfigPidFactoryTextBox.Text);
        var xmlelement3 = xmldoc.CreateElement("PidFactorySettings");
        xmlelement3.InnerXml = xmldoc3.FirstChild.InnerXml;
        xmlroot.AppendChild(xmlelement3);

        var xmldoc4 = new XmlDocument { XmlResolver = null };
        xmldoc4.LoadXml(_ConfigResponseUserTextBox.Text);
        var xmlelement4 = xmldoc.CreateElement("UserResponseList");
        xmlelement4.InnerXml = xmldoc4.FirstChild.InnerXml;
        xmlroot.AppendChild(xmlelement4);

        // Default name is "PPID status #", the serial number, a space, a time part and ".xml".
        string filename = string.Concat("PPID status #", Device.Serialnumber, " ", DateTime.Now.FormatToFilenamePart(), ".xml");
        var dlg = new SaveFileDialog();
        dlg.Title = "Save instruments configuration";
        dlg.FileName = filename;
        dlg.InitialDirectory = _LastFileFolder;
        dlg.Filter = "XML configuration file (*.xml)|*.xml";
        if (DialogResult.OK == dlg.ShowDialog(this))
        {
          xmldoc.Save(dlg.FileName);
          // As with the settings save, the folder is updated only when the dialog returns OK.
          _LastFileFolder = Path.GetDirectoryName(dlg.FileName);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Error(ex);
      }
    }
  }
}
