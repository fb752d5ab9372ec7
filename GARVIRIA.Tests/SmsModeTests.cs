/*
 * Runs the SMS mode against the modem library, which reads and writes a folder tree rooted at the
 * GSM_MODEM_ROOT variable. Each port is a subfolder; sent PDUs go to its sent.log, and incoming
 * messages are numbered .pdu files in its SM or ME subfolders. The Modem helper makes that tree,
 * lists what was sent and drops replies in. Deliver packs text into a 7-bit SMS-DELIVER so a reply
 * looks like one from a meter. The form is given port COM7 and a wait time, then sends, counts
 * down and picks up replies while the test waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ModemComm.GsmCommunication;
using ModemComm.PduConverter;
using SMStextCreator;
using Xunit;

namespace GARVIRIA.Tests
{
	/// <summary>The SMS mode against the modem library's replacement and a modem folder made here.</summary>
	public class SmsModeTests
	{
		/// <summary>
		/// The phone number used as the destination and as the sender of replies.
		/// </summary>
		const string Phone = "+79001112233";

		/// <summary>A modem on port COM7: its folder, what it sent, and replies put into it.</summary>
		class Modem
		{
			/// <summary>
			/// The port folder is named COM7, the same port that Prepare picks, so the form talks
			/// to this folder.
			/// </summary>
			public readonly string Folder;

			public Modem()
			{
				string root = Ui.NewFolder();
				Folder = Path.Combine(root, "COM7");
				Directory.CreateDirectory(Folder);
				// The variable is process-wide, so the Modem made last decides which root the
				// library sees. Some tests construct a Modem only for this side effect.
				Environment.SetEnvironmentVariable("GSM_MODEM_ROOT", root);
			}

			public List<SmsSubmitPdu> Sent()
			{
				string log = Path.Combine(Folder, "sent.log");
				// Each line of sent.log is one submit PDU in hex and is decoded with false, the
				// direction of a sent message. With nothing sent, the list is empty.
				return File.Exists(log) ? File.ReadAllLines(log).Select(line => (SmsSubmitPdu)SmsPdu.Decode(line, false)).ToList() : new List<SmsSubmitPdu>();
			}

			public void Put(string storage, string from, string text)
			{
				string folder = Path.Combine(Folder, storage);
				Directory.CreateDirectory(folder);
				// The file name is the count of existing files plus one, so replies get 1.pdu,
				// 2.pdu and so on in arrival order. The PDU is the second line, after a first line
				// of 0.
				File.WriteAllText(Path.Combine(folder, (Directory.GetFiles(folder).Length + 1) + ".pdu"), "0\n" + Deliver(from, text) + "\n");
			}
		}

		/// <summary>An SMS-DELIVER with 7-bit text ('_' is 0x11 in the GSM alphabet).</summary>
		static string Deliver(string from, string text)
		{
			// Characters are packed as 7-bit septets. For "Hi", 'H' (0x48) takes bits 0 to 6; 'i'
			// (0x69) shifted by 7 makes the buffer 0x34C8, which gives the byte C8 and leaves 0x34
			// with 6 bits. The leftover is then written, giving C8 34.
			List<byte> octets = new List<byte>();
			int bits = 0, buffer = 0;
			foreach (char c in text)
			{
				// '_' is swapped for its GSM code 0x11; every other character goes in as its own
				// code.
				buffer |= (c == '_' ? 0x11 : c) << bits;
				for (bits += 7; bits >= 8; bits -= 8, buffer >>= 8)
					octets.Add((byte)buffer);
			}
			// The partly filled last octet is kept; without it the final character would be lost.
			if (bits > 0)
				octets.Add((byte)buffer);
			// The length field counts characters, not octets: nine characters give "09" even
			// though they pack into fewer bytes.
			return "0004" + SmsTextCreator.EncodePhoneNumber(from) + "0000" + "62121410000000" + text.Length.ToString("X2") + BitConverter.ToString(octets.ToArray()).Replace("-", "");
		}

		static string Hex(byte[] data)
		{
			return BitConverter.ToString(data).Replace("-", "");
		}

		static void Prepare(GARVIRIA form, int waitSeconds = 60)
		{
			Ui.Get<ComboBox>(form, "comboBox_ComPort").Text = "COM7";
			// The wait in seconds sets where the countdown starts: 60 shows "60 сек." and then "59
			// сек." a second and a half later.
			Ui.Get<NumericUpDown>(form, "numericUpDown_WaitInterval").Value = waitSeconds;
			Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
		}

		static string Report(GARVIRIA form)
		{
			return Ui.Get<TextBox>(form, "textBox_ReadSms").Text;
		}

		[Fact]
		public void DetectFillsPortAndModemLists()
		{
			// The first real serial port name is used, and its folder gets an identity file that
			// the modem list must show.
			string port = System.IO.Ports.SerialPort.GetPortNames().First();
			string root = Ui.NewFolder();
			Directory.CreateDirectory(Path.Combine(root, Path.GetFileName(port)));
			File.WriteAllText(Path.Combine(root, Path.GetFileName(port), "identity"), "Test modem");
			Environment.SetEnvironmentVariable("GSM_MODEM_ROOT", root);
			Ui.Run(form =>
			{
				Ui.Get<ToolStripButton>(form, "toolStripButton_FindModems").PerformClick();
				ComboBox ports = Ui.Get<ComboBox>(form, "comboBox_ComPort");
				ComboBox modems = Ui.Get<ComboBox>(form, "comboBox_Modems");
				Assert.Equal(new object[] { port }, ports.Items.Cast<object>().ToArray());
				Assert.Equal(new object[] { "Test modem" }, modems.Items.Cast<object>().ToArray());
				ports.SelectedIndex = -1;
				// Choosing the modem while no port is selected must select that modem's port.
				modems.SelectedIndex = 0;
				Assert.Equal(0, ports.SelectedIndex);
			});
		}

		[Fact]
		public void ConnectChecksSettingsAndDisconnects()
		{
			new Modem();
			string home = Ui.NewFolder();
			Ui.Run(form =>
			{
				ComboBox port = Ui.Get<ComboBox>(form, "comboBox_ComPort");
				ComboBox speed = Ui.Get<ComboBox>(form, "comboBox_BaudRate");
				TextBox timeout = Ui.Get<TextBox>(form, "textBox_Timeout");
				Button connect = Ui.Get<Button>(form, "button_Connect");
				// Each mistake is applied on top of good values: an empty port, no speed, timeout
				// 0, and COM9, which has no folder. Each must give one warning and leave Connect
				// enabled.
				var mistakes = new List<Action> { () => port.Text = "", () => speed.SelectedIndex = -1, () => timeout.Text = "0", () => port.Text = "COM9" };
				foreach (Action mistake in mistakes)
				{
					port.Text = "COM7";
					speed.Text = "9600";
					timeout.Text = "300";
					mistake();
					Assert.Single(Ui.Answer(() => connect.PerformClick()));
					Assert.True(connect.Enabled);
				}
				port.Text = "COM7";
				// Storage index 1 is chosen before connecting, and after the restart it must come
				// back from LastConnectionSettings.dat in the home folder.
				Ui.Get<ComboBox>(form, "comboBox_MessageStorage").SelectedIndex = 1;
				connect.PerformClick();
				Assert.False(connect.Enabled);
				Assert.False(port.Enabled);
				Assert.Contains("Модем подключен.", Report(form));
				Ui.Get<Button>(form, "button_Disconnect").PerformClick();
				Assert.True(connect.Enabled);
			}, home);
			Assert.True(File.Exists(Path.Combine(home, "GARVIRIA", "LastConnectionSettings.dat")));
			Ui.Run(form => Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_MessageStorage").SelectedIndex), home);
		}

		[Fact]
		public void SettingsGoToOnePhoneAndTheReplyIsReported()
		{
			Modem modem = new Modem();
			string home = Ui.NewFolder();
			Ui.Run(form =>
			{
				Prepare(form);
				Ui.Get<ComboBox>(form, "comboBox_Number").Text = "79001112233";
				// A number without "+" is refused with one warning, and nothing reaches sent.log.
				Assert.Single(Ui.Answer(() => Ui.Get<Button>(form, "button_SendParams").PerformClick()));
				Assert.Empty(modem.Sent());

				Ui.Get<ComboBox>(form, "comboBox_Number").Text = Phone;
				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				List<string> sms = Ui.Get<List<string>>(form, "convertedSmsList");
				// One PDU goes out per converted message, and its user data in hex equals that
				// message.
				Assert.Equal(sms.Count, modem.Sent().Count);
				Assert.Equal(Phone, modem.Sent()[0].DestinationAddress);
				Assert.Equal(sms[0], Hex(modem.Sent()[0].UserData));
				Label remaining = Ui.Get<Label>(form, "label_RemainingTime");
				Assert.True(remaining.Visible);
				// After a second and a half the countdown shows one second gone.
				Ui.Wait(1500);
				Assert.Equal("59 сек.", remaining.Text);

				// A reply in SM with status OK puts its first line in the status bar and ends the
				// wait.
				modem.Put("SM", Phone, "123456789\r\nOK\r\n");
				Ui.Wait(1500);
				Assert.Equal("123456789", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_SysAddress").Text);
				Assert.False(remaining.Visible);

				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				// A second send followed by an ERR_02 reply puts the password error into the
				// report.
				modem.Put("SM", Phone, "123456789\r\nERR_02\r\n");
				Ui.Wait(1500);
				Assert.Contains("- неверный пароль", Report(form));
			}, home);
			// The number used for sending is remembered in the number box's history for the next
			// run.
			Ui.Run(form => Assert.Contains(Phone, Ui.Get<ComboBox>(form, "comboBox_Number").Items.Cast<object>()), home);
		}

		[Fact]
		public void NoReplyEndsTheWaitAtTheTimeout()
		{
			Modem modem = new Modem();
			Ui.Run(form =>
			{
				Prepare(form, 2);
				Ui.Get<ComboBox>(form, "comboBox_Number").Text = Phone;
				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				// Three seconds exceed the two-second wait, so the timeout must have ended the
				// wait and freed the send button.
				Ui.Wait(3000);
				Assert.Contains("Истекло время ожидания ответа от счетчика", Report(form));
				Assert.False(Ui.Get<Label>(form, "label_RemainingTime").Visible);
				Assert.True(Ui.Get<Button>(form, "button_SendParams").Enabled);
			});
		}

		[Fact]
		public void ListOfPhonesIsServedInTurnAndMarked()
		{
			Modem modem = new Modem();
			string file = Path.Combine(Ui.NewFolder(), "phones.txt");
			Ui.Run(form =>
			{
				// GSM I with a server address: the settings take two messages
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 0;
				Prepare(form, 2);
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "internet";
				Ui.Get<RadioButton>(form, "radioButton_cfg_DinamicIP").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_IP").Text = "meters.example.org";
				ListBox phones = Ui.Get<ListBox>(form, "listBox_Phones");
				// Three phones are served one after another, starting with the first.
				phones.Items.AddRange(new object[] { Phone, "+79004445566", "+79007778899" });
				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				List<string> sms = Ui.Get<List<string>>(form, "convertedSmsList");
				Assert.Equal(2, sms.Count);
				modem.Put("SM", Phone, "1\r\nOK\r\n");
				Ui.Wait(1500);
				modem.Put("SM", Phone, "1\r\nOK\r\n");
				Ui.Wait(1500);
				// the first phone got both parts, then the second phone answers part 1 with ERR_02
				modem.Put("SM", "+79004445566", "1\r\nERR_02\r\n");
				Ui.Wait(1500);
				Assert.Equal(new[] { Phone, Phone, "+79004445566", "+79007778899" }, modem.Sent().Select(pdu => pdu.DestinationAddress).ToArray());
				// The second phone's error stops its second part from going out, and the third
				// phone gets part 1 but no reply.
				Assert.Equal(new[] { sms[0], sms[1], sms[0], sms[0] }, modem.Sent().Select(pdu => Hex(pdu.UserData)).ToArray());
				// The third phone's two-second wait ends here, which marks it with an error.
				Ui.Wait(3000);
				// Marks are added to the list items, yet the export below writes the bare numbers.
				Assert.Equal(new object[] { Phone + " - OK", "+79004445566 - ошибка", "+79007778899 - ошибка" }, phones.Items.Cast<object>().ToArray());

				Ui.Answer(() => Ui.Get<Button>(form, "button_ListExport").PerformClick(), file);
				Assert.Equal(new[] { Phone, "+79004445566", "+79007778899" }, File.ReadAllLines(file));
			});
		}

		[Fact]
		public void CommandsGoOutTheSameWay()
		{
			Modem modem = new Modem();
			Ui.Run(form =>
			{
				Prepare(form);
				Ui.Get<ComboBox>(form, "comboBox_Number").Text = Phone;
				ComboBox type = Ui.Get<ComboBox>(form, "comboBox_GsmType");
				ComboBox command = Ui.Get<ComboBox>(form, "comboBox_Command");
				Action<string> sent = expected =>
				{
					Ui.Get<Button>(form, "button_SendCommand").PerformClick();
					Assert.EndsWith(expected, Hex(modem.Sent().Last().UserData));
					// Aborting ends the wait, so the next command can be sent.
					Ui.Get<Button>(form, "button_Abort").PerformClick();
				};
				type.SelectedIndex = 0;
				sent("2F0000001703");
				command.SelectedIndex = 1;
				Ui.Get<TextBox>(form, "textBox_Params").Text = "30";
				// The entered 30 shows up as 1E in place of the default, which the expert tab
				// gives as 3C.
				sent("2F01001E1703");
				command.SelectedIndex = 3;
				Ui.Get<ComboBox>(form, "comboBox_Params").SelectedIndex = 1;
				// Parameter index 1 gives 02 here, as index 2 gave 03 on the expert tab.
				sent("2F0300021703");
				type.SelectedIndex = 2;
				// Type 2 needs the user's number before a command is built, and its second command
				// carries a different code.
				Ui.Get<TextBox>(form, "textBox_cfg_UserNumber").Text = Phone;
				command.SelectedIndex = 1;
				sent("2F0400001703");
			});
		}

		[Fact]
		public void SettingsAreKeptOnTheSimAndReadBack()
		{
			Modem modem = new Modem();
			Ui.Run(form =>
			{
				Prepare(form);
				var texts = Ui.Answer(() => Ui.Get<Button>(form, "button_ReadParams").PerformClick());
				// With nothing stored on the SIM, reading gives this single text.
				Assert.Equal(new[] { "Не найдено сообщений с настройками!" }, texts);

				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 1;
				Ui.Get<CheckBox>(form, "checkBox_sendMainCfg").Checked = true;
				Ui.Get<CheckBox>(form, "checkBox_cfg_GPRS").Checked = true;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "sim.apn";
				Ui.Get<Button>(form, "button_SaveParams").PerformClick();
				// The stored message is read through a separate connection on COM7, with an unsent
				// status and the SM storage.
				DecodedShortMessage stored = new GsmConnection("COM7", 9600, 300).ReadStored();
				Assert.Equal("+71234567891", ((SmsSubmitPdu)stored.Data).DestinationAddress);

				// The type and APN are changed first, so the values seen after reading must come
				// from the stored message.
				Ui.Get<ComboBox>(form, "comboBox_GsmType").SelectedIndex = 4;
				Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text = "";
				texts = Ui.Answer(() => Ui.Get<Button>(form, "button_ReadParams").PerformClick());
				Assert.Equal(new[] { "Настройки прочитаны!" }, texts);
				Assert.Equal("GSM II", Ui.Get<ComboBox>(form, "comboBox_GsmType").Text);
				Assert.Equal("sim.apn", Ui.Get<TextBox>(form, "textBox_cfg_ApnName").Text);
			});
		}

		[Fact]
		public void StorageMessagesAreListedAndDeleted()
		{
			Modem modem = new Modem();
			modem.Put("ME", Phone, "hello modem");
			modem.Put("SM", Phone, "hello sim");
			Ui.Run(form =>
			{
				Prepare(form);
				Ui.Get<Button>(form, "button_Connect").PerformClick();
				Ui.Get<TabControl>(form, "tabControl_Data").SelectedIndex = 1;
				Ui.Get<ComboBox>(form, "comboBox_Storage").SelectedIndex = 0;
				Ui.Get<Button>(form, "button_GetMessages").PerformClick();
				Assert.Contains("1. ReceivedUnread " + Phone + ": hello modem", Report(form));
				Assert.DoesNotContain("hello sim", Report(form));

				Ui.Get<ComboBox>(form, "comboBox_Storage").SelectedIndex = 1;
				// Answering No keeps the SM message; Yes deletes SM only and leaves ME alone.
				Ui.Answer(() => Ui.Get<Button>(form, "button_DeleteAll").PerformClick(), "No");
				Assert.Single(Directory.GetFiles(Path.Combine(modem.Folder, "SM")));
				Ui.Answer(() => Ui.Get<Button>(form, "button_DeleteAll").PerformClick(), "Yes");
				Assert.Empty(Directory.GetFiles(Path.Combine(modem.Folder, "SM")));
				Assert.Single(Directory.GetFiles(Path.Combine(modem.Folder, "ME")));
			});
		}

		[Fact]
		public void CountdownStopsResumesAndAborts()
		{
			new Modem();
			Ui.Run(form =>
			{
				Prepare(form);
				Ui.Get<ComboBox>(form, "comboBox_Number").Text = Phone;
				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				Button stop = Ui.Get<Button>(form, "button_StopTimer");
				Label remaining = Ui.Get<Label>(form, "label_RemainingTime");
				stop.PerformClick();
				// While stopped, the button offers to start again and the count stays at 60.
				Assert.Equal("Запуск", stop.Text);
				Ui.Wait(1500);
				Assert.Equal("60 сек.", remaining.Text);
				stop.PerformClick();
				Ui.Wait(1500);
				Assert.Equal("59 сек.", remaining.Text);
				// Aborting hides the countdown and writes a line saying the wait was cancelled.
				Ui.Get<Button>(form, "button_Abort").PerformClick();
				Assert.False(remaining.Visible);
				Assert.Contains("Ожидание ответа отменено.", Report(form));
			});
		}

		[Fact]
		public void ReplyInTheOtherStorageIsFound()
		{
			Modem modem = new Modem();
			Ui.Run(form =>
			{
				Prepare(form);
				Ui.Get<ComboBox>(form, "comboBox_Number").Text = Phone;
				Ui.Get<Button>(form, "button_SendParams").PerformClick();
				// The reply arrives in ME, not SM, and must still be found.
				modem.Put("ME", Phone, "987654321\r\nOK\r\n");
				Ui.Wait(1500);
				Assert.Equal("987654321", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel_SysAddress").Text);
			});
		}

		[Fact]
		public void PdusAreDecoded()
		{
			SmsDeliverPdu deliver = (SmsDeliverPdu)SmsPdu.Decode(Deliver("+7912345", "Hello_1\r\n"), true);
			Assert.Equal("+7912345", deliver.OriginatingAddress);
			Assert.Equal("Hello_1\r\n", deliver.UserDataText);
			// The length counts nine characters, the same as the text's length.
			Assert.Equal(9, deliver.UserDataLength);

			SmsSubmitPdu submit = (SmsSubmitPdu)SmsPdu.Decode("0011000B911790214365F70004AA03013132", false);
			Assert.Equal("+71091234567", submit.DestinationAddress);
			Assert.Equal(new byte[] { 1, 0x31, 0x32 }, submit.UserData);
			// The flag picks the PDU direction: the same submit PDU read as a deliver PDU throws
			// FormatException.
			Assert.Throws<FormatException>(() => SmsPdu.Decode("0011000B911790214365F70004AA03013132", true));
		}
	}

	static class StoredMessage
	{
		public static DecodedShortMessage ReadStored(this GsmConnection connection)
		{
			// The connection is closed in finally even when Single throws because the count is not
			// exactly one stored unsent message.
			connection.Open();
			try { return connection.ReadMessages(PhoneMessageStatus.StoredUnsent, "SM").Single(); }
			finally { connection.Close(); }
		}
	}
}
