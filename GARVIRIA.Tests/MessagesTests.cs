/*
 * Checks the bytes that the form builds from its settings, and the way back from a message or file
 * into the form. The form tests click the expert tab's create button and read the private
 * rawSmsList. They compare exact hex text, so any change in field order, length or filler shows up
 * here. Other tests call the form's private SetModemMode, GetModemMode, PreDecodeSettings and
 * DecodeSettings directly. The last two tests use MeterSettings.CreateMeterSettingsList and
 * MeterResponse without a form, pinning which parameters each module type sends and how a meter's
 * reply lines are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SMStextCreator;
using Xunit;

namespace GARVIRIA.Tests
{
	/// <summary>Settings and command messages, and the way back from a message or file to the form.</summary>
	public class MessagesTests
	{
		// "01", the password 12345678 in its fixed 8-byte field, "02"
		const string Header = "01313233343536373802";

		/// <summary>
		/// Tab index 1 must be selected before the click. The returned list is the form's own
		/// field, and it stays null when the build was refused, which
		/// MistakesAreWarnedAndBuildNothing relies on.
		/// </summary>
		static List<string> CreateSms(GARVIRIA form)
		{
			Ui.Get<TabControl>(form, "tabControl_Data").SelectedIndex = 1;
			Ui.Get<Button>(form, "button_CreateSms").PerformClick();
			return Ui.Get<List<string>>(form, "rawSmsList");
		}

		[Fact]
		public void ExpertTabTurnsSettingsIntoMessages()
		{
			Ui.Run(form =>
			{
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "internet";
				Ui.Get<TextBox>(form, "textBox_cfg_Port").Text = "5000";
				// GSM III: variable-length fields ended by 00
				List<string> sms = CreateSms(form);
				Assert.Single(sms);
				// The message must start with the header and then the settings bytes, with the APN
				// text ending in 00.
				Assert.StartsWith(Header + "2801F417" + "23" + "696E7465726E6574" + "0017", sms[0]);
				Assert.Contains("27138817", sms[0]);
				TextBox text = Ui.Get<TextBox>(form, "textBox_TextSms");
				// The text box shows the first message, and the label counts its characters.
				Assert.Equal(sms[0], text.Text);
				Assert.Equal("Символов: " + sms[0].Length, Ui.Get<Label>(form, "label_SymbolsNum").Text);
				// The message length is a whole multiple of four hex characters.
				Assert.Equal(0, sms[0].Length % 4);

				// GSM I: fixed-width fields filled with FF; with a server address two messages are needed
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 0;
				// GPRS and the main part are set again after the type switch rather than relying
				// on them surviving it.
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_IP").Text = "meters.example.org";
				sms = CreateSms(form);
				Assert.Equal(2, sms.Count);
				Assert.Contains("23" + "696E7465726E6574" + "00" + string.Concat(Enumerable.Repeat("FF", 31)) + "17", sms[0]);
				Assert.All(sms, s => Assert.StartsWith(Header, s));
				// At most 280 hex characters means at most 140 octets per message, the user-data
				// limit of one SMS. Every part repeats the header, so each part can be read on its
				// own.
				Assert.All(sms, s => Assert.True(s.Length <= 280));
				// The parts list offers one entry per message and is enabled; picking index 1 puts
				// the second message into the text box.
				ComboBox parts = Ui.Get<ComboBox>(form, "comboBox_SmsNum");
				Assert.Equal(2, parts.Items.Count);
				Assert.True(parts.Enabled);
				parts.SelectedIndex = 1;
				Assert.Equal(sms[1], text.Text);

				// 3G: auto-information needs the user's number; the channel byte closes the settings
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 2;
				// Without the user's number, building must end with a single warning.
				Assert.Single(Ui.Answer(() => CreateSms(form)));
				Ui.Get<TextBox>(form, "textBox_cfg_UserNumber").Text = "+79001112233";
				sms = CreateSms(form);
				Assert.Contains("44F017", sms[sms.Count - 1]);

				// IoT: MQTT fields at their full lengths fit no message; they go alone in one
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 3;
				// The lengths 50, 24, 24 and 24 are the ones this test treats as full lengths.
				// Each character turns into two hex digits, and each field ends with 00.
				Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_ip").Text = new string('m', 50);
				Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_name").Text = new string('n', 24);
				Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_password").Text = new string('p', 24);
				Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_topic").Text = new string('t', 24);
				Assert.Contains(Header + "52146C" + string.Concat(Enumerable.Repeat("6D", 50)) + "00" + string.Concat(Enumerable.Repeat("6E", 24)) + "00"
					+ string.Concat(Enumerable.Repeat("70", 24)) + "00" + string.Concat(Enumerable.Repeat("74", 24)) + "00" + "17" + "0300", CreateSms(form));
			});
		}

		[Fact]
		public void ExpertTabTurnsEachCommandIntoItsMessage()
		{
			Ui.Run(form =>
			{
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 0;
				Ui.Get<CheckBox>(form, "checkBox_CreateCommand").Checked = true;
				ComboBox command = Ui.Get<ComboBox>(form, "comboBox_Command");
				string[] expected = { "2F0000001703", "2F01003C1703", "2F0200001703", "2F0300031703" };
				// Each command alone must give exactly one message: the header followed by that
				// command's bytes.
				for (int i = 0; i < expected.Length; i++)
				{
					command.SelectedIndex = i;
					// Command 3 takes its argument from the parameters combo box, and index 2 is
					// expected to give the byte 03.
					if (i == 3)
						Ui.Get<ComboBox>(form, "comboBox_Params").SelectedIndex = 2;
					Assert.Equal(new[] { Header + expected[i] }, CreateSms(form));
				}
				// GSM III numbers its second command as the static CSD+GPRS one
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 4;
				command.SelectedIndex = 1;
				Assert.Equal(new[] { Header + "2F0500001703" }, CreateSms(form));
			});
		}

		[Fact]
		public void MistakesAreWarnedAndBuildNothing()
		{
			Ui.Run(form =>
			{
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_sendUserCfg").Checked = true;
				// Each mistake is applied alone and the good value is restored afterwards. The
				// mistakes are an empty admin password, Cyrillic new passwords, a 21-character
				// balance template and port 0.
				var mistakes = new Dictionary<string, string>
				{
					{ "textBox_cfg_AdminPass", "" },
					{ "textBox_cfg_NewAdminPass", "пароль" },
					{ "textBox_cfg_NewUserPass", "пароль" },
					{ "textBox_cfg_BalanceTemplate", "123456789012345678901" },
					{ "textBox_cfg_Port", "0" },
				};
				foreach (var mistake in mistakes)
				{
					TextBox box = Ui.Get<TextBox>(form, mistake.Key);
					string good = box.Text;
					box.Text = mistake.Value;
					// Resetting the list to null first means that a list left over from an earlier
					// build cannot make the null check pass.
					Ui.Set(form, "rawSmsList", null);
					var warnings = Ui.Answer(() => CreateSms(form));
					Assert.Single(warnings);
					Assert.Null(Ui.Get<List<string>>(form, "rawSmsList"));
					box.Text = good;
				}
				// With every value good again, the build succeeds, which shows the warnings came
				// from the mistakes alone.
				Assert.NotEmpty(CreateSms(form));
			});
		}

		[Fact]
		public void SettingsFilePutsEveryValueBack()
		{
			string file = Path.Combine(Ui.NewFolder(), "meter.dat");
			var texts = new Dictionary<string, string>
			{
				{ "textBox_cfg_AdminPass", "55667788" }, { "textBox_cfg_ApnName", "apn" },
				{ "textBox_cfg_ApnUser", "user" }, { "textBox_cfg_ApnPass", "pass" },
				{ "textBox_cfg_IP", "10.0.0.1" }, { "textBox_cfg_Port", "4001" },
				{ "textBox_cfg_Ntp_Url", "ntp.example.org" }, { "textBox_cfg_UserNumber", "+79001112233" },
				{ "textBox_cfg_BalanceUssd", "*102#" },
			};
			// The values are saved in one run and loaded in a fresh run, so nothing left in the
			// controls can pass for a loaded value.
			Ui.Run(form =>
			{
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 1;
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_sendUserCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_CSD").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked = true;
				Ui.Get<CheckBox>(form, "checkButton_cfg_DinamicIP_CENC").Checked = false;
				Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex = 2;
				Ui.Get<CheckBox>(form, "checkBox_cfg_NTP").Checked = true;
				// A negative time zone must come back unchanged, sign included.
				Ui.Get<NumericUpDown>(form, "numericUpDown_cfg_Ntp_Zone").Value = -5;
				foreach (var text in texts)
					Ui.Get<TextBox>(form, text.Key).Text = text.Value;
				Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_SaveSettings").PerformClick(), file);
			});
			Ui.Run(form =>
			{
				Ui.Answer(() => Ui.Get<ToolStripButton>(form, "toolStripButton_LoadSettings").PerformClick(), file);
				Assert.Equal("GSM II", Ui.Get<ComboBox>(form, "comboBox_GsmType").Text);
				foreach (var text in texts)
					Assert.Equal(text.Value, Ui.Get<TextBox>(form, text.Key).Text);
				Assert.True(Ui.Get<CheckBox>(form, "checkBox_cfg_CSD").Checked);
				Assert.True(Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked);
				Assert.False(Ui.Get<CheckBox>(form, "checkButton_cfg_DinamicIP_CENC").Checked);
				Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex);
				Assert.True(Ui.Get<CheckBox>(form, "checkBox_cfg_NTP").Checked);
				Assert.Equal(-5, Ui.Get<NumericUpDown>(form, "numericUpDown_cfg_Ntp_Zone").Value);
				Assert.True(Ui.Get<CheckBox>(form, "checkBox_sendUserCfg").Checked);
			});
		}

		[Fact]
		public void ModemModeGoesToTheFormAndBack()
		{
			Ui.Run(form =>
			{
				// Enum.GetValues covers every declared mode, so any new mode must be accepted with
				// each band. The band sits in the high nibble: band 2 with mode m is 0x20 | m.
				// GetModemMode must return the mode without the band, and the band must land in
				// the band combo box.
				foreach (eModemMode mode in Enum.GetValues(typeof(eModemMode)))
				{
					for (int band = 0; band < 3; band++)
					{
						Assert.True((bool)Ui.Call(form, "SetModemMode", (eModemMode)((band << 4) | (int)mode)));
						Assert.Equal(mode, Ui.Call(form, "GetModemMode"));
						Assert.Equal(band, Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex);
					}
				}
				// 0x1F is band 1 with low nibble 0xF, and it must be refused.
				Assert.False((bool)Ui.Call(form, "SetModemMode", (eModemMode)0x1F));
			});
		}

		[Fact]
		public void DecodedBlockFillsTheFormAgain()
		{
			Ui.Run(form =>
			{
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 1;
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_sendUserCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "internet";
				Ui.Get<TextBox>(form, "textBox_cfg_Port").Text = "4001";
				Ui.Get<TextBox>(form, "textBox_cfg_UserNumber").Text = "+79001112233";
				Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex = 1;
				Ui.Get<CheckBox>(form, "checkBox_cfg_Geo").Checked = true;
				Ui.Get<NumericUpDown>(form, "numericUpDown_cfg_Geo_Period").Value = 77;
				List<string> sms = CreateSms(form);

				Ui.Get<ToolStripButton>(form, "toolStripButton_ClearSettings").PerformClick();
				// Clearing does not reach these fields, so they are set to other values by hand;
				// seeing the original values later shows the decoder wrote them.
				Ui.Get<TextBox>(form, "textBox_cfg_UserNumber").Text = "";
				Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex = 0;
				Ui.Get<NumericUpDown>(form, "numericUpDown_cfg_Geo_Period").Value = 5;
				byte result = 0;
				foreach (string s in sms)
					result |= (byte)Ui.Call(form, "DecodeSettings", Ui.Call(form, "PreDecodeSettings", s, true));
				Assert.Equal(1, result);
				// The admin password comes from the header each message carries.
				Assert.Equal("12345678", Ui.Get<TextBox>(form, "textBox_cfg_AdminPass").Text);
				Assert.Equal("internet", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
				Assert.Equal("4001", Ui.Get<TextBox>(form, "textBox_cfg_Port").Text);
				Assert.Equal("+79001112233", Ui.Get<TextBox>(form, "textBox_cfg_UserNumber").Text);
				Assert.True(Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked);
				Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_cfg_Band").SelectedIndex);
				Assert.Equal(77, Ui.Get<NumericUpDown>(form, "numericUpDown_cfg_Geo_Period").Value);

				// an unknown work mode makes the block refused
				string unknownMode = Header + "220F17" + "03";
				Assert.Equal(0, (byte)Ui.Call(form, "DecodeSettings", Ui.Call(form, "PreDecodeSettings", unknownMode, true)));
			});
		}

		static eModuleParam[] Params(MeterSettings settings, bool isCmd)
		{
			// Only the parameter kinds are kept, in order, so the tests can compare the shape of
			// the list.
			return settings.CreateMeterSettingsList(isCmd).Select(s => s.param).ToArray();
		}

		[Fact]
		public void SettingsListFollowsTypeAndParts()
		{
			MeterSettings settings = new MeterSettings();
			// type 0, main part, work mode 5: password, period, band and mode
			Assert.Equal(new[] { eModuleParam.PARAM_ACCESS_PSW, eModuleParam.PARAM_TIMEOUT, eModuleParam.PARAM_MODE }, Params(settings, false));
			// The mode value is band shifted left by four, ORed with the work mode: band 0 with
			// mode 5 gives "5".
			Assert.Equal("5", settings.CreateMeterSettingsList(false)[2].s_value);
			// a command carries the admin password only ...
			settings.SendMainSettings = false;
			Assert.Equal(new[] { eModuleParam.PARAM_ACCESS_PSW }, Params(settings, true));
			// ... a user-only send puts the user password in its place
			settings.ModuleType = 4;
			settings.SendUserSettings = true;
			var list = settings.CreateMeterSettingsList(false);
			// With only the user part sent, the password slot holds the user password "0000"
			// instead of the admin one.
			Assert.Equal("0000", list[0].s_value);
			Assert.Equal(new[] { eModuleParam.PARAM_ACCESS_PSW, eModuleParam.PARAM_USER_NUMBER, eModuleParam.PARAM_BALANCE, eModuleParam.PARAM_AUTO_INFO }, list.Select(s => s.param).ToArray());
			// types 1 and 4: the clock interval, and NTP only with an access point mode
			settings.SendMainSettings = true;
			settings.SendUserSettings = false;
			settings.ConfigNtp = true;
			settings.WorkMode = 2;
			settings.GsmBand = 1;
			settings.AccessPointName = "apn";
			Assert.Equal(new[] { eModuleParam.PARAM_ACCESS_PSW, eModuleParam.PARAM_TIMEOUT, eModuleParam.PARAM_APN_NAME, eModuleParam.PARAM_APN_USER,
				eModuleParam.PARAM_APN_PSW, eModuleParam.PARAM_CLOCK_REINIT_INTERVAL, eModuleParam.PARAM_NTP, eModuleParam.PARAM_MODE }, Params(settings, false));
			// Band 1 and work mode 2 give (1 << 4) | 2 = 18, matching the packing of SetModemMode.
			Assert.Equal("18", settings.CreateMeterSettingsList(false).Last().s_value);
			// type 2: user entries always, the network group and channel byte with the main part
			settings.ModuleType = 2;
			settings.Settings3G = 0x40;
			settings.TCPport = "4001";
			list = settings.CreateMeterSettingsList(false);
			// For type 2 the second entry is a value ending in "\r\n", so the entries are
			// line-terminated.
			Assert.Equal("255\r\n", list[1].s_value);
			Assert.Contains(list, s => s.param == eModuleParam.PARAM_MAIN_PORT);
			Assert.Equal(eModuleParam.PARAM_SETTING_3G, list.Last().param);
			settings.SendMainSettings = false;
			// Without the main part, type 2 keeps only four entries: the password and the user
			// entries.
			Assert.Equal(4, settings.CreateMeterSettingsList(false).Count);
			// type 3: always the full network set, MQTT only with its bit
			settings.ModuleType = 3;
			settings.Settings3G = 0x02;
			// For type 3 even a command list carries the network set.
			list = settings.CreateMeterSettingsList(true);
			// The MQTT entry joins its values with "\r\n" into one value and is present because
			// bit 0x02 is set.
			Assert.Contains(list, s => s.param == eModuleParam.PARAM_IOT_MQTT && s.s_value == "5228\r\n203.0.113.10\r\nadmin\r\nmqttpass\r\ntopic/");
			Assert.DoesNotContain(list, s => s.param == eModuleParam.PARAM_MAIN_IP);
			// The last entry is the channel byte written in decimal: 0x02 gives "2".
			Assert.Equal("2", list.Last().s_value);
		}

		[Fact]
		public void MeterResponseReadsItsLines()
		{
			// Lines split on "\r\n" or on "\n". The first line is the system address and the
			// second is the status; a STAT_ code also adds text to the report.
			MeterResponse ok = new MeterResponse("123456789\r\nOK\r\nSTAT_03\r\n");
			Assert.True(ok.IsCorrect);
			Assert.Equal("123456789", ok.SystemAddress);
			Assert.Contains("нет связи со счетчиком", ok.Report());
			Assert.Contains("неуспешной", ok.Report());

			MeterResponse error = new MeterResponse("123456789\nERR_02\n");
			Assert.False(error.IsCorrect);
			Assert.StartsWith("- неверный пароль", error.Report());
			// Status codes need two digits, so ERR_2 and STAT_3 are rejected.
			Assert.False(new MeterResponse("1\r\nERR_2\r\n").IsCorrect);

			MeterResponse pass = new MeterResponse("1\r\nPASS_12345678\r\n");
			Assert.True(pass.IsCorrect);
			Assert.Equal("PASS_12345678", pass.NewPassword);
			// A PASS_ reply needs exactly eight digits; nine digits make it incorrect.
			Assert.False(new MeterResponse("1\r\nPASS_123456789\r\n").IsCorrect);
			Assert.False(new MeterResponse("1\r\nSTAT_3\r\n").IsCorrect);
			// A reply of one line has no status and is incorrect.
			Assert.False(new MeterResponse("123456789").IsCorrect);
			// ToString puts a space after every line, so two lines give "1 OK ".
			Assert.Equal("1 OK ", new MeterResponse("1\r\nOK\r\n").ToString());
		}
	}
}
