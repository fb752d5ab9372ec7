using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace GARVIRIA.Tests
{
	/// <summary>
	/// Direct access over the meter's own port: the real form, the built Exchange libraries and
	/// the meter stand-in on a pseudo-terminal.
	/// </summary>
	public class DirectModeTests
	{
		static readonly string Output = Path.GetDirectoryName(new Uri(typeof(DirectModeTests).Assembly.CodeBase).LocalPath);

		/// <summary>A python3 process owning a pseudo-terminal linked at Link; killed on Dispose.</summary>
		sealed class Line : IDisposable
		{
			public readonly string Link = Path.Combine(Ui.NewFolder(), "meter");
			readonly Process process;

			Line(string script, string options)
			{
				// mek.dll loads the comm library from CurrentDir\Exchange: it must be the form's one,
				// whose port dialog reads DrtRS232.txt beside it.
				Assert.Equal(Output, GARVIRIA.CurrentDir);
				File.WriteAllText(Path.Combine(Output, "Exchange", "DrtRS232.txt"), Link + "\n9600\n");
				process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --link \"" + Link + "\" " + options)
					{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
				string ready = process.StandardOutput.ReadLine();
				if (ready == null || !ready.StartsWith("ready"))
				{
					Dispose();
					throw new Exception("the stand-in did not start: " + ready);
				}
			}

			public static Line Meter(string options = "")
			{
				string root = Output;
				while (!File.Exists(Path.Combine(root, "GARVIRIA.slnx"))) root = Path.GetDirectoryName(root);
				return new Line(Path.Combine(root, "stubs", "Exchange", "meter_standin.py"), options);
			}

			/// <summary>A bare line: what Write gets reaches the form's port unchanged.</summary>
			public static Line Relay()
			{
				string script = Path.Combine(Ui.NewFolder(), "relay.py");
				File.WriteAllText(script, "import os, pty, sys, tty\nm, s = pty.openpty()\ntty.setraw(s)\n"
					+ "os.symlink(os.ttyname(s), sys.argv[2])\nprint('ready', flush=True)\n"
					+ "while True:\n    d = os.read(0, 1024)\n    if not d: break\n    os.write(m, d)\n");
				return new Line(script, "");
			}

			public void Write(string text) { process.StandardInput.Write(text); process.StandardInput.Flush(); }

			public void Dispose()
			{
				Comm.pDeActivate();
				if (!process.HasExited) process.Kill();
				process.WaitForExit();
			}
		}

		static ToolStripButton Direct(GARVIRIA form) { return Ui.Get<ToolStripButton>(form, "toolStripButton_DirectAccess"); }

		/// <summary>Direct access on, port settings taken through their button.</summary>
		static void DirectOn(GARVIRIA form)
		{
			Direct(form).Checked = true;
			Ui.Get<Button>(form, "button_DirectSettings").PerformClick();
		}

		/// <summary>Clicks the button; returns the texts of the message boxes it showed.</summary>
		static List<string> Click(GARVIRIA form, string button)
		{
			return Ui.Answer(() => Ui.Get<Button>(form, button).PerformClick());
		}

		static string Report(GARVIRIA form) { return Ui.Get<TextBox>(form, "textBox_ReadSms").Text; }

		/// <summary>The settings that a library holds now, as it saves them.</summary>
		static string Held(TPO library)
		{
			string file = Path.Combine(Ui.NewFolder(), "held");
			library.SaveSettings(file);
			return File.ReadAllText(file);
		}

		static bool PortOpen()
		{
			bool open = false;
			Comm.GetState(ref open);
			return open;
		}

		[Fact]
		public void DirectAccessSwitchesPanelsLoadsSavedSettingsAndOffClosesThePort()
		{
			string home = Ui.NewFolder();
			using (Line meter = Line.Meter())
			{
				Directory.CreateDirectory(Path.Combine(home, "GARVIRIA"));
				File.WriteAllText(Path.Combine(home, "GARVIRIA", "DrtRS232.cfg"), meter.Link + "\n9600\n");
				File.WriteAllText(Path.Combine(home, "GARVIRIA", "Mek.cfg"), "2500\n");
				Ui.Run(form =>
				{
					Direct(form).Checked = true;
					Assert.False(Ui.Get<Panel>(form, "panel_Modem").Visible);
					Assert.True(Ui.Get<Panel>(form, "panel_Direct").Visible);
					Assert.True(Ui.Get<Button>(form, "button_MekSettings").Enabled);
					Assert.Equal(meter.Link + "\n9600\n", Held(Ui.Get<Comm>(form, "comm")));
					Assert.Equal("2500\n", Held(Ui.Get<TPO>(form, "mek")));

					Assert.Empty(Click(form, "button_SendCommand"));
					Assert.True(PortOpen());

					Direct(form).Checked = false;
					Assert.True(Ui.Get<Panel>(form, "panel_Modem").Visible);
					Assert.False(Ui.Get<Panel>(form, "panel_Direct").Visible);
					Assert.False(PortOpen());
					Assert.True(Ui.Get<Button>(form, "button_Connect").Enabled);
				}, home);
			}
		}

		[Fact]
		public void PortAndProtocolSettingsAreSavedAndComeBackInANewForm()
		{
			string home = Ui.NewFolder();
			string port = Path.Combine(Ui.NewFolder(), "port");
			File.WriteAllText(Path.Combine(Output, "Exchange", "DrtRS232.txt"), port + "\n19200\n");
			File.WriteAllText(Path.Combine(Output, "Exchange", "mek.txt"), "1500\n");
			Ui.Run(form =>
			{
				DirectOn(form);
				Ui.Get<Button>(form, "button_MekSettings").PerformClick();
			}, home);
			Assert.Equal(port + "\n19200\n", File.ReadAllText(Path.Combine(home, "GARVIRIA", "DrtRS232.cfg")));
			Assert.Equal("1500\n", File.ReadAllText(Path.Combine(home, "GARVIRIA", "Mek.cfg")));

			// other settings meanwhile, kept in another settings folder
			File.WriteAllText(Path.Combine(Output, "Exchange", "DrtRS232.txt"), "/dev/null\n9600\n");
			File.WriteAllText(Path.Combine(Output, "Exchange", "mek.txt"), "3000\n");
			Ui.Run(form => { DirectOn(form); Ui.Get<Button>(form, "button_MekSettings").PerformClick(); });

			Ui.Run(form =>
			{
				Direct(form).Checked = true;
				Assert.Equal(port + "\n19200\n", Held(Ui.Get<Comm>(form, "comm")));
				Assert.Equal("1500\n", Held(Ui.Get<TPO>(form, "mek")));
			}, home);
		}

		[Fact]
		public void SettingsGoOutPartByPartOrTheProtocolOrTheSilenceIsReported()
		{
			using (Line meter = Line.Meter("--address 987654321"))
				Ui.Run(form =>
				{
					Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
					Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
					// long texts: the settings take more than one message
					Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = new string('a', 40);
					Ui.Get<TextBox>(form, "textBox_cfg_ApnUser").Text = new string('u', 15);
					Ui.Get<TextBox>(form, "textBox_cfg_ApnPass").Text = new string('p', 15);
					Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked = true;
					Ui.Get<TextBox>(form, "textBox_cfg_IP").Text = new string('b', 50);
					DirectOn(form);
					Assert.Empty(Click(form, "button_SendParams"));
					int parts = Ui.Get<List<string>>(form, "convertedSmsList").Count;
					Assert.True(parts >= 2);
					Assert.Equal(parts, Regex.Matches(Report(form), "Ответ счетчика: 987654321 OK").Count);
					Assert.Equal("987654321", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_SysAddress").Text);

					Ui.Get<TextBox>(form, "textBox_MeterPassword").Text = "111111";
					Assert.StartsWith("Неверный пароль", Assert.Single(Click(form, "button_SendParams")));
				});

			using (Line meter = Line.Meter("--silent"))
				Ui.Run(form =>
				{
					Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
					DirectOn(form);
					Assert.StartsWith("GSM интерфейс Вашего счетчика не отвечает", Assert.Single(Click(form, "button_SendParams")));
				});
		}

		[Fact]
		public void CommandGoesOutAndIotReadSettingsFillsTheForm()
		{
			using (Line meter = Line.Meter())
				Ui.Run(form =>
				{
					DirectOn(form);
					Assert.Empty(Click(form, "button_SendCommand"));
					Assert.Contains("Ответ счетчика: 123456789 OK", Report(form));

					// the type is chosen with direct access off (its box is locked in direct access)
					Direct(form).Checked = false;
					Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 3;
					Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "iot.example";
					Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_ip").Text = "mqtt.example";
					DirectOn(form);
					Assert.Empty(Click(form, "button_SendParams"));

					Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "other";
					Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_ip").Text = "other";
					Ui.Get<ComboBox>(form, "comboBox_Command").SelectedIndex = 1;
					Assert.Empty(Click(form, "button_SendCommand"));
					Assert.Contains("Настройки считаны.", Report(form));
					Assert.Equal("iot.example", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
					Assert.Equal("mqtt.example", Ui.Get<TextBox>(form, "textBox_cfg_iot_mqtt_ip").Text);
				});
		}

		[Theory]
		[InlineData("xMCVAL1\r\nrest", "MCVAL1\r\n")]   // only the MCVAL line is kept
		[InlineData("xMCVAL1\r\n", "")]                 // an MCVAL line that ends the reply: no reply
		[InlineData("12\r\nMCVAL1", "")]                // so is one cut off before its line break
		[InlineData("123\r\nOK\r\n", "123\r\nOK\r\n")]  // otherwise all up to the quiet pause
		[InlineData("", "")]                            // nothing within the longest wait
		public void ReadAnswerEndsTheReply(string sent, string reply)
		{
			using (Line line = Line.Relay())
				Ui.Run(form =>
				{
					DirectOn(form);
					Ui.Get<Comm>(form, "comm").Activate();
					line.Write(sent);
					Assert.Equal(reply, Ui.Call(form, "ReadAnswer", 300, 1500));
				});
		}

		// 01, module password, 02, APN name "apn.x" ending 17, IoT channels 03 ending 17, 03
		const string Block = "01" + "3132333435363738" + "02" + "23" + "61706E2E7800" + "17" + "4403" + "17" + "03";

		[Theory]
		[InlineData(3, 1, "123456789\r\n" + Block, true)]                   // what precedes 01 is dropped
		[InlineData(3, 1, "0131323334353637380223617017", false)]          // no 1703: no block
		[InlineData(3, 1, "1703" + "0131323334353637380223617017", false)] // 1703 before 01, 02: no block
		[InlineData(3, 0, Block, false)]                                    // only for "read settings"
		[InlineData(2, 1, Block, false)]                                    // only for the IoT type
		public void IotBlockIsFoundByItsMarks(int type, int command, string message, bool read)
		{
			Ui.Run(form =>
			{
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = type;
				Ui.Get<ComboBox>(form, "comboBox_Command").SelectedIndex = command;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "";
				Ui.Call(form, "NBIoT_DirectCheck", message);
				Assert.Equal(read, Report(form).Contains("Настройки считаны."));
				Assert.Equal(read ? "apn.x" : "", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
			});
		}
	}
}
