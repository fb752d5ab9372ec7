// The project's stand-in (replacement) for the GSM modem library: PDU decoding of
// SMS-DELIVER and SMS-SUBMIT with 7-bit text or 8-bit data.
using System;
using System.Text;

namespace ModemComm.PduConverter
{
    public abstract class SmsPdu
    {
        // GSM 03.38 basic table; the extension table is not handled (ESC stays as U+001B).
        private const string Gsm7Table =
            "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001BÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?" +
            "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";

        public byte DataCodingScheme { get; }
        public int UserDataLength { get; }
        public byte[] UserData { get; }
        public string UserDataText { get; }

        internal SmsPdu(byte dcs, int udl, byte[] ud)
        {
            DataCodingScheme = dcs;
            UserDataLength = udl;
            UserData = ud;
            StringBuilder sb = new StringBuilder();
            if (IsSevenBit(dcs))
            {
                for (int i = 0; i < udl; i++)
                {
                    int bit = i * 7, pos = bit / 8, shift = bit % 8;
                    int v = ud[pos] >> shift;
                    if (shift > 1) v |= ud[pos + 1] << (8 - shift);
                    sb.Append(Gsm7Table[v & 0x7F]);
                }
            }
            else
            {
                foreach (byte b in ud) sb.Append((char)b);
            }
            UserDataText = sb.ToString();
        }

        // pdu: hex text starting with the SMSC info. incoming: SMS-DELIVER, else SMS-SUBMIT.
        public static SmsPdu Decode(string pdu, bool incoming)
        {
            Reader r = new Reader(pdu);
            r.Octets(r.Octet());
            byte first = r.Octet();
            if ((first & 0x03) != (incoming ? 0 : 1))
                throw new FormatException("The PDU is not an " + (incoming ? "SMS-DELIVER" : "SMS-SUBMIT") + ".");

            if (!incoming) r.Octet();             // TP-MR
            string address = r.Address();
            r.Octet();                            // TP-PID
            byte dcs = r.Octet();
            if (incoming)
            {
                r.Octets(7);                      // TP-SCTS
            }
            else
            {
                int vpf = (first >> 3) & 0x03;
                r.Octets(vpf == 0 ? 0 : vpf == 2 ? 1 : 7);
            }
            int udl = r.Octet();
            byte[] ud = r.Octets(IsSevenBit(dcs) ? (udl * 7 + 7) / 8 : udl);

            if (incoming) return new SmsDeliverPdu(address, dcs, udl, ud);
            return new SmsSubmitPdu(address, dcs, udl, ud);
        }

        private static bool IsSevenBit(byte dcs)
        {
            // Only the 7-bit default alphabet and 8-bit data are accepted here, so a UCS2 scheme,
            // which real SMS decoders read as 16-bit text, throws NotSupportedException in this
            // stub.
            if ((dcs & 0xC0) == 0)
            {
                int alphabet = (dcs >> 2) & 0x03;
                if (alphabet == 0) return true;
                if (alphabet == 1) return false;
            }
            throw new NotSupportedException("Data coding scheme 0x" + dcs.ToString("X2") + " is not supported.");
        }

        private class Reader
        {
            private readonly byte[] data;
            private int pos;

            public Reader(string hex)
            {
                hex = hex.Trim();
                if (hex.Length % 2 != 0) throw new FormatException("The PDU hex has an odd length.");
                data = new byte[hex.Length / 2];
                for (int i = 0; i < data.Length; i++)
                    data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }

            public byte Octet()
            {
                return Octets(1)[0];
            }

            public byte[] Octets(int count)
            {
                if (pos + count > data.Length) throw new FormatException("The PDU is too short.");
                byte[] result = new byte[count];
                Array.Copy(data, pos, result, 0, count);
                pos += count;
                return result;
            }

            // Length in digits, type of address, then swapped semi-octets (F fills an odd length).
            public string Address()
            {
                int digits = Octet();
                byte type = Octet();
                byte[] octets = Octets((digits + 1) / 2);
                // In this stub only type 0x91 gets special handling, so an alphanumeric address
                // (type 0xD0), which the SMS standard packs as 7-bit text, comes out as a string
                // of semi-octet digits.
                StringBuilder sb = new StringBuilder(type == 0x91 ? "+" : "");
                for (int i = 0; i < digits; i++)
                {
                    int nibble = i % 2 == 0 ? octets[i / 2] & 0x0F : octets[i / 2] >> 4;
                    sb.Append("0123456789*#abcF"[nibble]);
                }
                return sb.ToString();
            }
        }
    }

    public class SmsSubmitPdu : SmsPdu
    {
        public string DestinationAddress { get; }

        internal SmsSubmitPdu(string destination, byte dcs, int udl, byte[] ud) : base(dcs, udl, ud)
        {
            DestinationAddress = destination;
        }
    }

    public class SmsDeliverPdu : SmsPdu
    {
        public string OriginatingAddress { get; }

        internal SmsDeliverPdu(string originator, byte dcs, int udl, byte[] ud) : base(dcs, udl, ud)
        {
            OriginatingAddress = originator;
        }
    }
}
