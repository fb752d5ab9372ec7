// The project's stand-in (replacement) for the GSM modem library: the modem, SIM and network
// are simulated by folders. $GSM_MODEM_ROOT/<port name> is the modem on that port; its SM and
// ME folders are the message storages (<index>.pdu: status line, then PDU hex line); sending
// appends the PDU to sent.log.
using System;
using System.Collections.Generic;
using System.IO;
using ModemComm.PduConverter;

namespace ModemComm.GsmCommunication
{
    public enum PhoneMessageStatus { ReceivedUnread = 0, ReceivedRead = 1, StoredUnsent = 2, StoredSent = 3, All = 4 }

    public class MemoryStatus
    {
        public int Used { get; }
        public int Total { get; }

        internal MemoryStatus(int used, int total)
        {
            Used = used;
            Total = total;
        }
    }

    public class DecodedShortMessage
    {
        public int Index { get; }
        public string Storage { get; }
        public PhoneMessageStatus Status { get; }
        public SmsPdu Data { get; }

        internal DecodedShortMessage(int index, string storage, PhoneMessageStatus status, SmsPdu data)
        {
            Index = index;
            Storage = storage;
            Status = status;
            Data = data;
        }
    }

    public class GsmConnection
    {
        private string folder;
        private string storage = "SM";

        public string PortName { get; }

        public event EventHandler ModemConnected;
        public event EventHandler ModemDisconnected;

        /// <summary>
        /// In this stub baudRate and timeout are ignored because no serial port is opened, unlike a
        /// real modem connection, which talks to the port at that rate and waits that long for
        /// replies.
        /// </summary>
        public GsmConnection(string portName, int baudRate, int timeout)
        {
            PortName = portName;
        }

        public void Open()
        {
            string root = Environment.GetEnvironmentVariable("GSM_MODEM_ROOT");
            string path = string.IsNullOrEmpty(root) ? null : Path.Combine(root, Path.GetFileName(PortName));
            if (path == null || !Directory.Exists(path))
                throw new IOException("No modem answers on port " + PortName);
            folder = path;
            ModemConnected?.Invoke(this, EventArgs.Empty);
        }

        public bool IsOpen()
        {
            return folder != null;
        }

        public void Close()
        {
            if (folder == null) return;
            folder = null;
            ModemDisconnected?.Invoke(this, EventArgs.Empty);
        }

        public string IdentifyDevice()
        {
            string file = Path.Combine(Folder(), "identity");
            string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            return lines.Length > 0 ? lines[0] : "GSM modem";
        }

        public void SetMessageStorage(string storage)
        {
            Folder();
            Total(storage);
            this.storage = storage;
        }

        public DecodedShortMessage[] ReadMessages(PhoneMessageStatus status, string storage)
        {
            List<DecodedShortMessage> result = new List<DecodedShortMessage>();
            foreach (DecodedShortMessage m in Messages(storage))
                if (status == PhoneMessageStatus.All || m.Status == status)
                    result.Add(m);
            return result.ToArray();
        }

        public MemoryStatus GetMessageMemoryStatus(string storage)
        {
            return new MemoryStatus(Messages(storage).Count, Total(storage));
        }

        public MemoryStatus GetMessageMemoryStatusAll(string storage)
        {
            StorageFolder(storage);
            return new MemoryStatus(Messages("SM").Count + Messages("ME").Count, Total("SM") + Total("ME"));
        }

        /// <summary>
        /// In this stub, sending only checks that the PDU decodes as an SMS-SUBMIT and then appends
        /// it to sent.log, whereas a real modem sends it over the network.
        /// </summary>
        public void SendMessage(string pdu)
        {
            string file = Path.Combine(Folder(), "sent.log");
            SmsPdu.Decode(pdu, false);
            File.AppendAllText(file, pdu.Trim() + Environment.NewLine);
        }

        public int WriteMessage(string pdu, PhoneMessageStatus status, string storage)
        {
            string dir = StorageFolder(storage);
            if (status == PhoneMessageStatus.All)
                throw new ArgumentException("A stored message needs a status other than All.");
            SmsPdu.Decode(pdu, status <= PhoneMessageStatus.ReceivedRead);
            for (int index = 1; index <= Total(storage); index++)
            {
                string file = Path.Combine(dir, index + ".pdu");
                if (File.Exists(file)) continue;
                File.WriteAllText(file, (int)status + Environment.NewLine + pdu.Trim() + Environment.NewLine);
                return index;
            }
            throw new IOException("Message storage " + storage + " is full (memory full).");
        }

        public void DeleteAllMessages(string storage)
        {
            string dir = StorageFolder(storage);
            for (int index = 1; index <= Total(storage); index++)
                File.Delete(Path.Combine(dir, index + ".pdu"));
        }

        private string Folder()
        {
            if (folder == null) throw new InvalidOperationException("The connection is not open.");
            return folder;
        }

        /// <summary>
        /// In this stub the capacities are fixed at 20 for SM and 100 for ME, whereas a real modem
        /// reports its own storage sizes.
        /// </summary>
        private static int Total(string storage)
        {
            if (storage == "SM") return 20;
            if (storage == "ME") return 100;
            throw new ArgumentException("Unknown message storage: " + storage);
        }

        private string StorageFolder(string storage)
        {
            string dir = Path.Combine(Folder(), storage);
            Total(storage);
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The messages of a storage by index; status 0/1 are SMS-DELIVER, 2/3 SMS-SUBMIT.
        private List<DecodedShortMessage> Messages(string storage)
        {
            string dir = StorageFolder(storage);
            List<DecodedShortMessage> result = new List<DecodedShortMessage>();
            for (int index = 1; index <= Total(storage); index++)
            {
                string file = Path.Combine(dir, index + ".pdu");
                if (!File.Exists(file)) continue;
                string[] lines = File.ReadAllLines(file);
                PhoneMessageStatus status = (PhoneMessageStatus)int.Parse(lines[0].Trim());
                SmsPdu data = SmsPdu.Decode(lines[1], status <= PhoneMessageStatus.ReceivedRead);
                result.Add(new DecodedShortMessage(index, storage, status, data));
            }
            return result;
        }
    }
}
