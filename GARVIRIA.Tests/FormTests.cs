/*
 * Drives the main form through its controls, which the tests name by strings, so renaming a
 * control or handler in the form breaks these tests. Each test sets controls and clicks buttons,
 * then checks the visible outcome. The areas covered are the start-up state, the About box, a
 * settings file going through save, clear and load, the last sent settings surviving a restart,
 * editing the phone list, and which editor groups are enabled for each module type and mode. The
 * combo-box type index maps as 0 GSM I, 1 GSM II, 2 3G, 3 IoT and 4 GSM III; the default is GSM
 * III.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GARVIRIA.Tests
{
	/// <summary>The window, the About box, the settings files, the phone list and the editor.</summary>
	public class FormTests
	{
		[Fact]
		public void StartShowsTheWindowWithGsmThree()
		{
			Ui.Run(form =>
			{
				Assert.Equal("CE GSM Configurator", form.Text);
				Assert.Equal(2, Ui.Get<TabControl>(form, "tabControl_Data").TabCount);
				Assert.Equal("GSM III", Ui.Get<ComboBox>(form, "comboBox_GsmType").Text);
				// The default type offers two commands; type index 0 offers four, as the editor
				// test checks.
				Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBox_Command").Items.Count);
			});
		}

		[Fact]
		public void AboutBoxShowsNameAndVersionAndClosesWithOk()
		{
			Ui.Run(form =>
			{
				// Clicking About yields texts, and the first must carry both the window title and
				// the version.
				var texts = Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_About").PerformClick());
				Assert.Contains("CE GSM Configurator", texts[0]);
				Assert.Contains("1.0.0.0", texts[0]);
			});
		}

		[Fact]
		public void SettingsFileIsSavedClearedAndLoadedBack()
		{
			// A folder made for this test keeps the file apart from other tests' files.
			string file = Path.Combine(Ui.NewFolder(), "meter.dat");
			Ui.Run(form =>
			{
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text = "87654321";
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "internet";
				Ui.Get<TextBox>(form, "textBox_cfg_Port").Text = "5000";
				// The file path is handed over as the answer to saving, and the file must exist
				// afterwards.
				Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_SaveSettings").PerformClick(), file);
				Assert.True(File.Exists(file));

				// Clearing must empty the texts and uncheck GPRS, so the load that follows proves
				// the values came from the file and not from leftover control state.
				Ui.Get<ToolStripButton>(form, "toolStripButton_ClearSettings").PerformClick();
				Assert.Equal("", Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text);
				Assert.Equal("", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
				Assert.False(Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked);

				Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_LoadSettings").PerformClick(), file);
				Assert.Equal("87654321", Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text);
				Assert.Equal("internet", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
				Assert.Equal("5000", Ui.Get<TextBox>(form, "textBox_cfg_Port").Text);
				Assert.True(Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked);
			});
		}

		[Fact]
		public void LoadingAFileThatIsNotSettingsChangesNothing()
		{
			// The file has content that is not a settings file, so loading it must be rejected
			// rather than half applied.
			string file = Path.Combine(Ui.NewFolder(), "other.dat");
			File.WriteAllText(file, "not settings");
			Ui.Run(form =>
			{
				// Exactly one text comes back, answered with OK, and the admin password keeps its
				// default 12345678, the same password that MessagesTests.Header carries.
				var texts = Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_LoadSettings").PerformClick(), file, "OK");
				Assert.Single(texts);
				Assert.Equal("12345678", Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text);
			});
		}

		[Fact]
		public void LastSentSettingsComeBackAfterRestart()
		{
			string home = Ui.NewFolder();
			Ui.Run(form =>
			{
				Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text = "11223344";
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				// No modem answers: the settings are kept all the same, before the connection.
				Ui.Answer(() => Ui.Get<Button>(form, "button_SendParams").PerformClick(), "OK", "OK");
			}, home);
			// The second run gets the same home folder as the first, so seeing 11223344 here shows
			// the sent settings were written there and read back at start.
			Ui.Run(form => Assert.Equal("11223344", Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text), home);
		}

		[Fact]
		public void PhoneListAddsDeletesClearsExportsAndImports()
		{
			string file = Path.Combine(Ui.NewFolder(), "phones.txt");
			Ui.Run(form =>
			{
				ComboBox number = Ui.Get<ComboBox>(form, "comboBox_Number");
				ListBox phones = Ui.Get<ListBox>(form, "listBox_Phones");
				number.Text = "+79001112233";
				// The same number is added twice, yet the list ends with one entry for it, so the
				// list drops duplicates.
				Ui.Get<Button>(form, "button_AddToList").PerformClick();
				Ui.Get<Button>(form, "button_AddToList").PerformClick();
				number.Text = "+79004445566";
				// Enter arrives as the character '\r' in the key-press handler and must add the
				// number just as the Add button does.
				Ui.Call(form, "comboBox_Number_KeyPress", number, new KeyPressEventArgs('\r'));
				Assert.Equal(new object[] { "+79001112233", "+79004445566" }, phones.Items.Cast());

				// Export writes one number per line, in list order.
				Ui.Answer(() => Ui.Get<Button>(form, "button_ListExport").PerformClick(), file);
				Assert.Equal(new[] { "+79001112233", "+79004445566" }, File.ReadAllLines(file));

				phones.SelectedIndex = 1;
				// The Delete key removes the selected second entry, and the Delete button then
				// removes the first, leaving the list empty.
				Ui.Call(form, "listBox_Phones_KeyUp", phones, new KeyEventArgs(Keys.Delete));
				phones.SelectedIndex = 0;
				Ui.Get<Button>(form, "button_DeletePhone").PerformClick();
				Assert.Empty(phones.Items);

				number.Text = "+79001112233";
				Ui.Get<Button>(form, "button_AddToList").PerformClick();
				// The first number is already listed before the import, yet each number appears
				// once afterwards, in file order.
				Ui.Answer(() => Ui.Get<Button>(form, "button_ListImport").PerformClick(), file);
				Assert.Equal(new object[] { "+79001112233", "+79004445566" }, phones.Items.Cast());

				Ui.Get<Button>(form, "button_ClearPhoneList").PerformClick();
				Assert.Empty(phones.Items);
			});
		}

		[Fact]
		public void EditorEnablesGroupsByTypeAndMode()
		{
			Ui.Run(form =>
			{
				ComboBox type = Ui.Get<ComboBox>(form, "comboBox_GsmType");
				CheckBox gprs = Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS");
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;

				// Turning GPRS on selects static IP by default, and the CENC box stays disabled
				// until dynamic IP is chosen.
				gprs.Checked = true;
				Assert.True(Ui.Get<RadioButton>(form, "radioButton_cfg_StaticIP").Checked);
				Assert.True(Ui.Get<GroupBox>(form, "groupBox_cfg_GPRS").Enabled);
				Assert.False(Ui.Get<CheckBox>(form, "checkButton_cfg_DinamicIP_CENC").Enabled);
				Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked = true;
				Assert.True(Ui.Get<CheckBox>(form, "checkButton_cfg_DinamicIP_CENC").Enabled);
				Ui.Get<CheckBox>(form, "checkBox_cfg_NTP").Checked = true;
				Assert.True(Ui.Get<GroupBox>(form, "groupBox_cfg_NTP").Enabled);
				Ui.Get<CheckBox>(form, "checkBox_cfg_Bluetooth").Checked = true;
				Assert.True(Ui.Get<GroupBox>(form, "groupBox_cfg_Bluetooth").Enabled);
				// Turning GPRS off disables the NTP group as well, so NTP depends on GPRS. The
				// Bluetooth group is not checked here.
				gprs.Checked = false;
				Assert.False(Ui.Get<GroupBox>(form, "groupBox_cfg_GPRS").Enabled);
				Assert.False(Ui.Get<GroupBox>(form, "groupBox_cfg_NTP").Enabled);

				// Type 0 disables the user-settings box and offers four commands.
				type.SelectedIndex = 0;
				Assert.False(Ui.Get<CheckBox>(form, "checkBox_sendUserCfg").Enabled);
				Assert.Equal(4, Ui.Get<ComboBox>(form, "comboBox_Command").Items.Count);

				// Type 2 shows the 3G group, and its server box controls the server group.
				type.SelectedIndex = 2;
				Assert.True(Ui.Get<GroupBox>(form, "groupBox_cnf_3G").Visible);
				Ui.Get<CheckBox>(form, "checkBox_ch_server").Checked = false;
				Assert.False(Ui.Get<GroupBox>(form, "groupBox_cnf_3G_server").Enabled);

				// Type 3 shows the IoT group in place of 3G. The MQTT box gates its group, and the
				// CENC box gates the client radio button.
				type.SelectedIndex = 3;
				Assert.True(Ui.Get<GroupBox>(form, "groupBox_cnf_IOT").Visible);
				Assert.False(Ui.Get<GroupBox>(form, "groupBox_cnf_3G").Visible);
				Ui.Get<CheckBox>(form, "checkBox_ch_mqtt_iot").Checked = false;
				Assert.False(Ui.Get<GroupBox>(form, "groupBox_cnf_iot_mqtt").Enabled);
				Ui.Get<CheckBox>(form, "checkBox_ch_cenc_iot").Checked = false;
				Assert.False(Ui.Get<RadioButton>(form, "radioButton_cenc_client").Enabled);
			});
		}
	}

	static class ItemsExtensions
	{
		/// <summary>
		/// FormTests has no System.Linq import, so Items.Cast() binds here. Copying into object[]
		/// lets Assert.Equal compare the items one by one against an expected array.
		/// </summary>
		public static object[] Cast(this ListBox.ObjectCollection items)
		{
			object[] result = new object[items.Count];
			items.CopyTo(result, 0);
			return result;
		}
	}
}
