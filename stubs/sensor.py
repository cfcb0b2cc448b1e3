#!/usr/bin/env python3
"""Stand-in for the sound-level sensor, which is a device and is not here.

python3 stubs/sensor.py LINK [options] opens a pseudo-terminal, links LINK to it and answers
the program's frames (byte 2, a letter, text, byte 3) from its own state. It prints each
command it receives on a line of its own, keeps what 'C' and 'A' send for as long as it runs,
and drops a reply that nobody reads."""
import argparse, os, pty, select, signal, sys, time, tty

parser = argparse.ArgumentParser()
parser.add_argument("link")
parser.add_argument("--modules", default="EB", help="module letters, in the order E M W L B R")
parser.add_argument("--firmware", default="3.00")
parser.add_argument("--sensitivity", type=float, default=0.0)
parser.add_argument("--level", type=float, default=45.3)
parser.add_argument("--battery", type=int, default=75)
parser.add_argument("--signal", type=int, default=60, help="modem and WiFi signal, percent")
parser.add_argument("--network", action="append", default=[],
                    help="SSID:QUALITY:SIGNAL for the scan, repeated")
opts = parser.parse_args()
networks = [n.split(":") for n in opts.network] or [["office", "65", "45"], ["lab", "9", "80"],
                                                    ["guest", "40", "60"]]
interface = next((m for m in opts.modules if m in "EMWL"), "E")
# The 20 settings in 'P' order; numbers where the program converts them.
settings = ["link01", "order01", "data.example.org", "token01", "60", interface, "internet",
            "apnuser", "apnpass", "1234", "1", "office", "", "1", "192.168.1.1", "192.168.1.50",
            "255.255.255.0", "192.168.1.1", "S", "08080"]
firmware = float(opts.firmware)
state = {"sensitivity": opts.sensitivity, "level": opts.level, "stream": False}

master, slave = pty.openpty()
tty.setraw(slave)
os.set_blocking(master, False)
if os.path.lexists(opts.link):
    os.remove(opts.link)
os.symlink(os.ttyname(slave), opts.link)


def send(text):
    try:
        os.write(master, b"\x02" + text.encode("latin-1") + b"\x03")
    except BlockingIOError:
        pass


def level_frame():
    level = state["level"]
    frame = ("S" + ("<" if level < 30 else " ") + ("^" if level > 120 else " ")
             + format(level, "05.1f") + "   " + format(opts.battery, "03d"))
    if firmware < 1.20:
        return frame + "   "
    return frame + "  " + format(opts.signal, "03d") + "  " + format(opts.signal, "03d") + " "


def answer(letter, text):
    if letter == "0" or letter == "1":
        state["stream"] = letter == "1"
    elif letter == "H":
        send("H " + opts.modules.ljust(4)[:4])
    elif letter == "I":
        send("I SL100 " + opts.firmware.ljust(5)[:5] + " 000123 " + format(state["sensitivity"], "+05.1f")
             + " 00:1A:2B:3C:4D:5E  ")
    elif letter == "P":
        if firmware >= 1.20:
            send("P\r\n" + "".join(value + "\r\n" for value in settings))
        else:
            send("P\r\n" + settings[0] + "\r\n" + settings[2] + "\r\n")
    elif letter == "M":
        send("M 356938035643809  ")
    elif letter == "W":
        send("W 00:1A:2B:3C:4D:5F  ")
    elif letter == "s":
        send("s#SCAN:Found %d\r\n" % len(networks) + "".join(
            "#%02d,%02d WPA2 %02d -%02d %s\r\n" % (i + 1, 6, int(quality), int(signal), ssid)
            for i, (ssid, quality, signal) in enumerate(networks)))
    elif letter == "A":
        state["sensitivity"] += float(text)
        state["level"] = round(state["level"] + float(text), 1)
        send("o")
    elif letter == "C":
        settings[int(text[:2]) - 1] = text[2:]
        send("o")


def main():
    pending = b""
    next_level = time.monotonic()
    while True:
        readable, _, _ = select.select([master], [], [], 0.1)
        if readable:
            pending += os.read(master, 4096)
        while b"\x02" in pending and b"\x03" in pending[pending.index(b"\x02"):]:
            start = pending.index(b"\x02")
            end = pending.index(b"\x03", start)
            frame = pending[start + 1:end].decode("latin-1")
            pending = pending[end + 1:]
            if frame:
                print(frame, flush=True)
                answer(frame[0], frame[1:])
        if state["stream"] and time.monotonic() >= next_level:
            send(level_frame())
            next_level = time.monotonic() + 1
        elif not state["stream"]:
            next_level = time.monotonic()


signal.signal(signal.SIGTERM, lambda *args: sys.exit(0))
try:
    main()
except KeyboardInterrupt:
    pass
finally:
    if os.path.islink(opts.link):
        os.remove(opts.link)
