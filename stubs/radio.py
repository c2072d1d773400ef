#!/usr/bin/env python3
"""Stand-in radio: a plain stand-in for the two-way radio these machines lack. It is not the
radio's firmware. It speaks the protocol of UserDevice (UserDevice/UserDevice.cs)
on one end of a pseudo-terminal pair, so the program can be run and tested without a radio.

Frames: BC CB kind seq lenHi lenLo payload chk (chk = XOR of all bytes before it); kind 01 read,
02 write, 03 control, 04 ISP. Replies repeat kind and seq; status replies are [FA][code].
It keeps every block it is written, keyed by (type, index), and returns it when read (FA 01 when
there is none); answers the control commands; asks for the password (FA 05) when one is set and
refuses a wrong one (FA 06, FA 07 after three); takes a firmware image on the ISP path and checks
its XOR; and speaks the STM32 serial bootloader (0x7F, then Get, Get Version, Get ID, Read Memory,
Erase, Extended Erase, Write Memory, Go) against a flash image in memory.

usage: radio.py --port PTY [--hold PTY] [--state FILE] [--model TEXT] [--version MAJOR.MINOR] [--band N]
                [--password TEXT] [--isp-out FILE] [--flash-kb N] [--verbose]
--hold opens the program's end of the pair too and keeps it open (never reading it), so that
socat does not end when the program closes and reopens its port. The version reply is built from --model/--version/--band. With --state the blocks, the clock
offset and the channel mapping are loaded from FILE at start and saved at every end of a write
and at exit. The password is --password, or else the second password of the private-settings
block (FC 00) when its enable bit is set.
"""
import argparse, json, os, select, signal, sys, time, tty

RSP, OK, NO_CHANNEL, PARITY, WRITE_PW, PW_ERROR, LOCKED = 0xFA, 0, 1, 3, 5, 6, 7
ACK, NACK = 0x79, 0x1F
CHANNEL_TYPES = {0xF3, 0xF4, 0xF5, 0xF6, 0xD3, 0xD4, 0xD5, 0xD6, 0xD7, 0xD8, 0xB1, 0xB2}
LIST_TYPES = {0xE0, 0xE1, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xEB, 0xEC, 0xED, 0xB4, 0xB5}
CLEAR_BY_KIND = {0: {0xF3, 0xD3}, 1: {0xF4, 0xD4}, 2: {0xF5, 0xD5}, 3: {0xF6, 0xD6}}
MODULE_LENS = [7, 1, 1, 1, 1, 16]          # block FB, UserDevice.ModuleSetupInfoLenTable
FLASH_BASE = 0x08000000
FLASH_SIZE_REG = 0x1FFFF7CC                # where FormISP reads the flash size (2 bytes, KB)


def xor(data, seed=0):
    for b in data:
        seed ^= b
    return seed


class Radio:
    def __init__(self, a):
        self.a = a
        self.fd = os.open(a.port, os.O_RDWR | os.O_NOCTTY)
        tty.setraw(self.fd)
        self.hold = os.open(a.hold, os.O_RDWR | os.O_NOCTTY) if a.hold else None
        self.blocks, self.clock_offset, self.mapping = {}, 0.0, [0] * 16
        self.mode = None                   # 'read', 'write', 'isp'
        self.pw_state = None               # None, 'wait' (FA 05 sent), 'ok'
        self.wrong = 0
        self.isp_len = None
        self.isp_image = b''
        self.flash = bytearray(b'\xff' * (a.flash_kb * 1024))
        self.flash_top = 0
        self.load()

    # ---- state file --------------------------------------------------------------------------
    def load(self):
        if not self.a.state or not os.path.exists(self.a.state):
            return
        with open(self.a.state) as f:
            s = json.load(f)
        self.blocks = {tuple(int(x, 16) for x in k.split(':')): bytes.fromhex(v)
                       for k, v in s.get('blocks', {}).items()}
        self.clock_offset = s.get('clock_offset', 0.0)
        self.mapping = s.get('mapping', self.mapping)

    def save(self):
        if not self.a.state:
            return
        s = {'blocks': {'%02X:%02X' % k: v.hex() for k, v in sorted(self.blocks.items())},
             'clock_offset': self.clock_offset, 'mapping': self.mapping}
        tmp = self.a.state + '.tmp'
        with open(tmp, 'w') as f:
            json.dump(s, f, indent=0)
        os.replace(tmp, self.a.state)

    def log(self, *m):
        if self.a.verbose:
            print('radio:', *m, file=sys.stderr, flush=True)

    # ---- byte I/O ----------------------------------------------------------------------------
    def read(self, n, timeout=None):
        """n bytes, or None when timeout (seconds) passes first; None timeout waits forever."""
        buf = b''
        end = None if timeout is None else time.monotonic() + timeout
        while len(buf) < n:
            wait = None if end is None else max(0.0, end - time.monotonic())
            r, _, _ = select.select([self.fd], [], [], wait)
            if not r:
                return None
            try:
                chunk = os.read(self.fd, n - len(buf))
            except OSError:
                chunk = b''
            if not chunk:                  # the other end is closed for now: wait and retry
                time.sleep(0.05)
                if end is not None and time.monotonic() > end:
                    return None
                continue
            buf += chunk
        return buf

    def write(self, data):
        os.write(self.fd, bytes(data))

    def reply(self, kind, seq, payload):
        payload = bytes(payload)
        frame = bytes([0xBC, 0xCB, kind, seq, len(payload) >> 8, len(payload) & 0xFF]) + payload
        self.write(frame + bytes([xor(frame)]))

    # ---- main loop ---------------------------------------------------------------------------
    def run(self):
        while True:
            b = self.read(1)
            if b[0] == 0x7F:
                self.write([ACK])
                self.log('bootloader')
                self.bootloader()
            elif b[0] == 0xBC:
                if self.read(1, 0.5) != b'\xcb':
                    continue
                head = self.read(4, 1.0)
                if head is None:
                    continue
                kind, seq, n = head[0], head[1], head[2] << 8 | head[3]
                rest = self.read(n + 1, 2.0)
                if rest is None:
                    continue
                payload = rest[:-1]
                if xor(b'\xbc\xcb' + head + payload) != rest[-1]:
                    self.reply(kind, seq, [RSP, PARITY])
                    continue
                self.frame(kind, seq, payload)

    def frame(self, kind, seq, p):
        if kind == 1 and len(p) >= 2:
            self.reply(kind, seq, self.read_block(p[0], p[1]))
        elif kind == 2:
            self.reply(kind, seq, [RSP, self.write_block(p)])
        elif kind == 3:
            self.reply(kind, seq, self.control(p))
        elif kind == 4:
            self.isp(kind, seq, p)
        else:
            self.reply(kind, seq, [RSP, PARITY])

    def now(self):
        return time.localtime(time.time() + self.clock_offset)

    def read_block(self, t, i):
        if t == 0xBD:
            c = self.now()
            return [0xBD, i, 0, c.tm_year % 100, c.tm_mon, c.tm_mday, c.tm_hour, c.tm_min, c.tm_sec]
        blk = self.blocks.get((t, i))
        self.log('read %02X %d -> %s' % (t, i, 'none' if blk is None else len(blk)))
        return blk if blk is not None else [RSP, NO_CHANNEL]

    def write_block(self, p):
        if len(p) < 2:
            return PARITY
        if self.pw_state == 'wait':
            return WRITE_PW
        self.blocks[(p[0], p[1])] = bytes(p)
        self.log('write %02X %d (%d bytes)' % (p[0], p[1], len(p)))
        if p[0] == 0xBD and len(p) >= 9:
            y, mo, d, h, mi, s = p[3:9]
            t = time.mktime((2000 + y, mo, d, h, mi, s, 0, 0, -1))
            self.clock_offset = t - time.time()
        return OK

    def password(self):
        if self.a.password:
            return self.a.password.ljust(8, '0')[:8].encode('latin-1')
        blk = self.blocks.get((0xFC, 0))
        # FC 00: [FC][00][00][flag][8 chars][flag][8 chars][01]...; the second one guards writing.
        if blk and len(blk) >= 21 and blk[2] == 0 and blk[12] & 0x80:
            return bytes(blk[13:21])
        return None

    def control(self, c):
        self.log('control', c.hex())
        if c[:1] == b'\x00' and len(c) >= 3:
            kind, op = c[1], c[2]
            if kind == 0:
                self.mode = 'read' if op == 0 else None
            elif kind == 1 and op == 0:
                if self.wrong >= 3:
                    return [RSP, LOCKED]
                if self.password() is not None and self.pw_state != 'ok':
                    self.pw_state = 'wait'
                    return [RSP, WRITE_PW]
                self.mode = 'write'
            elif kind == 1:
                self.mode, self.pw_state = None, None
                self.save()
            elif kind == 2 and op == 0:
                self.mode = 'isp'
            return [RSP, OK]
        if c[:1] == b'\x01' and len(c) >= 2:
            if self.pw_state == 'wait':
                return [RSP, WRITE_PW]
            kinds = CHANNEL_TYPES | LIST_TYPES if c[1] == 4 else CLEAR_BY_KIND.get(c[1], set())
            self.blocks = {k: v for k, v in self.blocks.items() if k[0] not in kinds}
            return [RSP, OK]
        if c[:1] == b'\x02' and len(c) >= 3:
            if c[1] == 0 and 1 <= c[2] <= 16:
                self.mapping[c[2] - 1] = c[2]
                return [RSP, OK]
            if c[1] == 1:
                blk = self.blocks.get((0xFB, 0))
                if blk is None:
                    blk = bytes([0xFB, 0]) + b''.join(bytes([k]) + bytes(n) for k, n in enumerate(MODULE_LENS))
                self.blocks[(0xFB, 0)] = blk[:-16] + bytes(self.mapping)
                return [RSP, OK]
            return [RSP, PARITY]
        if c[:2] == b'\x03\x01' and len(c) >= 10:
            if self.wrong >= 3:
                return [RSP, LOCKED]
            if self.password() in (None, bytes(c[2:10])):
                self.wrong, self.pw_state, self.mode = 0, 'ok', 'write'
                return [RSP, OK]
            self.wrong += 1
            self.log('wrong password', self.wrong)
            return [RSP, LOCKED if self.wrong >= 3 else PW_ERROR]
        if c[:1] == b'\x04':
            return [RSP, OK]
        if c[:1] == b'\x05':
            major, minor = (int(x) for x in self.a.version.split('.'))
            model = self.a.model.encode('ascii')
            return ([0x05, 0x01, 0, minor >> 8, minor & 0xFF, major >> 8, major & 0xFF,
                     1, len(model)] + list(model) + [2, self.a.band])
        return [RSP, PARITY]

    # ---- firmware image, own protocol --------------------------------------------------------
    def isp(self, kind, seq, p):
        if p[:1] == b'\x00' and len(p) >= 5:
            if self.mode != 'isp':
                self.reply(kind, seq, [RSP, NO_CHANNEL])
                return
            n = int.from_bytes(p[1:5], 'big')
            self.reply(kind, seq, [RSP, OK])
            self.mode = 'isp_raw'
            image = self.read(n, 30.0)
            self.mode = 'isp'
            self.isp_image = image or b''
            self.log('isp image %d of %d bytes' % (len(self.isp_image), n))
        elif p[:1] == b'\x01' and len(p) >= 2:
            good = self.isp_image and xor(self.isp_image, 0x2F) == p[1]
            if good and self.a.isp_out:
                with open(self.a.isp_out, 'wb') as f:
                    f.write(self.isp_image)
            self.log('isp verify', 'ok' if good else 'bad')
            self.reply(kind, seq, [RSP, OK if good else PARITY])
            self.mode = None
        else:
            self.reply(kind, seq, [RSP, PARITY])

    # ---- STM32 serial bootloader -------------------------------------------------------------
    def bootloader(self):
        cmds = [0x00, 0x01, 0x02, 0x11, 0x21, 0x31, 0x43, 0x44]
        while True:
            c = self.read(2, 10.0)
            if c is None:
                return
            if c[0] ^ c[1] != 0xFF or c[0] not in cmds:
                self.write([NACK])
                continue
            cmd = c[0]
            self.write([ACK])
            if cmd == 0x00:
                data = [0x31] + cmds
                self.write([len(data) - 1] + data + [ACK])
            elif cmd == 0x01:
                self.write([0x31, 0x00, 0x00, ACK])
            elif cmd == 0x02:
                self.write([0x01, 0x04, 0x14, ACK])
            elif cmd == 0x11:
                addr = self.address()
                if addr is None:
                    continue
                nn = self.read(2, 1.0)
                if nn is None or nn[0] ^ nn[1] != 0xFF:
                    self.write([NACK])
                    continue
                data = self.memory(addr, nn[0] + 1)
                self.write([NACK] if data is None else [ACK] + data)
            elif cmd == 0x21:
                if self.address() is not None:
                    self.save_flash()
                    return
            elif cmd == 0x31:
                addr = self.address()
                if addr is None:
                    continue
                n = self.read(1, 1.0)
                data = self.read(n[0] + 1, 2.0) if n else None
                chk = self.read(1, 1.0) if data else None
                off = addr - FLASH_BASE
                if chk is None or xor(data, n[0]) != chk[0] or off < 0 or off + len(data) > len(self.flash):
                    self.write([NACK])
                    continue
                for i, b in enumerate(data):
                    self.flash[off + i] &= b       # flash bits only go from 1 to 0
                self.flash_top = max(self.flash_top, off + len(data))
                self.write([ACK])
            elif cmd == 0x43:
                n = self.read(1, 1.0)
                rest = self.read(1 if n and n[0] == 0xFF else (n[0] + 2 if n else 0), 1.0)
                self.erase(n is not None and rest is not None)
            elif cmd == 0x44:
                n = self.read(2, 1.0)
                count = (n[0] << 8 | n[1]) if n else 0
                rest = self.read(1 if count >= 0xFFF0 else 2 * (count + 1) + 1, 1.0) if n else None
                self.erase(rest is not None and xor(n + rest) == 0)

    def address(self):
        a = self.read(5, 1.0)
        if a is None or xor(a[:4]) != a[4]:
            self.write([NACK])
            return None
        self.write([ACK])
        return int.from_bytes(a[:4], 'big')

    def memory(self, addr, n):
        off = addr - FLASH_BASE
        if 0 <= off and off + n <= len(self.flash):
            return list(self.flash[off:off + n])
        if addr == FLASH_SIZE_REG and n <= 2:
            return list((len(self.flash) // 1024).to_bytes(2, 'little'))[:n]
        return None

    def erase(self, ok):
        if ok:
            self.flash[:] = b'\xff' * len(self.flash)
            self.flash_top = 0
        self.write([ACK if ok else NACK])

    def save_flash(self):
        self.log('bootloader go, %d bytes written' % self.flash_top)
        if self.a.isp_out:
            with open(self.a.isp_out, 'wb') as f:
                f.write(self.flash[:self.flash_top])


def main():
    ap = argparse.ArgumentParser(description='Stand-in radio on a pseudo-terminal.')
    ap.add_argument('--port', required=True, help='the pty end this radio listens on')
    ap.add_argument('--hold', help="the program's pty end, kept open")
    ap.add_argument('--state', help='JSON file the radio memory is loaded from and saved to')
    ap.add_argument('--model', default='THREE_MODE', help='model text of the version reply')
    ap.add_argument('--version', default='1.0', help='MAJOR.MINOR of the version reply')
    ap.add_argument('--band', type=int, default=7, help='band byte of the version reply')
    ap.add_argument('--password', help='write password (8 characters, shorter ones padded with 0)')
    ap.add_argument('--isp-out', help='file a received firmware image is written to')
    ap.add_argument('--flash-kb', type=int, default=256, help='flash size of the bootloader path')
    ap.add_argument('--verbose', action='store_true')
    radio = Radio(ap.parse_args())

    def stop(*_):
        radio.save()
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    radio.run()


if __name__ == '__main__':
    main()
