/*
 * Starts the real program entry to check its main form, and checks the "Find instrument" flow on
 * the settings page. The startup test runs with no device loaded. It clicks each side bar item
 * from inside the main form's handler and collects every page's title, then closes the form so the
 * entry returns and the titles can be compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norletec.Gui;
using Ppid.Pages;
using Xunit;

namespace Ppid.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void StartupOpensEachOfItsEightPages()
		{
			List<string> titles = new List<string>();
			// No device is loaded, so every page must open without an instrument.
			PageDeviceBase.Device = null;
			Ui.OnForm<MainFormBase>(form => {
				foreach (SideBarItem item in Ui.FindAll<SideBarItem>(form)) {
					Ui.Click(item);
					PageBase page = form.ActivePage;
					Assert.NotNull(page.PageImage);
					Assert.False(string.IsNullOrEmpty(page.PageDescription));
					titles.Add(page.PageTitle);
				}
				form.Close();
			});
			// Main is static and non-public, so it is found by reflection on the loaded
			// PpidControlCenter assembly and invoked with no arguments. It returns once the
			// handler has closed the form.
			Type startup = Assembly.Load("PpidControlCenter").GetType("Ppid.ControlCenter.Startup");
			startup.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			Assert.Equal(new[] { "Settings", "User responses", "Data logging", "Manual logging", "Alarm logging", "Event logging", "Online measurement", "Program settings" }, titles);
		}

		[Fact]
		public void FindInstrumentLoadsItOrLeavesNoneOnCancel()
		{
			using (Instrument instrument = new Instrument())
			using (Window window = new Window(new PageSettings())) {
				PageBase page = window.Form.ActivePage;
				PageDeviceBase.Device = null;
				Button find = Ui.Find<Button>(page, "Find instrument");
				TextBox header = (TextBox) Ui.Field(page, "_DeviceIdentValueLabel");

				// Cancel in the select dialog must leave no instrument, as the header text then
				// shows.
				Ui.OnForm<DeviceSelectDialog>(d => Ui.Find<Button>(d, "Cancel").PerformClick(), d => d.Visible);
				find.PerformClick();
				Ui.Pump(100);
				Assert.Equal("no instrument connected", header.Text);

				string listed = null;
				// This handler waits until the list has entries, then picks the first one and
				// confirms. The instrument is then loaded with its status and five user responses,
				// and its connection is kept as LastConnection.
				Ui.OnForm<DeviceSelectDialog>(d => {
					ListBox list = Ui.Find<ListBox>(d, l => l.Items.Count > 0);
					listed = list.GetItemText(list.Items[0]);
					list.SelectedIndex = 0;
					Ui.Find<Button>(d, "OK").PerformClick();
				}, d => Ui.Find<ListBox>(d, l => l.Items.Count > 0) != null);
				find.PerformClick();
				Ui.Pump(100);
				Assert.Equal("Portable PID    #PP-120345", header.Text);
				Assert.Equal("78", PageDeviceBase.Device.DeviceStatus.AccuPercent);
				Assert.Equal(5, Norletec.Instruments.Ppid.ResponseList.ParseFromXml(PageDeviceBase.Device.ConfigResponseUser).Count);
				Assert.Equal(instrument.Connection, PageDeviceBase.LastConnection);
			}
		}
	}
}
