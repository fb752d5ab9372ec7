#!/usr/bin/env python3
"""Stand-in for an electricity meter with a GSM module on its optical/serial port.

Opens a pseudo-terminal and links --link to its slave. Speaks the IEC 62056-21 session
opening (identification, programming mode, P0 operand, P1 password), then acts as the GSM
module: settings messages (hex text) are stored, the read-settings command (04) returns the
stored block, and every other message is answered "<address>\\r\\nOK\\r\\n".
Prints "ready <slave path>" once the link exists; runs until killed.
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

SOH, STX, ETX, ACK, NAK = b"\x01", b"\x02", b"\x03", b"\x06", b"\x15"
HEX = b"0123456789ABCDEFabcdef"


def bcc(data):
    x = 0
    for b in data:
        x ^= b
    return bytes([x])


class Meter:
    def __init__(self, args, fd):
        self.args, self.fd = args, fd
        self.buf = b""
        self.open = False           # session opened with the right password
        self.new_block = True       # the next settings message starts a new block
        self.header, self.sections = "", []

    def send(self, data):
        os.write(self.fd, data)

    def reply(self, text):
        self.send((self.args.address + "\r\n" + text + "\r\n").encode())

    def feed(self, data):
        self.buf += data
        while self.buf:
            b = self.buf[:1]
            if b == b"/":
                end = self.buf.find(b"\r\n")
                if end < 0:
                    return
                self.buf = self.buf[end + 2:]
                self.open, self.new_block = False, True
                self.send(b"/STD5METER_STANDIN\r\n")
            elif b == ACK:
                end = self.buf.find(b"\r\n")
                if end < 0:
                    return
                self.buf = self.buf[end + 2:]
                body = b"P0" + STX + b"(" + self.args.address.encode() + b")" + ETX
                self.send(SOH + body + bcc(body))
            elif b == SOH:
                end = self.buf.find(ETX)
                if end < 0 or len(self.buf) < end + 2:
                    return
                frame, self.buf = self.buf[:end + 2], self.buf[end + 2:]
                if frame[1:3] == b"P1":
                    good = frame[4:end] == b"(" + self.args.password.encode() + b")"
                    self.open = good and bcc(frame[1:end + 1]) == frame[end + 1:]
                    self.send(ACK if self.open else NAK)
            elif self.open and b in HEX:
                return              # a GSM message; handled when the line goes quiet
            else:
                self.buf = self.buf[1:]     # junk such as "!!!!"

    def idle(self):
        if not (self.open and self.buf and self.buf[:1] in HEX):
            return
        msg = bytes(c for c in self.buf if c in HEX).decode().upper()
        self.buf = b""
        if not self.args.silent:
            self.message(msg)

    def message(self, msg):
        body = msg[20:].rstrip("0")
        if not (msg.startswith("01") and msg[18:20] == "02" and body.endswith("03")):
            return self.reply("ERR_01")
        field = bytes.fromhex(msg[2:18]).split(b"\x00")[0]
        if field.decode("latin-1") != self.args.module_password:
            return self.reply("ERR_02")
        body = body[:-2]
        if body.startswith("2F"):
            self.new_block = True
            if body[2:4] == "04" and self.header:
                self.send((self.header + "".join(self.sections) + "03\r\n").encode())
            else:
                self.reply("OK")
            return
        if self.new_block:
            self.header, self.sections, self.new_block = msg[:20], [], False
        self.sections.append(body)
        self.reply("OK")


def main():
    p = argparse.ArgumentParser(description="Meter stand-in on a pseudo-terminal")
    p.add_argument("--link", required=True, help="symlink to create to the pty slave")
    p.add_argument("--password", default="777777", help="meter password (P1)")
    p.add_argument("--module-password", default="12345678", help="GSM module password")
    p.add_argument("--address", default="123456789", help="system address in replies")
    p.add_argument("--silent", action="store_true", help="never answer GSM messages")
    args = p.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)
    name = os.ttyname(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(name, args.link)

    def stop(*_):
        if os.path.islink(args.link):
            os.remove(args.link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    print("ready " + name, flush=True)
    meter = Meter(args, master)
    while True:
        ready, _, _ = select.select([master], [], [], 0.2)
        if ready:
            meter.feed(os.read(master, 1024))
        else:
            meter.idle()


if __name__ == "__main__":
    main()
