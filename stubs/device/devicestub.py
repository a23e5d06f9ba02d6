#!/usr/bin/env python3
"""Stand-in for the controller hardware (sending card with its memory) on a serial port and
on the network, answering the frames the programs' own senders write.

Serial: opens a pseudo-terminal pair and links its slave end under the COMn name the program
is configured with (Mono's SerialPort opens the name as a path, relative to the working
directory; run the program with LD_PRELOAD=libptyshim.so, see ptyshim.c).
  --mode sp    answers like SP expects: 55 DD 80 to every frame; 55 DD C5 to the type
               query 55 D1 D2 / 55 D1 D3; 55 E0 memory reads with 55 DD 80 and the read frame
               (data at offset 10, byte-sum checksum from offset 2); 55 C0 writes memory;
               the time query 55 88 99 FF gets 15 bytes (the times set by AC BC CC 05 / 04).
               The DMX auto-brightness pages 0x10297000 (tables) and 0x10297100 (colours)
               take writes as (offset, value) pairs, read 0xFF where never set, and hold the
               current lux (--lux) at 0xFE/0xFF; 55 D1 33 gets the current level, lux and colour.
  --dmx COMn   the DMX auto-brightness main unit on its own pty: answers as --mode sp (same
               memory), but its search 55 D1 D2 gets 55 DD 80, as BelreDor.BLL.GUI's CAutoLightMethod expects.
  --sensor COMn  a light sensor on its own pty: it answers the Modbus-style register reads of
               BelreDor.BLL.GUI's light-sensor module (register 0: --lux; register 1, the self-test: 06).
  --mode calc  answers like Calculation expects: the single byte DC to every frame.
Network (--net): TCP 127.0.0.1:5761, frames behind the prefix 41 4E 44 01 51 06, answered as
in sp mode; TCP 5762 takes JSON (recorded, no answer); every second it announces itself to
UDP 127.0.0.1:5760 (41 4E 44 02 50 01, 4 bytes, 2-byte big-endian name length, name) for the
device search.
Every frame received is appended to --log, one per line: "<channel> <hex bytes>" (serial,
tcp, dmx, sensor) or "json <text>". Prints "ready" when listening; SIGTERM/SIGINT removes the links.

  python3 devicestub.py --mode sp --link COM5 --net --log device.log
"""
import argparse, os, select, signal, socket, sys, threading, time, tty

PREFIX = bytes([0x41, 0x4E, 0x44, 0x01, 0x51, 0x06])
ACK = bytes([0x55, 0xDD, 0x80])
lock = threading.Lock()
memory = {}                      # sending card memory: address -> byte
times = {0x05: bytes(6), 0x04: bytes(6)}


def record(log, channel, text):
    with lock:
        log.write("%s %s\n" % (channel, text))
        log.flush()


DMX_PAGES = (0x10297000, 0x10297100)
lux = [300]


def read_memory(addr):
    if addr & ~0xFF in DMX_PAGES:
        if addr == DMX_PAGES[0] + 0xFE:
            return lux[0] & 0xFF
        if addr == DMX_PAGES[0] + 0xFF:
            return lux[0] >> 8 & 0xFF
        return memory.get(addr, 0xFF)
    return memory.get(addr, 0)


def answer_sp(frame):
    """Reply of the controller to one frame, as SP's senders expect it."""
    if frame[:3] in (b"\x55\xD1\xD2", b"\x55\xD1\xD3"):
        return bytes([0x55, 0xDD, 0xC5])
    if frame[:3] == b"\x55\xD1\x33":
        with lock:
            m, c = DMX_PAGES
            return bytes([0x33] + [read_memory(a) for a in (m + 0xFD, m + 0xFE, m + 0xFF, c + 0xFB, c + 0xFD, c + 0xFF)] + [0])
    if frame[:4] == b"\x55\x88\x99\xFF":
        return frame[:3] + times[0x05] + times[0x04]
    if len(frame) >= 11 and frame[0] == 0x55 and frame[1] in (0xC0, 0xE0):
        n = ((frame[3] & 0x07) << 8) | frame[4]
        addr = (frame[6] << 24) | (frame[7] << 16) | (frame[8] << 8)
        with lock:
            if frame[1] == 0xC0:
                if addr in DMX_PAGES:
                    for i in range(10, 10 + n - 1, 2):
                        memory[addr + frame[i]] = frame[i + 1]
                    return ACK
                for i, b in enumerate(frame[10:10 + n]):
                    memory[addr + i] = b
                return ACK
            data = bytes(read_memory(addr + i) for i in range(n))
        reply = bytearray(frame[:10]) + data
        reply.append(sum(reply[2:]) & 0xFF)
        return ACK + bytes(reply)
    if len(frame) >= 10 and frame[:3] == b"\xAC\xBC\xCC" and frame[3] in times:
        times[frame[3]] = bytes(frame[4:10])
    return ACK


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def answer_sensor(frame):
    """Light sensor: a register read (address, 03, register, count, CRC) gets address, 03, 2,
    the value high and low, and the CRC; register 0 is the lux, register 1 the self-test (06)."""
    if len(frame) < 8 or frame[1] != 0x03 or crc16(frame[:6]) != frame[6] | frame[7] << 8:
        return b""
    value = lux[0] if frame[3] == 0 else 0x0600
    reply = bytes([frame[0], 0x03, 2, value >> 8 & 0xFF, value & 0xFF])
    crc = crc16(reply)
    return reply + bytes([crc & 0xFF, crc >> 8])


def read_frame(read, first, gap=0.03):
    """A frame is what arrives until the line stays quiet for `gap` seconds (the senders
    wait for the answer before writing the next frame)."""
    data = bytearray(first)
    while True:
        chunk = read(gap)
        if not chunk:
            return bytes(data)
        data += chunk


def serve_serial(link, mode, log):
    master, slave = os.openpty()
    tty.setraw(slave)            # the stand-in keeps the slave open so a closing program never hangs up the pair
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)

    def read(timeout):
        r, _, _ = select.select([master], [], [], timeout)
        return os.read(master, 4096) if r else b""

    def loop():
        while True:
            first = read(None)
            if not first:
                continue
            frame = read_frame(read, first)
            record(log, mode if mode in ("sensor", "dmx") else "serial", frame.hex(" ").upper())
            if mode == "dmx" and frame[:3] == b"\x55\xD1\xD2":
                os.write(master, ACK)
                continue
            os.write(master, b"\xDC" if mode == "calc" else answer_sensor(frame) if mode == "sensor" else answer_sp(frame))
    threading.Thread(target=loop, daemon=True).start()


def listen(port):
    s = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    s.bind(("127.0.0.1", port))
    s.listen(8)
    return s


def serve_tcp(server, handle):
    def client(c):
        def read(timeout):
            c.settimeout(timeout)
            try:
                return c.recv(65536)
            except socket.timeout:
                return b""
        with c:
            while True:
                try:
                    first = read(None)
                    if not first:
                        return
                    handle(c, read_frame(read, first))
                except OSError:
                    return

    def loop():
        while True:
            c, _ = server.accept()
            threading.Thread(target=client, args=(c,), daemon=True).start()
    threading.Thread(target=loop, daemon=True).start()


def split_json(text):
    """Two commands written back to back arrive as one chunk: split at the top-level braces."""
    parts, depth, start = [], 0, 0
    for i, ch in enumerate(text):
        if ch == "{":
            depth += 1
        elif ch == "}":
            depth -= 1
            if depth == 0:
                parts.append(text[start:i + 1])
                start = i + 1
    rest = text[start:].strip()
    return parts + ([rest] if rest else [])


def announce(name, port):
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    raw = name.encode("utf-8")
    packet = bytes([0x41, 0x4E, 0x44, 0x02, 0x50, 0x01, 0, 0, 0, 0]) + len(raw).to_bytes(2, "big") + raw
    while True:
        s.sendto(packet, ("127.0.0.1", port))
        time.sleep(1)


def main():
    ap = argparse.ArgumentParser(description="controller stand-in (serial pty and loopback network)")
    ap.add_argument("--mode", choices=("sp", "calc"), default="sp", help="which program's answers (SP or Calculation)")
    ap.add_argument("--link", action="append", default=[], help="path of the COMn link to the pty (repeatable)")
    ap.add_argument("--dmx", action="append", default=[], help="path of the DMX main unit's COMn link (repeatable)")
    ap.add_argument("--sensor", action="append", default=[], help="path of a light sensor's COMn link (repeatable)")
    ap.add_argument("--lux", type=int, default=300, help="the light the sensor reads (lux)")
    ap.add_argument("--net", action="store_true", help="listen on TCP 5761/5762 and announce on UDP 5760")
    ap.add_argument("--tcp-port", type=int, default=5761)
    ap.add_argument("--json-port", type=int, default=5762)
    ap.add_argument("--udp-port", type=int, default=5760)
    ap.add_argument("--name", default="device stand-in", help="name announced to the device search")
    ap.add_argument("--log", default="device.log", help="file that records every frame received")
    a = ap.parse_args()

    log = open(a.log, "a")
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        lux[0] = a.lux
        for link in a.link:
            serve_serial(link, a.mode, log)
        for link in a.dmx:
            serve_serial(link, "dmx", log)
        for link in a.sensor:
            serve_serial(link, "sensor", log)
        if a.net:
            def frames(c, data):
                frame = data[len(PREFIX):] if data.startswith(PREFIX) else data
                record(log, "tcp", frame.hex(" ").upper())
                c.sendall(answer_sp(frame))

            def json(c, data):
                for part in split_json(data.decode("utf-8", "replace")):
                    record(log, "json", part)
            serve_tcp(listen(a.tcp_port), frames)
            serve_tcp(listen(a.json_port), json)
            threading.Thread(target=announce, args=(a.name, a.udp_port), daemon=True).start()
        print("ready", flush=True)
        while True:
            time.sleep(3600)
    except KeyboardInterrupt:
        pass
    finally:
        for link in a.link + a.dmx + a.sensor:
            if os.path.islink(link):
                os.remove(link)


if __name__ == "__main__":
    main()
