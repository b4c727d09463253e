#!/usr/bin/env python3
"""Radar unit stand-in: a device is not rebuilt, so this plays the 79 GHz lane radar for
ETC79GHz over the far end of a pseudo-terminal pair (socat makes the pair) and, for the Wi-Fi
upgrade, over UDP. It keeps its settings, an event log, a vehicle counter and the threshold
tables, streams targets of simulated vehicles, answers the firmware upgrade (55 AA frames) and
the boot loader's burn frames (AA 00 ...), and writes each image it receives to --image.
Reply layouts are the ones CommInterface._ParsePackage documents."""
import argparse, math, os, select, socket, struct, sys, time, tty

S_OK, S_ERROR = 0x0A, 0xFF
BASE = time.mktime((2018, 1, 1, 0, 0, 0, 0, 0, -1))


def frame(payload):
    body = struct.pack('<H', len(payload)) + bytes(payload)
    return b'\x55\xAA' + body + bytes([sum(body) & 0xFF])


class Unit:
    def __init__(self, a):
        self.a = a
        self.version = bytes(int(x) for x in a.version.split('.'))
        self.wifiversion = bytes(int(x) for x in a.wifi_version.split('.'))
        # range, falltime, width, isMan, direction, correlation, width2, detMinRange,
        # left width (negated, as sent), right width, sensitivity, rod position
        self.param = [3.0, 200.0, 0, 0, 0, 0, 1.0, 0.2, -1.5, 1.5, 1.0, 1]
        self.mode = 0
        self.counter = 0
        self.timecal = 0
        self.config = bytes(49)
        self.limits = [100, 1000, 500]
        self.adjust = bytes(10)
        self.tables = [[0] * 256 for _ in range(3)]
        self.threshold = 0
        self.info_type, self.info_on, self.interval = 0, False, 0.2
        self.trans = False
        self.log = []
        self.add_log(1, 0, 0, 0, struct.unpack('>I', self.version)[0])
        self.packages = {}
        self.burn, self.burn_bad = bytearray(), False
        self.next_vehicle = time.time() + a.vehicle_period if a.vehicle_period > 0 else None
        self.vehicle_start = None
        self.next_info = time.time()

    def add_log(self, typ, d1, d2, d3, d4):
        rec = struct.pack('<HIBBBBHI', len(self.log) & 0xFFFF, int(time.time() - BASE), 1, typ, d1 & 0xFF, d2 & 0xFF, d3 & 0xFFFF, d4 & 0xFFFFFFFF)
        self.log.append(rec)

    # --- 55 AA requests -----------------------------------------------------------------------
    def request(self, p):
        c = p[0]
        ok = bytes([S_OK])
        setters = {0x1A: (0, lambda v: v > 1.0), 0x1B: (1, lambda v: 0 <= v <= 1000), 0x22: (6, None),
                   0x29: (7, None), 0x25: (8, None), 0x26: (9, None), 0x28: (10, None)}
        enums = {0x1C: (2, 2), 0x1D: (3, 1), 0x20: (4, 2), 0x21: (5, 2), 0x27: (11, 3)}
        if c in setters:
            i, valid = setters[c]
            v = struct.unpack_from('<f', p, 1)[0]
            if valid and not valid(v):
                return [bytes([S_ERROR])]
            self.param[i] = v
            self.add_log(3, c, i, 0, int(v * 100))
            return [ok]
        if c in enums:
            i, top = enums[c]
            if p[1] > top:
                return [bytes([S_ERROR])]
            self.param[i] = p[1]
            self.add_log(3, c, p[1], 0, 0)
            return [ok]
        if c == 0x10:
            return [bytes([0x11]) + self.version]
        if c == 0xFC:
            return [bytes([0xFD]) + self.wifiversion]
        if c == 0x12:
            if p[1] > 2:
                return [bytes([S_ERROR])]
            self.mode = p[1]
            self.add_log(3, c, p[1], 0, 0)
            return [ok]
        if c == 0x13:
            return [bytes([0x14, self.mode])]
        if c == 0x17:
            self.counter = 0
            return [ok]
        if c == 0x18:
            return [bytes([0x19]) + struct.pack('<I', self.counter)]
        if c == 0x1E:
            q = self.param
            return [bytes([0x1F]) + struct.pack('<ffBBBBfffffB', q[0], q[1], q[2], q[3], q[4], q[5], q[6], q[7], q[8], q[9], q[10], q[11])]
        if c == 0x30:
            self.config = bytes(p[1:50])
            return [ok]
        if c == 0x31:
            return [bytes([0x32]) + self.config]
        if c == 0x33:
            if p[1] > 8:
                return [bytes([S_ERROR])]
            self.info_type = p[1]
            return [ok]
        if c == 0x34:
            self.info_on = p[1] == 1
            return []
        if c in (0x37, 0x38, 0x39):
            self.limits[c - 0x37] = struct.unpack_from('<i', p, 1)[0]
            return [ok]
        if c == 0x3A:
            return [bytes([0x3B]) + struct.pack('<iii', *self.limits)]
        if c == 0x3C:
            self.interval = max(struct.unpack_from('<H', p, 1)[0], 20) / 1000.0
            return [ok]
        if c == 0x40:
            self.adjust = bytes(p[1:11])
            return [ok]
        if c == 0x41:
            return [bytes([0x42]) + self.adjust]
        if c == 0x45:
            self.threshold = min(p[1], 1)
            return [ok]
        if c == 0x46:
            self.tables[1 + self.threshold] = list(struct.unpack_from('<256H', p, 1))
            return [ok]
        if c == 0x48:
            return [bytes([0x49]) + struct.pack('<256H', *self.tables[min(p[1], 2)])]
        if c == 0x66:
            self.trans = p[1] == 1
            return []
        if c == 0x6D:
            self.timecal = struct.unpack_from('<I', p, 1)[0]
            return [ok]
        if c == 0x6E:
            return [bytes([0x6F]) + struct.pack('<I', self.timecal)]
        if c == 0x70:
            start, count = struct.unpack_from('<HH', p, 1)
            recs = self.log[start:start + count]
            return [bytes([0x71]) + b''.join(recs[i:i + 16]) for i in range(0, len(recs), 16)]
        if c == 0x84:
            return [bytes([0x85]) + self.a.sn.encode('ascii')]
        if c == 0x86:
            return [bytes([0x87]) + self.a.mbsn.encode('ascii')]
        if c in (0xF2, 0xF3, 0xFA, 0xFB, 0xF4, 0xF5):
            return []
        return self.upgrade(p) if c in (0xA0, 0xA2, 0xA4, 0xA6, 0xA8) else [ok]

    def upgrade(self, p):
        c = p[0]
        if c == 0xA0:
            self.packages = {}
            return [b'\xA1']
        if c == 0xA4:
            n = p[1] | p[2] << 8
            self.packages[n] = bytes(p[3:1027])
            return [bytes([0xA5, p[1], p[2], 0x01])]
        if c == 0xA6:
            n = p[1] | p[2] << 8
            data = b''.join(self.packages[i] for i in sorted(self.packages))
            good = len(self.packages) == n and (sum(data) & 0xFF) == p[3]
            return [bytes([0xA7, 1, 1] if good else [0xA7, 0, 0])]
        if c == 0xA8:
            self.write_image(b''.join(self.packages[i] for i in sorted(self.packages)))
            return [b'\xA9\x01']
        return [b'\xA3']

    def write_image(self, data):
        if self.a.image:
            with open(self.a.image, 'wb') as f:
                f.write(data)

    # --- boot loader (AA 00 len sum cmd ...) ----------------------------------------------------
    def boot(self, f):
        cmd = f[4]
        if (sum(f[4:]) & 0xFF) != f[3]:
            self.burn_bad = True
            return b''
        reply = {0x2F: 20, 0x21: 5, 0x24: 5, 0x23: 4, 0x22: 5, 0x28: 5}.get(cmd, 0)
        if cmd == 0x21:
            self.burn, self.burn_bad = bytearray(), False
        elif cmd == 0x24:
            self.burn += f[5:]
        elif cmd == 0x22:
            self.write_image(bytes(self.burn))
        return bytes([0xAA, 0x00, cmd, 1 if self.burn_bad else 0] + [0] * (reply - 4))[:reply]

    # --- streams -----------------------------------------------------------------------------------
    def tick(self):
        out, now = [], time.time()
        if self.next_vehicle and now >= self.next_vehicle and self.vehicle_start is None:
            self.vehicle_start = now
            self.next_vehicle = now + self.a.vehicle_period
        if self.vehicle_start is not None:
            t = (now - self.vehicle_start) / 3.0      # a vehicle crosses the beam in 3 s
            if t >= 1.0:
                self.vehicle_start = None
                self.counter += 1
                self.add_log(4, 0, 0, 0, self.counter)
                if self.trans:
                    out.append(bytes([0x50]) + struct.pack('<Iff', self.counter, 4.0, 30.0))
            elif self.trans:
                angle = int(-280 + 560 * t)
                targets = [(1, 900 + int(200 * math.sin(6 * t)), angle, 300, 800),
                           (2, 1300, -angle // 2, 300, 500)]
                out.append(bytes([0x15, len(targets)]) + b''.join(struct.pack('<BHhhH', *x) for x in targets))
        if self.info_on and now >= self.next_info:
            self.next_info = now + self.interval
            if self.info_type == 0:
                out.append(bytes([0x35]) + bytes((i * 7 + int(now * 10)) & 0xFF for i in range(64)))
            else:
                out.append(bytes([0x36]) + struct.pack('<Hif', int(now) & 0xFFFF, 1000, self.param[0]))
        return out


def take_frames(buf, unit, send):
    """Answers every whole frame at the front of buf; returns what is left."""
    while buf:
        if buf[0] == 0x55:
            if len(buf) < 5:
                return buf
            if buf[1] != 0xAA:
                buf = buf[1:]
                continue
            n = buf[2] | buf[3] << 8
            if len(buf) < n + 5:
                return buf
            f, buf = buf[:n + 5], buf[n + 5:]
            if (sum(f[2:-1]) & 0xFF) == f[-1] and n > 0:
                for r in unit.request(f[4:-1]):
                    send(frame(r))
        elif buf[0] == 0xAA:
            if len(buf) < 3:
                return buf
            n = buf[2] + 2
            if len(buf) < n:
                return buf
            f, buf = buf[:n], buf[n:]
            r = unit.boot(f)
            if r:
                send(r)
        else:
            buf = buf[1:]      # 0xCC ends the burn; anything else is line noise
    return buf


def main():
    ap = argparse.ArgumentParser(description=__doc__)
    ap.add_argument('--port', required=True, help='far end of the pseudo-terminal pair')
    ap.add_argument('--udp', help='address:port to answer the Wi-Fi upgrade on, e.g. 127.0.0.2:20000')
    ap.add_argument('--image', help='file that each received firmware image is written to')
    ap.add_argument('--version', default='1.0.3.6', help='four version bytes (a 0 second byte takes files without the SDK2 header)')
    ap.add_argument('--wifi-version', default='1.2.0.0')
    ap.add_argument('--sn', default='ETC79-000123')
    ap.add_argument('--mbsn', default='MB-4567')
    ap.add_argument('--vehicle-period', type=float, default=5.0, help='seconds between simulated vehicles, 0 for none')
    a = ap.parse_args()
    unit = Unit(a)
    fd = os.open(a.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    send_serial = lambda b: os.write(fd, b)
    udp = None
    if a.udp:
        host, port = a.udp.rsplit(':', 1)
        udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        udp.bind((host, int(port)))
    buf = b''
    while True:
        ready = select.select([fd] + ([udp] if udp else []), [], [], 0.05)[0]
        if fd in ready:
            buf = take_frames(buf + os.read(fd, 4096), unit, send_serial)
        if udp in ready:
            data, peer = udp.recvfrom(4096)
            take_frames(data, unit, lambda b: udp.sendto(b, peer))
        for p in unit.tick():
            send_serial(frame(p))


if __name__ == '__main__':
    main()
