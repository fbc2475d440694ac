#!/usr/bin/env python3
# receiver.py - a stand-in for the GPS receiver, which can't be had here.
#
# It plays the receiver that the program configures and monitors, as far as the program's own code
# (src/CommonCode: ProcessSerialData, GPSSocket, GPSSerialPort, SerialConfigurator*, GPSDatabase*; the
# presenters in src/PM3) and shared/receiver-protocol.md describe it. It keeps a receiver state,
# answers the program's queries from that state, changes the state on setting commands, and streams
# the messages turned on for its port from a simulated position and sky. Python 3 standard library
# only. It prints every line it receives ("<<") and every setting change ("  *") on stdout.
#
# Socket (the program's "Socket" connection, address 127.0.0.1, port 5017):
#   python3 stubs/receiver/receiver.py --port 5017 [--kind plain] [--diff sbas]
#
# Serial, three ways (the program opens the path given last on each line as its serial port):
#   a) its own pty, no socat; it keeps the slave open, so the program may close and reopen it:
#        python3 stubs/receiver/receiver.py --pty-link /tmp/ttyGPS [--check-baud]      -> /tmp/ttyGPS
#      --check-baud answers only while the program's port runs at the receiver's baud rate (--baud),
#      so Auto-Baud has something to find.
#   b) a socat pty pair, the stand-in on one end:
#        socat -d -d pty,raw,echo=0,link=/tmp/gpsA pty,raw,echo=0,link=/tmp/gpsB &
#        python3 stubs/receiver/receiver.py --pty /tmp/gpsB                            -> /tmp/gpsA
#   c) socat between a pty and the socket server:
#        python3 stubs/receiver/receiver.py --port 5017 &
#        socat pty,raw,echo=0,link=/tmp/ttyGPS tcp:127.0.0.1:5017                     -> /tmp/ttyGPS
#   All three stay up while the program closes and reopens its end (as each step of Auto-Baud does).
#   Mono's SerialPort cannot open a pty as it is: Open reads the modem lines (TIOCMGET), which a pty
#   lacks ("Inappropriate ioctl for device"); an LD_PRELOAD shim that lets TIOCMGET/TIOCMSET succeed
#   on a pty makes it work.
#   The serial side writes a CRLF before each command and may send $JOFF (Recovery) or try each baud
#   rate (Auto-Baud); all are answered. Raw bytes from the program (corrections) are counted, not parsed.
#   Mono's SerialPort can't open a pty by itself (it reads modem lines a pty lacks): start the program
#   with LD_PRELOAD of stubs/receiver/ptyshim.c built as its header says.
#
# Which tabs a connection gets (see --help): --kind picks the control version ($>JVERSION) and the
# engine ($>JT): plain has no control board (ports A, B, C), rv / vector give A, B, rv3 / vs3 add U,
# s320 gives A, B, BT1, BT2 and the S320 tabs, miniv / va320 are the CAN receivers; vector engines
# (vector, vs3) give the heading tabs. --diff picks the differential source: sbas -> SBAS tab,
# beacon -> beacon tabs, lband -> L-band tabs, rtk / porta.. -> RTK tab, auto -> e-Dif tab. --app
# picks the applications ($>JAPP); a base application (RTKBASE, ...) with an RTK bit in --mask
# gives the Base tab.
import argparse, copy, math, os, random, select, signal, socket, struct, sys, time

# ---------------------------------------------------------------- tables
KINDS = {  # kind: (control version answered to $JRELAY,PORTC,$JVERSION or None, engine for $JT, ports)
    'plain': (None, 'DF3', ['PORTA', 'PORTB', 'PORTC']),
    'rv': ('R1.0.0', 'DF3', ['PORTA', 'PORTB']),
    'rv3': ('R3 1.0.0', 'DF3', ['PORTA', 'PORTB', 'PORTU']),
    'vector': ('V1.0.0', 'DF3A', ['PORTA', 'PORTB']),
    'vs3': ('VS3 1.0.0', 'DF3A', ['PORTA', 'PORTB', 'PORTU']),
    's320': ('S320 1.0.0', 'DF3', ['PORTA', 'PORTB', 'BT1', 'BT2', 'PORTM']),
    'miniv': ('MINI_VECTOR 1.0.0', 'DF3A', ['PORTA']),
    'va320': ('VA320 1.0.0', 'DF3', ['PORTA']),
}
DIFF_ALIASES = {'SBAS': 'WAAS', 'WAAS': 'WAAS', 'BEACON': 'BEACON', 'LBAND': 'LBAND', 'OMNI': 'LBAND',
                'RTK': 'RTK', 'AUTO': 'AUTO', 'EDIF': 'AUTO', 'NONE': 'NONE',
                'PORTA': 'PORTA', 'PORTB': 'PORTB', 'PORTC': 'PORTC'}
DIFF_TYPE = {'WAAS': 'SBAS', 'BEACON': 'BEACON', 'LBAND': 'OMNIHP', 'RTK': 'RTCM3', 'AUTO': 'AUTO',
             'NONE': 'NONE', 'PORTA': 'RTCM3', 'PORTB': 'RTCM3', 'PORTC': 'RTCM3'}
APP_FOR_DIFF = {'WAAS': 'WAAS', 'BEACON': 'BEACON', 'LBAND': 'OMNI', 'RTK': 'RTK', 'AUTO': 'EDIF'}
DIFFX_NAMES = ['CMR', 'DFX', 'EDIF', 'OMNIHP', 'OMNIVBS', 'ROX', 'RTCM2', 'RTCM3', 'SBAS']
RTCM3_NAMES = ['1004', '1005', '1006', '1007', '1008', '1012', '1033']
MODE_NAMES = ['FOREST', 'NULLNMEA', 'TUNNEL', 'MIXED', 'SBASR', 'TIMEKEEP', 'BASE', 'GPSONLY', 'GLOFIX',
              'FIXLOC', 'L1ONLY', 'SBASNORTK', 'SURETRACK']
SBAS_SATS = {120: -15.5, 123: 31.5, 124: 21.5, 126: 25.0, 127: 55.0, 128: 83.0, 129: 140.0, 131: -117.0,
             133: -129.0, 135: -133.0, 136: 5.0, 137: 145.0, 138: -107.3}
LBAND_BEAMS = {1557.8450: -101.0, 1557.8350: -101.0, 1557.8550: -101.0, 1539.9325: -98.0,
               1539.9225: 143.5, 1537.4400: 25.0, 1535.1850: 156.0}   # frequencies the L-band tab knows
GLO_CHANNEL = [1, -4, 5, 6, 1, -4, 5, 6, -2, -7, 0, -1, -2, -7, 0, -1, 4, -3, 3, 2, 4, -3, 3, 2]
BAUDS = [1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200]
ASC_PORT_NAMES = ['PORTA', 'PORTB', 'PORTC', 'PORTU', 'BT1', 'BT2', 'PORTM', 'PORTT']
MU, OMEGA_E, C_LIGHT = 3.986004418e14, 7.2921151467e-5, 299792458.0
A_WGS, E2_WGS = 6378137.0, 6.69437999014e-3
GPS_EPOCH, LEAP = 315964800, 18

# ---------------------------------------------------------------- helpers


def nmea(body):
    """'GPGGA,...' -> '$GPGGA,...*hh\\r\\n' as bytes."""
    cs = 0
    for ch in body.encode('ascii'):
        cs ^= ch
    return ('$%s*%02X\r\n' % (body, cs)).encode('ascii')


def reply(text):
    """A '$>' reply line; no checksum (several handlers keep the rest of the line)."""
    return ('$>' + text + '\r\n').encode('ascii')


def crc24q(data):
    crc = 0
    for b in data:
        crc ^= b << 16
        for _ in range(8):
            crc <<= 1
            if crc & 0x1000000:
                crc ^= 0x1864CFB
    return crc & 0xFFFFFF


class Bits:
    """MSB-first bit packer for RTCM3 and CMR bodies; negative values go in as two's complement."""
    def __init__(self):
        self.v, self.n = 0, 0

    def put(self, val, nbits):
        self.v = (self.v << nbits) | (int(val) & ((1 << nbits) - 1))
        self.n += nbits
        return self

    def text(self, s, count_bits=8):
        self.put(len(s), count_bits)
        for ch in s.encode('ascii'):
            self.put(ch, 8)
        return self

    def bytes(self):
        pad = (-self.n) % 8
        return (self.v << pad).to_bytes((self.n + pad) // 8, 'big')


def rtcm3_frame(body):
    head = bytes([0xD3, (len(body) >> 8) & 0x03, len(body) & 0xFF]) + body
    return head + crc24q(head).to_bytes(3, 'big')


def cmr_frame(msg_type, data):
    body = bytes([0x00, msg_type, len(data)]) + data      # status, type, length (byte 3)
    return b'\x02' + body + bytes([sum(body) & 0xFF, 0x03])


def seven_bit(data):
    """Proprietary correction bodies ($JROX/$JDFX) are cut at the first CRLF by the parser:
    spread each byte over two bytes with the top bit set, so neither CR nor LF can occur."""
    return bytes(b for x in data for b in (0x80 | (x >> 4), 0x80 | (x & 0x0F)))


def bin_frame(msg_id, size, fields):
    """$BIN frame with payload length `size`; fields are (struct format, frame offset, value)."""
    buf = bytearray(size + 12)
    buf[0:4] = b'$BIN'
    struct.pack_into('<HH', buf, 4, msg_id, size)
    for fmt, off, val in fields:
        struct.pack_into('<' + fmt, buf, off, val)
    struct.pack_into('<H', buf, 8 + size, sum(buf[8:8 + size]) & 0xFFFF)
    buf[-2:] = b'\r\n'
    return bytes(buf)


def geo2ecef(lat, lon, h):
    la, lo = math.radians(lat), math.radians(lon)
    n = A_WGS / math.sqrt(1 - E2_WGS * math.sin(la) ** 2)
    return ((n + h) * math.cos(la) * math.cos(lo), (n + h) * math.cos(la) * math.sin(lo),
            (n * (1 - E2_WGS) + h) * math.sin(la))


def az_el(rx, sat, lat, lon):
    """(azimuth deg, elevation deg, range m) of sat seen from rx (ECEF)."""
    dx, dy, dz = sat[0] - rx[0], sat[1] - rx[1], sat[2] - rx[2]
    la, lo = math.radians(lat), math.radians(lon)
    e = -math.sin(lo) * dx + math.cos(lo) * dy
    n = -math.sin(la) * math.cos(lo) * dx - math.sin(la) * math.sin(lo) * dy + math.cos(la) * dz
    u = math.cos(la) * math.cos(lo) * dx + math.cos(la) * math.sin(lo) * dy + math.sin(la) * dz
    return math.degrees(math.atan2(e, n)) % 360.0, math.degrees(math.atan2(u, math.hypot(e, n))), \
        math.sqrt(dx * dx + dy * dy + dz * dz)


def orbit(t, a, incl, raan0, m0):
    """ECEF of a satellite on a circular orbit at unix time t."""
    u = m0 + math.sqrt(MU / a ** 3) * t
    om = raan0 - OMEGA_E * t
    ci, si = math.cos(incl), math.sin(incl)
    return (a * (math.cos(u) * math.cos(om) - math.sin(u) * ci * math.sin(om)),
            a * (math.cos(u) * math.sin(om) + math.sin(u) * ci * math.cos(om)),
            a * math.sin(u) * si)


def invert4(m):
    """Gauss-Jordan inverse of a 4x4 matrix, None if singular."""
    a = [row[:] + [1.0 if i == j else 0.0 for j in range(4)] for i, row in enumerate(m)]
    for c in range(4):
        p = max(range(c, 4), key=lambda r: abs(a[r][c]))
        if abs(a[p][c]) < 1e-12:
            return None
        a[c], a[p] = a[p], a[c]
        f = a[c][c]
        a[c] = [x / f for x in a[c]]
        for r in range(4):
            if r != c:
                g = a[r][c]
                a[r] = [x - g * y for x, y in zip(a[r], a[c])]
    return [row[4:] for row in a]


def fmt_rate(r):
    return '%.1f' % r if r == int(r) else '%g' % r


def nmea_ll(v, width, pos, neg, dec):
    a = abs(v)
    d = int(a)
    m = round((a - d) * 60.0, dec)
    if m >= 60.0:
        d, m = d + 1, m - 60.0
    return '%0*d%0*.*f,%s' % (width, d, 3 + dec, dec, m, pos if v >= 0 else neg)


# ---------------------------------------------------------------- simulated sky


class Sky:
    """GPS (6 planes x 5), GLONASS (3 planes x 8) on circular orbits, SBAS and L-band geostationaries."""
    GPS = [(1 + p * 5 + k, math.radians(p * 60.0), math.radians(k * 72.0 + p * 13.0))
           for p in range(6) for k in range(5)]
    GLO = [(1 + p * 8 + k, math.radians(p * 120.0), math.radians(k * 45.0 + p * 15.0))
           for p in range(3) for k in range(8)]

    @staticmethod
    def snr_db(el, sv, t):
        """The parser's 'dB' (10*log10(4096*count/80000), at most about 35)."""
        if el <= 0:
            return 0.0
        return max(0.0, min(35.0, 11.0 + 23.0 * math.sin(math.radians(el)) ** 0.5 + 1.2 * math.sin(t / 37.0 + sv)))

    @staticmethod
    def snr_count(db):
        return 0 if db <= 0 else min(65535, int(80000.0 / 4096.0 * 10 ** (db / 10.0)))

    def view(self, t, lat, lon, h):
        rx = geo2ecef(lat, lon, h)
        gps, glo = [], []
        for prn, raan, m0 in self.GPS:
            s = orbit(t, 26559700.0, math.radians(55.0), raan, m0)
            az, el, rng = az_el(rx, s, lat, lon)
            if el > 0:
                gps.append({'sv': prn, 'az': az, 'el': el, 'rng': rng, 'db': self.snr_db(el, prn, t)})
        for slot, raan, m0 in self.GLO:
            s = orbit(t, 25508200.0, math.radians(64.8), raan, m0)
            az, el, rng = az_el(rx, s, lat, lon)
            if el > 0:
                glo.append({'sv': slot, 'az': az, 'el': el, 'rng': rng, 'db': self.snr_db(el, slot + 40, t),
                            'k': GLO_CHANNEL[slot - 1]})
        gps.sort(key=lambda s: -s['el'])
        glo.sort(key=lambda s: -s['el'])
        return rx, gps, glo

    @staticmethod
    def geo(lon_sat, lat, lon, h):
        ls = math.radians(lon_sat)
        return az_el(geo2ecef(lat, lon, h), (42164000.0 * math.cos(ls), 42164000.0 * math.sin(ls), 0.0), lat, lon)


# ---------------------------------------------------------------- the receiver


class Receiver:
    def __init__(self, o):
        self.o = o
        self.control, self.engine, self.ports = KINDS[o.kind]
        if o.control is not None:
            self.control = o.control or None
        self.engine = o.engine or self.engine
        self.thisport = o.thisport.upper()
        if self.thisport not in self.ports:
            self.ports = self.ports + [self.thisport]
        self.sub_mask = int(o.mask, 16)
        src = DIFF_ALIASES[o.diff.upper()]
        apps = (o.app or (APP_FOR_DIFF.get(src, 'WAAS') + ',RTKBASE')).split(',')
        self.apps = [apps[0], apps[1] if len(apps) > 1 else 'NONE']
        self.app_nums = [1, 2]
        self.serial = o.serial
        self.t0 = time.time()
        self.sky = Sky()
        self.err = [0.0, 0.0, 0.0]
        self.err_t = None
        self.due = {}
        self.epochs = {}
        ports = {p: {'baud': o.baud if p == self.thisport else 19200, 'msgs': {}} for p in self.ports}
        for item in filter(None, o.msgs.split(',')):
            name, _, rate = item.partition(':')
            ports[self.thisport]['msgs'][name.upper().replace('/', ',')] = float(rate or 1)
        if 'PORTB' in ports and self.thisport != 'PORTB':
            ports['PORTB']['msgs']['GPGGA'] = 1.0
        self.s = {  # everything $JSAVE keeps and $JRESET puts back
            'ports': ports, 'diff': src, 'dtype': (o.diff_type or DIFF_TYPE[src]).upper(), 'age': '2700',
            'mask': 5, 'smooth': 'SHORT300', 'alt': ['NEVER', ''], 'air': ['AUTO', 'NORMAL'], 'limit': '10.0',
            'pos': ['%.2f' % o.lat, '%.2f' % o.lon], 'freq': ['AUTO', '1200'], 'modes': set(), 'decimals': 5,
            'sbas_prns': [], 'sbas_auto': True, 'ggaall': 'YES', 'gnssout': ['GPS', 'GLONASS'],
            'include': set(DIFFX_NAMES), 'rtcm3': {'1004', '1005', '1008', '1012', '1033'}, 'pdop': '10.0',
            'att': {'GYROAID': 'YES', 'TILTAID': 'YES', 'NEGTILT': 'NO', 'FLIPBRD': 'NO', 'LEVEL': 'NO',
                    'HIGHMP': 'NO', 'MSEP': '0.500', 'CSEP': '0.499', 'ROLL': 'NO', 'EXACT': 'NO', 'NMEAHE': '0',
                    'HTAU': '0.10', 'HRTAU': '2.00', 'PTAU': '0.50', 'COGTAU': '0.00', 'SPDTAU': '0.00',
                    'HBIAS': '0.00', 'PBIAS': '0.00'},
            'raim': ['5', '0.001', '0.01'], 'antenna': 0,
            'rtk_ref': [o.lat, o.lon, o.height], 'edif_ref': None, 'edif_ok': False,
            'beacon': {'freq': 313.0, 'fmode': 'A', 'baud': 200, 'bmode': 'A'}, 'pcsi': 0.0,
            's320': {'JAUTH': 'BLUETOOTH,SD,UHFRADIO,GSM,BRIDGE,20301231', 'JBUZZER': 'ON',
                     'POWERSTATE': {'BLUETOOTH': 'ON', 'UHFRADIO': 'OFF', 'GSM': 'ON'}, 'JUTCOFFSET': '0',
                     'JTILT,CALIBRATE': '0.00,0.00', 'JTILT,CONFIG': '0.00,0.00',
                     'JBLUETOOTH,NAME': 'RX-' + str(o.serial), 'JBLUETOOTH,PIN': '1234',
                     'JBLUETOOTH,MAC': '00:11:22:33:44:55', 'JRADIO,VERSION': 'UHF 1.0',
                     'JRADIO,POWER': '1.0', 'JRADIO,FREQUENCY': '450.1250,12.5', 'JRADIO,MODES': 'TRIMTALK,TRANSEOT',
                     'JRADIO,MODE': 'TRIMTALK', 'JRADIO,CHANNELSPACING': '12.5', 'JRADIO,CHANNEL': '1',
                     'JRADIO,BASEOUTPUT': 'RTCM3', 'GSM,BASEOUTPUT': 'RTCM3', 'APNCFG': 'internet',
                     'GSMCFG': 'IDLE', 'JSMS,CONFIG': {'1': '+15550001,Office,ON', '2': ',,OFF', '3': ',,OFF'},
                     'GSM,STATUS': 'REGISTERED,SIGNAL=18'}}
        self.factory = copy.deepcopy(self.s)
        self.saved = copy.deepcopy(self.s)
        self.rtk_since = self.t0
        self.avg_until = 0.0

    # ------------------------------------------------ small state helpers
    def log(self, text):
        print(text, flush=True)

    def change(self, what, old, new):
        if old != new:
            self.log('  * %s: %s -> %s' % (what, old, new))

    def setv(self, key, val):
        self.change(key, self.s[key], val)
        self.s[key] = val

    @property
    def sbas_on(self):
        return self.s['diff'] == 'WAAS' or self.s['dtype'] in ('WAAS', 'SBAS')

    @property
    def lband_on(self):
        return self.s['diff'] == 'LBAND' or self.s['dtype'] == 'LBAND' or self.s['dtype'].startswith('OMNI')

    @property
    def rtk_on(self):
        return self.s['diff'] in ('RTK', 'PORTA', 'PORTB', 'PORTC') or \
            self.s['dtype'].startswith(('CMR', 'RTCM', 'ROX', 'DFX'))

    @property
    def eclipse(self):
        return self.engine.startswith(('DF2', 'MF3', 'DF3', 'DF4', 'DM3', 'DM4'))

    def port_name(self, p):
        p = p.upper()
        if p == 'OTHER':
            return 'PORTB' if self.thisport == 'PORTA' else 'PORTA'
        return self.thisport if p in ('', 'THIS', 'THISPORT') else p

    # ------------------------------------------------ simulated solution
    def position(self, now):
        """True position: the start point plus a slow 20 m circle (20 min a turn)."""
        o, w = self.o, 2 * math.pi / 1200.0
        a = w * (now - self.t0)
        dn, de, du = 20.0 * math.sin(a), 20.0 * (1 - math.cos(a)), 0.3 * math.sin(a / 3)
        lat = o.lat + dn / 111320.0
        lon = o.lon + de / (111320.0 * math.cos(math.radians(o.lat)))
        return lat, lon, o.height + du, 20.0 * w * math.cos(a), 20.0 * w * math.sin(a), 0.1 * w * math.cos(a / 3)

    def diff_mode(self, now):
        src = self.s['diff']
        if src == 'NONE':
            return 'AUT'
        if self.rtk_on:
            return 'FLT' if now - self.rtk_since < 20 else 'FIX'
        return 'DIF'

    def epoch(self, now):
        """Everything the messages of one output epoch are computed from."""
        lat, lon, h, vn, ve, vu = self.position(now)
        gps, glo = self.sky.view(now, lat, lon, h)[1:]
        glo_ok = (self.sub_mask & 0x40) and 'GPSONLY' not in self.s['modes']
        used_gps = [s for s in gps if s['el'] >= self.s['mask']][:12]
        used_glo = [s for s in glo if s['el'] >= self.s['mask']][:8] if glo_ok else []
        rows = []
        for s in used_gps + used_glo:
            ce, ae = math.cos(math.radians(s['el'])), math.radians(s['az'])
            rows.append([ce * math.sin(ae), ce * math.cos(ae), math.sin(math.radians(s['el'])), 1.0])
        q = invert4([[sum(r[i] * r[j] for r in rows) for j in range(4)] for i in range(4)]) if len(rows) >= 4 else None
        hdop, vdop = (math.sqrt(q[0][0] + q[1][1]), math.sqrt(q[2][2])) if q else (99.9, 99.9)
        pdop = math.hypot(hdop, vdop)
        mode = self.diff_mode(now) if q else 'NO'
        sigma = {'AUT': 1.2, 'DIF': 0.1 if self.lband_on else 0.4, 'FLT': 0.15, 'FIX': 0.01, 'NO': 0.0}[mode]
        dt = 0.0 if self.err_t is None else max(0.0, now - self.err_t)
        self.err_t = now
        k = math.exp(-dt / 30.0)
        self.err = [k * e + math.sqrt(1 - k * k) * sigma * hdop * random.gauss(0, 1) * f
                    for e, f in zip(self.err, (0.7, 0.7, 1.6))]
        if self.is_base:   # a base sits on its reference
            lat, lon, h = self.s['rtk_ref']
            vn = ve = vu = 0.0
        lat += self.err[0] / 111320.0
        lon += self.err[1] / (111320.0 * math.cos(math.radians(lat)))
        h += self.err[2]
        ts = now + LEAP - GPS_EPOCH
        sbas = self.sbas_channels(now, lat, lon, h)
        return {'now': now, 'lat': lat, 'lon': lon, 'h': h, 'vn': vn, 've': ve, 'vu': vu,
                'gps': gps, 'glo': glo if glo_ok else [], 'used': used_gps, 'used_glo': used_glo, 'sbas': sbas,
                'pdop': pdop, 'hdop': hdop, 'vdop': vdop, 'mode': mode, 'sigma': max(sigma, 0.005) * hdop,
                'week': int(ts // 604800), 'tow': ts % 604800, 'utc': time.gmtime(now),
                'age': 0 if mode in ('AUT', 'NO') else (1 if self.rtk_on else int(now) % 5 + 1)}

    @property
    def is_base(self):
        n = self.apps[0]
        return 'MFA' in n or n.startswith(('RTKBAS', 'WAASRTKB', 'SBASRTKB', 'RTKSBAS'))

    def sbas_channels(self, now, lat, lon, h):
        """The SBAS satellites in the SBAS channels: the $JWAASPRN list, or the best in view (AUTO)."""
        n = 3 if self.eclipse else 2
        if self.s['sbas_auto'] or not self.s['sbas_prns']:
            seen = sorted(((Sky.geo(l, lat, lon, h)[1], p) for p, l in SBAS_SATS.items()), reverse=True)
            prns = [p for el, p in seen if el > 5][:n]
        else:
            prns = [p for p in self.s['sbas_prns'] if p in SBAS_SATS][:n]
        out = []
        for p in prns:
            az, el, rng = Sky.geo(SBAS_SATS[p], lat, lon, h)
            out.append({'sv': p, 'az': az, 'el': max(el, 0.0), 'rng': rng, 'db': Sky.snr_db(el, p, now) * 0.9,
                        'lon': SBAS_SATS[p]})
        return out

    def lband_beam(self, lat, lon, h):
        f = self.s['freq'][0]
        if f != 'AUTO':
            try:
                f = float(f) / 1000.0
                return f, LBAND_BEAMS.get(round(f, 4), -101.0), int(self.s['freq'][1] or 1200)
            except ValueError:
                pass
        f = max(LBAND_BEAMS, key=lambda k: Sky.geo(LBAND_BEAMS[k], lat, lon, h)[1])
        return f, LBAND_BEAMS[f], 1200

    # ------------------------------------------------ commands
    def handle(self, line):
        """One command line from the program -> bytes to answer (b'' for none)."""
        u = line.strip()
        parts = u.split(',')
        head = parts[0].upper()
        args = parts[1:]
        U = [a.upper() for a in args]
        name = head[1:]
        if name in self.SIMPLE:
            return self.simple(self.SIMPLE[name], name, args) or b''
        if name in self.FIXED and not any(args):
            return reply(self.FIXED[name](self))
        fn = getattr(self, 'cmd_' + name.replace('$', ''), None) if head.startswith('$') else None
        if fn is None:
            return reply(' Unrecognized command: ' + u)
        return fn(args, U) or b''

    SIMPLE = {'JAGE': 'age', 'JMASK': 'mask', 'JSMOOTH': 'smooth', 'JLIMIT': 'limit', 'JNP': 'decimals'}
    FIXED = {'JI': lambda r: 'JI,%d,1,3,01022024,01/01/3000,01/01/3000,%s,1.0Ab' % (r.serial, r.o.fw),
             'JSYSVER': lambda r: 'JSYSVER,STANDIN ' + r.o.fw, 'JT': lambda r: 'JT,' + r.engine,
             'JOMS': lambda r: 'JOMS,%d,ACTIVE,HP,1,01/01/2024,12/31/2030,0,0,0,1.0.0' % r.serial}

    def simple(self, key, name, a):
        """Query ($JXXX) or set ($JXXX,v) of one plain value."""
        if not (a and a[0]):
            return reply('%s,%s' % (name, self.s[key]))
        try:
            v = a[0] if key in ('age', 'smooth', 'limit') else int(a[0])
        except ValueError:
            return reply(' Invalid ' + name)
        if key == 'mask':
            v = max(0, min(60, v))
        elif key == 'decimals' and not 1 <= v <= 8:
            return reply(' Invalid ' + name)
        self.setv(key, v)

    def cmd_JK(self, a, U):
        if a and a[0]:
            try:
                v = int(a[0], 16)
                if v <= 0xFFFF:
                    self.change('subscription', '%X' % self.sub_mask, '%X' % v)
                    self.sub_mask = v
            except ValueError:
                pass
            return reply(' Subscription Accepted')
        return reply('JK,12/31/2030,%X' % self.sub_mask)

    def cmd_JAPP(self, a, U):
        if U and U[0] in ('O', 'OTHER', '1', '2'):
            if U[0] in ('O', 'OTHER') or int(U[0]) != self.app_nums[0]:
                self.change('application', self.apps[0], self.apps[1])
                self.apps.reverse()
                self.app_nums.reverse()
            return reply(' Rebooting to ' + self.apps[0])
        return reply('JAPP,%s,%s,%d,%d' % (self.apps[0], self.apps[1], self.app_nums[0], self.app_nums[1]))

    def show_lines(self):
        s = self.s
        out = ['BAUD,%d' % s['ports'][self.thisport]['baud'], 'THISPORT,' + self.thisport]
        out += ['BAUD,%d,%s' % (s['ports'][p]['baud'], p) for p in self.ports if p != self.thisport]
        for p in [self.thisport] + [p for p in self.ports if p != self.thisport]:
            suffix = '' if p == self.thisport else ',' + p
            for name, rate in sorted(s['ports'][p]['msgs'].items()):
                kind = 'BIN' if name.isdigit() else 'ASC'
                out.append('%s,%s,%s%s' % (kind, name, fmt_rate(rate), suffix))
        out += ['DIFF,%s,%s' % (s['diff'], s['dtype']), 'AGE,' + s['age'], 'MASK,%d' % s['mask'],
                'SMOOTH,' + s['smooth'], 'ALT,' + ','.join(filter(None, s['alt'])), 'AIR,' + ','.join(s['air']),
                'LIMIT,' + s['limit'], 'POS,%s,%s' % tuple(s['pos']), 'FREQ,%s,%s' % tuple(s['freq']),
                'MODES' + ''.join(',' + m for m in MODE_NAMES if m in s['modes'])]
        return out

    def cmd_JSHOW(self, a, U):
        lines = self.show_lines()
        if U and U[0]:
            lines = [l for l in lines if l.startswith(U[0])]
            if not lines:
                return reply(' Invalid JSHOW option')
        return b''.join(reply('JSHOW,' + l) for l in lines)

    def cmd_JASC(self, a, U):
        """$JASC,<msg>,<rate>[,<port>] and $JBIN,<id>,<rate>[,<port>]; rate 0 turns the message off."""
        if U and U[0] == 'PSAT' and len(U) > 1:
            U = ['PSAT,' + U[1]] + U[2:]
        try:
            name, rate = U[0], float(U[1])
        except (IndexError, ValueError):
            return reply(' Invalid rate')
        port = self.port_name(U[2] if len(U) > 2 else '')
        if port not in self.s['ports']:
            return reply(' Invalid port ' + port)
        msgs = self.s['ports'][port]['msgs']
        self.change('%s %s' % (port, name), fmt_rate(msgs.get(name, 0.0)), fmt_rate(rate))
        if rate > 0:
            msgs[name] = rate
        else:
            msgs.pop(name, None)
        self.due.pop(name, None)

    cmd_JBIN = cmd_JASC

    def cmd_JOFF(self, a, U):
        ports = self.s['ports'] if U and U[0] == 'ALL' else [self.port_name(U[0] if U else '')]
        for p in ports:
            if p in self.s['ports']:
                self.change(p + ' messages', len(self.s['ports'][p]['msgs']), 'off')
                self.s['ports'][p]['msgs'].clear()
        if self.thisport in ports:
            self.s['pcsi'] = 0.0

    def cmd_JBAUD(self, a, U):
        if not U or not U[0]:
            return reply('JBAUD,%d,%s' % (self.s['ports'][self.thisport]['baud'], self.thisport))
        if not U[0].isdigit() or int(U[0]) not in BAUDS:
            return reply(' Invalid baud rate')
        rest = [x for x in U[1:] if x != 'SAVE']
        port = self.port_name(rest[0] if rest else '')
        if port in self.s['ports']:
            self.change(port + ' baud', self.s['ports'][port]['baud'], int(U[0]))
            self.s['ports'][port]['baud'] = int(U[0])

    def cmd_JDIFF(self, a, U):
        if not U or not U[0]:
            return reply('JDIFF,%s,%s' % (self.s['diff'], self.s['dtype']))
        if U[0] == 'TYPE':
            if len(U) > 1 and U[1]:
                self.setv('dtype', U[1])
                return b''
            return reply('JDIFF,%s,%s' % (self.s['diff'], self.s['dtype']))
        if U[0] not in DIFF_ALIASES:
            return reply(' Invalid diff source ' + U[0])
        src = DIFF_ALIASES[U[0]]
        if src != self.s['diff']:
            self.setv('diff', src)
            self.setv('dtype', DIFF_TYPE[src])
            self.rtk_since = time.time()

    def cmd_JDIFFX(self, a, U):
        s = self.s
        key = U[0] if U else ''
        if key in ('INCLUDE', 'EXCLUDE'):
            if len(U) > 1:
                names = set(U[1:]) & set(DIFFX_NAMES)
                new = s['include'] | names if key == 'INCLUDE' else s['include'] - names
                self.change('diffx include', ' '.join(sorted(s['include'])), ' '.join(sorted(new)))
                s['include'] = new
                return b''
            names = sorted(s['include']) if key == 'INCLUDE' else sorted(set(DIFFX_NAMES) - s['include'])
            return reply(','.join(['JDIFFX', key] + names))
        if key == 'GNSSOUT':
            if len(U) > 2:
                new = [g for g in ('GPS', 'GLONASS') if (g in s['gnssout'] and g != U[1]) or (g == U[1] and U[2] == 'YES')]
                self.setv('gnssout', new)
                return b''
            return reply(','.join(['JDIFFX', 'GNSSOUT'] + s['gnssout']))
        if key in ('TYPE', 'SOURCE'):
            if len(U) > 1:
                return self.cmd_JDIFF(a, ['TYPE', U[1]] if key == 'TYPE' else U[1:])
            return reply('JDIFFX,%s,%s' % (key, s['dtype'] if key == 'TYPE' else s['diff']))
        return reply(' Invalid JDIFFX option')

    def cmd_JRTCM3(self, a, U):
        key = U[0] if U else ''
        if key not in ('INCLUDE', 'EXCLUDE'):
            return reply(' Invalid JRTCM3 option')
        if len(U) > 1:
            names = set(U[1:]) & set(RTCM3_NAMES)
            new = self.s['rtcm3'] | names if key == 'INCLUDE' else self.s['rtcm3'] - names
            self.change('rtcm3 include', ' '.join(sorted(self.s['rtcm3'])), ' '.join(sorted(new)))
            self.s['rtcm3'] = new
            return b''
        names = sorted(self.s['rtcm3']) if key == 'INCLUDE' else sorted(set(RTCM3_NAMES) - self.s['rtcm3'])
        return reply(','.join(['JRTCM3', key] + names))

    def cmd_JNMEA(self, a, U):
        if U and U[0] == 'GGAALLGNSS':
            if len(U) > 1 and U[1] in ('YES', 'NO'):
                self.setv('ggaall', U[1])
                return b''
            return reply('JNMEA,GGAALLGNSS,' + self.s['ggaall'])
        return reply(' Invalid JNMEA option')

    def cmd_JLIM(self, a, U):
        if U and U[0] == 'PDOP':
            if len(U) > 1 and U[1]:
                self.setv('pdop', U[1])
                return b''
            return reply('JLIM,PDOP,' + self.s['pdop'])
        return reply(' Invalid RMS Limit,' + ','.join(U))

    def cmd_JALT(self, a, U):
        if U and U[0]:
            if U[0] not in ('NEVER', 'SOMETIMES', 'SATS', 'ALWAYS'):
                return reply(' Invalid altitude aiding mode')
            self.setv('alt', [U[0], a[1] if len(a) > 1 else ''])
            return b''
        return reply('JALT,' + ','.join(filter(None, self.s['alt'])))

    def cmd_JAIR(self, a, U):
        if len(U) > 1:
            self.setv('air', U[:2])
            return b''
        return reply('JAIR,' + ','.join(self.s['air']))

    def cmd_JPOS(self, a, U):
        if len(a) > 1:
            try:
                float(a[0]), float(a[1])
            except ValueError:
                return reply(' Invalid position')
            self.setv('pos', [a[0], a[1]])
            return b''
        return reply('JPOS,%s,%s' % tuple(self.s['pos']))

    def cmd_JFREQ(self, a, U):
        if U and U[0]:
            if U[0] != 'AUTO':
                try:
                    float(U[0])
                except ValueError:
                    return reply(' Invalid frequency')
            self.setv('freq', [U[0], U[1] if len(U) > 1 and U[1] else '1200'])
            return b''
        return reply('JFREQ,%s,%s' % tuple(self.s['freq']))

    def cmd_JMODE(self, a, U):
        if len(U) > 1 and U[0] in MODE_NAMES and U[1] in ('YES', 'NO'):
            new = self.s['modes'] | {U[0]} if U[1] == 'YES' else self.s['modes'] - {U[0]}
            self.setv('modes', new)
            return b''
        if U:
            return reply(' Invalid JMODE option')
        return reply('JMODES' + ''.join(',' + m for m in MODE_NAMES if m in self.s['modes']))

    def cmd_JWAASPRN(self, a, U):
        s = self.s
        if U and any(U):
            auto = 'AUTO' in U
            prns = [int(x) for x in U if x.isdigit() and 120 <= int(x) <= 158]
            self.change('sbas prns', ','.join(map(str, s['sbas_prns'])) + (',AUTO' if s['sbas_auto'] else ''),
                        ','.join(map(str, prns)) + (',AUTO' if auto else ''))
            s['sbas_prns'], s['sbas_auto'] = prns, auto
            return b''
        lat, lon, h = self.position(time.time())[:3]
        prns = [c['sv'] for c in self.sbas_channels(time.time(), lat, lon, h)] if s['sbas_auto'] else s['sbas_prns']
        return reply(','.join(['JWAASPRN'] + [str(p) for p in prns] + (['AUTO'] if s['sbas_auto'] else [])))

    def cmd_JGEO(self, a, U):
        now = time.time()
        lat, lon, h = self.position(now)[:3]
        if self.lband_on and not (U and U[0] == 'ALL' and self.sbas_on):
            f, lon_sat, baud = self.lband_beam(lat, lon, h)
            az, el, _ = Sky.geo(lon_sat, lat, lon, h)
            return reply('JGEO,Sent=%.4f,Used=%.4f,Baud=%d,Lon=%d,Elev=%.1f,Azimuth=%.1f' %
                         (f, f, baud, int(round(lon_sat)), el, az))
        sats = self.sbas_channels(now, lat, lon, h)
        if not (U and U[0] == 'ALL'):
            sats = sats[:1]
        return b''.join(reply('JGEO,Sent=1575.4200,Used=1575.4200,PRN=%d,Lon=%d,Elev=%.1f,Azimuth=%.1f' %
                              (c['sv'], int(round(c['lon'])), c['el'], c['az'])) for c in sats)

    def cmd_JLBEAM(self, a, U):
        lat, lon, h = self.position(time.time())[:3]
        f, lon_sat, baud = self.lband_beam(lat, lon, h)
        return reply('JLBEAM,%.4f,%d,BEAM,%d' % (f, int(round(lon_sat)), baud))

    def cmd_JBOOT(self, a, U):
        return reply(' Rebooting to ' + (U[0] if U else 'BOOT'))

    def cmd_JRTK(self, a, U):
        s, now = self.s, time.time()
        ref = s['rtk_ref']
        key = U[0] if U else ''
        if key == '1':
            if len(U) > 1 and U[1] in ('R', 'P'):
                self.avg_until = now + self.o.converge
                self.log('  * base reference: averaging for %d s' % self.o.converge)
                return b''
            if len(a) > 3:
                try:
                    new = [float(a[1]), float(a[2]), float(a[3])]
                except ValueError:
                    return reply('JRTK,1,FAILED,Invalid position')
                self.setv('rtk_ref', new)
                self.avg_until = now + self.o.converge
                return b''
            return reply('JRTK,1,%.8f,%.8f,%.3f%s' % (ref[0], ref[1], ref[2], ',OTHER' if 'OTHER' in U else ''))
        if key == '6':
            return reply('JRTK,6,%d' % max(0, int(math.ceil(self.avg_until - now))))
        if key == '17':
            if self.avg_until > now:
                return reply('JRTK,17,FAILED,Averaging')
            return reply('JRTK,17,%.8f,%.8f,%.3f' % tuple(ref))
        if key == '18':
            if not self.rtk_on:
                return reply('JRTK,18,FAILED')
            lat, lon, h = self.position(now)[:3]
            b = self.remote_base()
            return reply('JRTK,18,%.1f' % math.dist(geo2ecef(lat, lon, h), geo2ecef(*b)))
        if key == '30':
            if len(U) > 1 and U[1] == '0':
                return reply('JRTK,30,%.8f,%.8f,%.3f' % tuple(ref))
            return reply('JRTK,30,FAILED')
        return reply(' Invalid JRTK option')

    def remote_base(self):
        """Where the base a rover gets RTK corrections from stands: 1.5 km north, 0.8 km east."""
        o = self.o
        return (o.lat + 1500.0 / 111320.0, o.lon + 800.0 / (111320.0 * math.cos(math.radians(o.lat))), o.height - 12.0)

    def cmd_JRAD(self, a, U):
        s = self.s
        key = U[0] if U else ''
        if key == '1' and len(U) > 1:
            if U[1] == 'P':
                new = list(self.position(time.time())[:3])
            else:
                try:
                    new = [float(a[1]), float(a[2]), float(a[3])]
                except (IndexError, ValueError):
                    return reply(' Invalid JRAD position')
            self.setv('edif_ref', new)
            s['edif_ok'] = False
            return b''
        if key == '1':
            if s['edif_ok']:
                return reply('JRAD,1,OK')
            if not s['edif_ref']:
                return reply('JRAD,1,0.00000000,0.00000000,0.000')
            return reply('JRAD,1,%.8f,%.8f,%.3f' % tuple(s['edif_ref']))
        if key in ('2', '3'):
            if key == '3' and not s['edif_ref']:
                self.setv('edif_ref', list(self.position(time.time())[:3]))
            if not s['edif_ref']:
                return reply(' Invalid: no reference position')
            self.setv('edif_ok', True)
            return b''
        return reply(' Invalid JRAD option')

    def cmd_JATT(self, a, U):
        att = self.s['att']
        key = U[0] if U else ''
        if key == 'SUMMARY':
            return reply('JATT,SUMMARY,' + ','.join('%s=%s' % (k, att[k]) for k in
                         ('HTAU', 'HRTAU', 'PTAU', 'COGTAU', 'SPDTAU', 'HBIAS', 'PBIAS')))
        if key not in att:
            return reply(' Invalid JATT option')
        if len(U) > 1 and U[1]:
            self.change('att ' + key, att[key], U[1])
            att[key] = U[1]
            return reply('JATT,%s,OK' % key)
        return reply('JATT,%s,%s' % (key, att[key]))

    def cmd_JRAIM(self, a, U):
        if len(a) > 2:
            self.setv('raim', a[:3])
            return b''
        return reply('JRAIM,' + ','.join(self.s['raim']))

    def cmd_JWCONFIG(self, a, U):
        if U and U[0] == '12':
            if len(U) > 1 and U[1] in ('0', '1'):
                self.setv('antenna', int(U[1]))
                return b''
            return reply('JMSG99,' + ('SLAVE' if self.s['antenna'] else 'MASTER'))
        return reply(' Invalid JWCONFIG option')

    def cmd_GPMSK(self, a, U):
        """$GPMSK,<freq>,<A|M>,<bit rate>,<A|M>[,..]: beacon tuning; A (or D) is automatic."""
        U = U + [''] * 4
        try:
            freq = 313.0 if U[1] in ('A', 'D') or not U[0] else float(U[0])
            baud = 200 if U[3] in ('A', 'D') or not U[2] else int(U[2])
        except ValueError:
            return reply(' Invalid beacon setting')
        self.setv('beacon', {'freq': freq, 'fmode': 'A' if U[1] in ('A', 'D') else 'M', 'baud': baud,
                             'bmode': 'A' if U[3] in ('A', 'D') else 'M'})

    def cmd_PCSI(self, a, U):
        if len(U) > 1:
            try:
                self.setv('pcsi', float(U[1]))
            except ValueError:
                pass
            self.due.pop('PCSI', None)
            return b''
        return self.pcsi(time.time())

    def cmd_JSAVE(self, a, U):
        self.saved = copy.deepcopy(self.s)
        self.log('  * saved')
        return reply(' Save Complete')

    def cmd_JRESET(self, a, U):
        self.s = copy.deepcopy(self.factory if U and U[0] in ('ALL', 'BOOT') else self.saved)
        self.due.clear()
        self.log('  * reset to %s settings' % ('factory' if U and U[0] in ('ALL', 'BOOT') else 'saved'))
        return reply(' Resetting')

    def cmd_JRELAY(self, a, U):
        """$JRELAY,PORTC,<command>: goes to the control board, if the kind has one."""
        if not self.control or not U or U[0] != 'PORTC' or len(a) < 2:
            return b''
        inner = ','.join(a[1:]).strip()
        parts = [p.upper() for p in inner.split(',')]
        head = parts[0]
        if head == '$JVERSION':
            return reply('JVERSION,' + self.control)
        if head == '$MENUREPLY':
            return reply('MENUREPLY,' + (parts[1] if len(parts) > 1 else ''))
        if head == '$JQUERYMODE':
            return reply('JQUERYMODE,NMEA0183')
        if head == '$JN2KSETUP' and len(parts) > 1:
            return reply('JN2KSETUP,%s,%s' % (parts[1], {'MCODE': '1857', 'PCODE': '4001', 'MODEL': 'STANDIN',
                                                         'VERSION': '1.0'}.get(parts[1], '0')))
        if self.control.startswith('S320'):
            return self.s320(inner.split(','), parts)
        return b''

    def s320(self, raw, P):
        t = self.s['s320']
        head = P[0][1:]
        if head == 'POWERSTATE':
            if len(P) > 2:
                self.change('powerstate ' + P[1], t['POWERSTATE'].get(P[1]), P[2])
                t['POWERSTATE'][P[1]] = P[2]
                return b''
            return reply('POWERSTATE,' + ','.join('%s=%s' % kv for kv in t['POWERSTATE'].items()))
        if head == 'JSMS' and len(P) > 1 and P[1] == 'CONFIG':
            if len(raw) > 2:
                self.change('sms slot ' + raw[2], t['JSMS,CONFIG'].get(raw[2]), ','.join(raw[3:6]))
                t['JSMS,CONFIG'][raw[2]] = ','.join(raw[3:6])
                return b''
            return b''.join(reply('JSMS,CONFIG,OK,%s,%s' % kv) for kv in sorted(t['JSMS,CONFIG'].items()))
        if head == 'JSMS':
            return reply('JSMS,SEND,OK')
        key = head if head in t else head + ',' + (P[1] if len(P) > 1 else '')
        if key not in t:
            return reply(' Unrecognized command: ' + ','.join(raw))
        nargs = 1 if key in t and key == head else 2
        if len(raw) > nargs and any(raw[nargs:]) and key not in ('GSM,STATUS', 'JRADIO,VERSION', 'JRADIO,MODES'):
            val = ','.join(raw[nargs:])
            if key == 'JRADIO,FREQUENCY':
                val += ',' + t[key].split(',')[1]
            self.change(key, t[key], val)
            t[key] = val
            return b''
        return reply('%s,%s' % (key, t[key]))

    # ------------------------------------------------ streams
    def stream(self, now):
        """Bytes of every message due on this port at `now`."""
        msgs = {n: r for n, r in self.s['ports'][self.thisport]['msgs'].items() if n in self.GEN}
        if self.s['pcsi'] > 0:
            msgs['PCSI'] = self.s['pcsi']
        due = []
        for name, rate in msgs.items():
            period, nxt = 1.0 / rate, self.due.get(name)
            if nxt is not None and now >= nxt:
                due.append(name)
            if nxt is None or now >= nxt or nxt - now > period:
                nxt = (math.floor(now / period) + 1) * period      # the next whole multiple of the period
            self.due[name] = nxt
        self.due = {n: t for n, t in self.due.items() if n in msgs}
        if not due:
            return b''
        e = self.epoch(now)
        out = [self.GEN[n](self, e) for n in sorted(due, key=lambda n: (n.isdigit(), n))]
        return b''.join(out)

    def next_due(self):
        return min(self.due.values()) if self.due else None

    # -- NMEA / text messages
    def hms(self, e):
        t = e['utc']
        return '%02d%02d%05.2f' % (t.tm_hour, t.tm_min, t.tm_sec + (e['now'] % 1.0))

    def lat_lon(self, e):
        d = self.s['decimals']
        return nmea_ll(e['lat'], 2, 'N', 'S', d) + ',' + nmea_ll(e['lon'], 3, 'E', 'W', d)

    def quality(self, e):
        return {'NO': 0, 'AUT': 1, 'DIF': 2, 'FLT': 5, 'FIX': 4}[e['mode']]

    def ref_id(self):
        src = self.s['diff']
        return {'WAAS': '0135', 'BEACON': '0340', 'LBAND': '0100', 'NONE': ''}.get(src, '0001')

    def gga(self, e):
        n = len(e['used']) + (len(e['used_glo']) if self.s['ggaall'] == 'YES' else 0)
        age = '%.1f' % e['age'] if e['age'] else ''
        return nmea('GPGGA,%s,%s,%d,%02d,%.1f,%.3f,M,%.3f,M,%s,%s' % (
            self.hms(e), self.lat_lon(e), self.quality(e), n, e['hdop'], e['h'] + 17.0, -17.0, age,
            self.ref_id() if age else ''))

    def gll(self, e):
        return nmea('GPGLL,%s,%s,A,%s' % (self.lat_lon(e), self.hms(e), 'D' if e['age'] else 'A'))

    def gns(self, e, talker='GP'):
        m = {'NO': 'N', 'AUT': 'A', 'DIF': 'D', 'FLT': 'F', 'FIX': 'R'}[e['mode']]
        n = len(e['used']) + len(e['used_glo'])
        age = '%.1f' % e['age'] if e['age'] else ''
        return nmea('%sGNS,%s,%s,%s,%02d,%.1f,%.3f,%.3f,%s,%s' % (
            talker, self.hms(e), self.lat_lon(e), m + (m if e['used_glo'] else 'N'), n, e['hdop'], e['h'] + 17.0,
            -17.0, age, self.ref_id() if age else ''))

    def gsa(self, e, talker='GP'):
        out = b''
        for sats, add in ((e['used'], 0), (e['used_glo'], 64)):
            if talker == 'GP' and add:
                break
            ids = ['%02d' % (s['sv'] + add) for s in sats[:12]] + [''] * (12 - min(12, len(sats)))
            out += nmea('%sGSA,A,%d,%s,%.1f,%.1f,%.1f' % (talker, 3 if e['mode'] != 'NO' else 1, ','.join(ids),
                                                          e['pdop'], e['hdop'], e['vdop']))
        return out

    def gst(self, e):
        sg = e['sigma']
        return nmea('GPGST,%s,%.3f,%.3f,%.3f,%.1f,%.3f,%.3f,%.3f' % (
            self.hms(e), sg * 1.3, sg * 1.1, sg * 0.8, (e['now'] / 10.0) % 180.0, sg * 0.9, sg * 0.95, sg * 1.9))

    def gsv(self, e, talker='GP'):
        sats = (e['gps'] + e['sbas']) if talker == 'GP' else [dict(s, sv=s['sv'] + 64) for s in e['glo']]
        total = max(1, (len(sats) + 3) // 4)
        out = b''
        for i in range(total):
            part = sats[i * 4:i * 4 + 4]
            f = ''.join(',%02d,%02d,%03d,%s' % (s['sv'] if s['sv'] < 100 else s['sv'] - 87, s['el'], s['az'],
                                                 '%02d' % (s['db'] + 15) if s['db'] > 0 else '') for s in part)
            out += nmea('%sGSV,%d,%d,%02d%s' % (talker, total, i + 1, len(sats), f))
        return out

    def grs(self, e):
        res = ['%.1f' % (random.gauss(0, e['sigma'])) for _ in e['used'][:12]] + [''] * (12 - len(e['used'][:12]))
        return nmea('GPGRS,%s,1,%s' % (self.hms(e), ','.join(res)))

    def rmc(self, e):
        t = e['utc']
        sog = math.hypot(e['vn'], e['ve'])
        return nmea('GPRMC,%s,A,%s,%.2f,%.1f,%02d%02d%02d,,,%s' % (
            self.hms(e), self.lat_lon(e), sog * 1.943844, math.degrees(math.atan2(e['ve'], e['vn'])) % 360,
            t.tm_mday, t.tm_mon, t.tm_year % 100, 'D' if e['age'] else 'A'))

    def rre(self, e):
        res = ''.join(',%02d,%.1f' % (s['sv'], random.gauss(0, e['sigma'])) for s in e['used'])
        return nmea('GPRRE,%02d%s,%.1f,%.1f' % (len(e['used']), res, e['sigma'] * 0.7, e['sigma'] * 1.6))

    def vtg(self, e):
        sog = math.hypot(e['vn'], e['ve'])
        cog = math.degrees(math.atan2(e['ve'], e['vn'])) % 360
        return nmea('GPVTG,%.1f,T,%.1f,M,%.2f,N,%.2f,K,%s' % (cog, cog, sog * 1.943844, sog * 3.6,
                                                           'D' if e['age'] else 'A'))

    def zda(self, e):
        t = e['utc']
        return nmea('GPZDA,%s,%02d,%02d,%04d,00,00' % (self.hms(e), t.tm_mday, t.tm_mon, t.tm_year))

    def dtm(self, e):
        return nmea('GPDTM,W84,,0.0000,N,0.0000,E,0.000,W84')

    def attitude(self, now):
        """Heading, pitch, roll, heave and rate of turn (deg/min) of the simulated vessel."""
        t = now - self.t0
        s = self.s['att']
        hdg = (90.0 + 20.0 * math.sin(t / 120.0) + float(s['HBIAS'] or 0)) % 360.0
        sign = -1.0 if s['FLIPBRD'] == 'YES' else 1.0
        return (hdg, 2.0 * math.sin(t / 17.0) + float(s['PBIAS'] or 0), sign * 3.0 * math.sin(t / 11.0),
                0.3 * math.sin(t / 7.0), 10.0 * math.cos(t / 120.0))

    def heading(self, e, name):
        """The vector messages; $JASC,GPHPR gives $PSAT,HPR, the form the parser reads."""
        hdg, pitch, roll, heave, rot = self.attitude(e['now'])
        if name in ('GPHPR', 'PSAT,HPR', 'PHPR'):
            return nmea('PSAT,HPR,%s,%.2f,%.2f,%.2f,N' % (self.hms(e), hdg, pitch, roll))
        return nmea(name + ',' + {'HDT': '%.1f,T' % hdg, 'HDM': '%.1f,M' % hdg, 'HDG': '%.1f,0.0,E,0.0,E' % hdg,
                                  'ROT': '%.1f,A' % rot, 'HEV': '%.3f,A' % heave}[name[2:]])

    def pashr(self, e):
        hdg, pitch, roll, heave, _ = self.attitude(e['now'])
        return nmea('PASHR,%s,%.2f,T,%.2f,%.2f,%.2f,0.05,0.05,0.10,%d,1' % (
            self.hms(e), hdg, roll, pitch, heave, min(2, self.quality(e))))

    def ptss1(self, e):
        _, pitch, roll, heave, _ = self.attitude(e['now'])
        return (':000000 %+05d%s%+05d %+05d\r\n' % (int(heave * 100), 'F' if e['age'] else 'U',
                                                    int(roll * 100), int(pitch * 100))).encode('ascii')

    def rtkstat(self, e):
        g = (len(e['used']), len([s for s in e['used'] if s['db'] > 20]) if self.sub_mask & 0x20 else 0,
             len(e['used_glo']), len([s for s in e['used_glo'] if s['db'] > 20]) if self.sub_mask & 0x20 else 0)
        dist = math.dist(geo2ecef(e['lat'], e['lon'], e['h']), geo2ecef(*self.remote_base())) if self.rtk_on else 0.0
        return nmea('PSAT,RTKSTAT,%s,%s,(L1,L2,G1,G2),(%d,%d,%d,%d),%.1f,%.1f' % (
            e['mode'], self.s['dtype'], g[0], g[1], g[2], g[3], e['age'], dist / 1000.0))

    def rd1(self, e):
        arm = (1 if e['mode'] != 'NO' else 0)
        if self.s['diff'] != 'NONE':
            arm |= 0x2 | 0x8
        if e['mode'] in ('DIF', 'FLT', 'FIX'):
            arm |= 0x10
        if self.sbas_on:
            ber = '-'.join(str(0 if c['db'] > 15 else 500) for c in e['sbas'][:2]) or '500'
        elif self.lband_on:
            ber = str(int(abs(random.gauss(0, 3))))
        else:
            ber = '0'
        freq = self.lband_beam(e['lat'], e['lon'], e['h'])[0] if self.lband_on else 1575.42
        tracked = len(e['gps']) + len(e['glo'])
        above = len(e['used']) + len(e['used_glo'])
        corr = above if e['age'] else 0
        nav = '%X%X%X%X%X%X' % (min(15, corr), min(15, above), min(15, above), min(15, tracked),
                                min(15, tracked), min(15, tracked))
        return nmea('RD1,%d,%d,%.4f,1,%s,%d,0,%d,%X,%X,%X,%s' % (
            int(e['tow']), e['week'], freq, ber, 120 + int(e['now']) % 7, int(e['now'] * 7) % 4000 - 2000,
            0x1F, arm, 0, nav))

    def pcsi(self, now):
        b = self.s['beacon']
        ss = 30 + int(4 * math.sin(now / 50.0))
        return nmea('PCSI,CS0,SIM1.0,%d,%.1f,%s,%d,%s,%d,%d,%d,%d,%d,%d,0,%d' % (
            self.serial, b['freq'], b['fmode'], b['baud'], b['bmode'], ss, ss - 12, 100, 0, 340, 0, 32))

    # -- binary messages (offsets are those the program's GPSDatabase.ParseBinary* read)
    def bin1(self, e):
        nav = {'NO': 0, 'AUT': 2, 'DIF': 3, 'FLT': 4, 'FIX': 5}[e['mode']]
        return bin_frame(1, 52, [('B', 8, min(255, e['age'])), ('B', 9, len(e['used']) + len(e['used_glo'])),
                                 ('H', 10, e['week']), ('d', 12, e['tow']), ('d', 20, e['lat']), ('d', 28, e['lon']),
                                 ('f', 36, e['h']), ('f', 40, e['vn']), ('f', 44, e['ve']), ('f', 48, e['vu']),
                                 ('f', 52, e['sigma']), ('H', 56, nav), ('H', 58, e['age'])])

    def gps_channels(self, e):
        n = 12 if self.eclipse else 10
        ch = e['gps'][:n]
        if not self.eclipse:
            ch = ch + [None] * (10 - len(ch)) + e['sbas'][:2]
        return ch

    def channel_fields(self, ch, base, e):
        f = []
        drop = 1.5 if self.s['antenna'] else 0.0
        used = {s['sv'] for s in e['used']}
        for i, s in enumerate(ch):
            if not s:
                continue
            o = base + 24 * i
            f += [('B', o, i), ('B', o + 1, s['sv']), ('B', o + 2, 0x3F if s['sv'] in used or s['sv'] >= 120 else 0x07),
                  ('B', o + 8, int(round(s['el']))), ('B', o + 9, int(s['az'] / 2) & 0xFF),
                  ('H', o + 12, Sky.snr_count(s['db'] - drop))]
        return f

    def bin99(self, e):
        return bin_frame(99, 300, [('B', 8, 3), ('B', 9, LEAP), ('H', 10, e['week']), ('d', 12, e['tow'])] +
                         self.channel_fields(self.gps_channels(e), 20, e))

    def bin89(self, e):
        ch = e['sbas'][:3] if self.eclipse else []
        return bin_frame(89, 80, [('H', 10, e['week']), ('I', 12, int(e['tow']))] + self.channel_fields(ch, 16, e))

    def bin69(self, e):
        f = [('H', 10, e['week']), ('I', 12, int(e['tow']))]
        for i, s in enumerate(e['glo'][:12]):
            o = 16 + 24 * i
            f += [('H', o, s['sv'] & 0x3F), ('b', o + 2, s['k']), ('B', o + 4, int(round(s['el']))),
                  ('B', o + 5, int(s['az'] / 2) & 0xFF), ('H', o + 8, Sky.snr_count(s['db'])),
                  ('H', o + 10, Sky.snr_count(s['db'] - 3) if self.sub_mask & 0x20 else 0)]
        return bin_frame(69, 296, f)

    def bin100(self, e):
        f = [('H', 10, e['week']), ('d', 12, e['tow'])]
        for i, s in enumerate(self.gps_channels(e)):
            if s and s['sv'] < 120 and self.sub_mask & 0x20:
                f += [('B', 28 + 20 * i, s['sv']), ('H', 28 + 20 * i + 4, Sky.snr_count(s['db'] - 3))]
        return bin_frame(100, 260, f)

    # -- corrections (base output): computed from the base position and the simulated sky
    def base_obs(self, e):
        ref = self.s['rtk_ref']
        lat, lon, h = ref
        rx, gps, glo = self.sky.view(e['now'], lat, lon, h)
        return geo2ecef(lat, lon, h), [s for s in gps if s['el'] > 5][:12], \
            ([s for s in glo if s['el'] > 5][:10] if self.sub_mask & 0x40 else [])

    def tick(self, name):
        self.epochs[name] = self.epochs.get(name, 0) + 1
        return self.epochs[name] % 10 == 1     # station and descriptor messages every 10th epoch

    def rtcm3(self, e):
        every10 = self.tick('RTCM3')
        xyz, gps, glo = self.base_obs(e)
        st, inc, out = 1, self.s['rtcm3'], []
        if '1004' in inc:
            b = Bits().put(1004, 12).put(st, 12).put(int(e['tow'] * 1000) % 604800000, 30).put(1 if '1012' in inc else 0, 1)
            b.put(len(gps), 5).put(0, 1).put(0, 3)
            for s in gps:
                pr = s['rng']
                iono = 2.0 + 3.0 / max(0.2, math.sin(math.radians(s['el'])))
                b.put(s['sv'], 6).put(0, 1).put(round((pr % 299792.458) / 0.02), 24).put(round(0.05 * math.sin(s['sv']) / 0.0005), 20)
                b.put(127, 7).put(int(pr // 299792.458), 8).put(round((s['db'] + 15) * 4), 8)
                b.put(0, 2).put(round(iono * 0.65 / 0.02), 14).put(round(iono * 0.6 / 0.0005), 20).put(127, 7).put(round((s['db'] + 12) * 4), 8)
            out.append(rtcm3_frame(b.bytes()))
        if '1012' in inc:
            ut = e['utc']
            ms = ((ut.tm_hour * 3600 + ut.tm_min * 60 + ut.tm_sec + 10800) % 86400) * 1000 + int((e['now'] % 1) * 1000)
            b = Bits().put(1012, 12).put(st, 12).put(ms, 27).put(0, 1).put(len(glo), 5).put(0, 1).put(0, 3)
            for s in glo:
                pr = s['rng']
                b.put(s['sv'], 6).put(0, 1).put(s['k'] + 7, 5).put(round((pr % 599584.916) / 0.02), 25)
                b.put(round(0.04 * math.cos(s['sv']) / 0.0005), 20).put(127, 7).put(int(pr // 599584.916), 7)
                b.put(round((s['db'] + 15) * 4), 8).put(0, 2).put(80, 14).put(3000, 20).put(127, 7).put(round((s['db'] + 12) * 4), 8)
            out.append(rtcm3_frame(b.bytes()))
        if every10:
            for num in ('1005', '1006'):
                if num in inc:
                    b = Bits().put(int(num), 12).put(st, 12).put(0, 6).put(1, 1).put(1, 1).put(0, 1).put(0, 1)
                    b.put(round(xyz[0] * 1e4), 38).put(1, 1).put(0, 1).put(round(xyz[1] * 1e4), 38).put(0, 2)
                    b.put(round(xyz[2] * 1e4), 38)
                    if num == '1006':
                        b.put(0, 16)
                    out.append(rtcm3_frame(b.bytes()))
            for num in ('1007', '1008'):
                if num in inc:
                    b = Bits().put(int(num), 12).put(st, 12).text('STANDIN_ANT').put(0, 8)
                    if num == '1008':
                        b.text(str(self.serial))
                    out.append(rtcm3_frame(b.bytes()))
            if '1033' in inc:
                b = Bits().put(1033, 12).put(st, 12).text('STANDIN_ANT').put(0, 8).text(str(self.serial))
                b.text('STANDIN RX').text(self.o.fw).text(str(self.serial))
                out.append(rtcm3_frame(b.bytes()))
        return b''.join(out)

    def cmr(self, e):
        every10 = self.tick('CMR')
        xyz, gps, _ = self.base_obs(e)
        out = []
        b = Bits().put(3, 3).put(1, 5).put(0, 3).put(len(gps), 5).put(int(e['tow'] * 1000) % 240000, 18).put(0, 2).put(0, 12)
        for s in gps:
            l2 = bool(self.sub_mask & 0x20)
            b.put(s['sv'], 5).put(0, 1).put(1, 1).put(1 if l2 else 0, 1)
            b.put(round((s['rng'] % 299792.458) / 299792.458 * 2 ** 24), 24).put(round(0.05 * math.sin(s['sv']) * 256), 20)
            b.put(min(15, int(s['db'] / 2.5)), 4).put(0, 8)
            if l2:
                b.put(1, 3).put(0, 5).put(round(s['db'] * 10), 16).put(round(-2.5 * 100), 16).put(min(15, int(s['db'] / 3)), 4).put(0, 12)
        out.append(cmr_frame(0, b.bytes()))
        if every10:
            r = Bits().put(3, 3).put(1, 5).put(1, 3).put(0, 5).put(int(e['tow'] * 1000) % 240000, 18).put(0, 2).put(0, 12)
            for v in xyz:
                r.put(round(v * 1000), 40).put(0, 8)
            r.put(0, 16).put(0, 16)
            out.append(cmr_frame(1, r.bytes()))
        return b''.join(out)

    def prop_corr(self, e, tag):
        """$JROX / $JDFX: the program only cuts these (tag ... CRLF) and passes them on."""
        xyz, gps, glo = self.base_obs(e)
        body = struct.pack('<IdddB', int(e['tow'] * 1000), xyz[0], xyz[1], xyz[2], len(gps) + len(glo))
        for s in gps + [dict(g, sv=g['sv'] + 64) for g in glo]:
            body += struct.pack('<BdB', s['sv'], s['rng'], int(s['db'] + 15))
        return tag + seven_bit(body) + b'\r\n'

    GEN = {
        'GPGGA': gga, 'GPGLL': gll, 'GPGNS': gns, 'GNGNS': lambda s, e: s.gns(e, 'GN'), 'GPGRS': grs,
        'GPGSA': gsa, 'GNGSA': lambda s, e: s.gsa(e, 'GN'), 'GPGST': gst, 'GPGSV': gsv,
        'GLGSV': lambda s, e: s.gsv(e, 'GL'), 'GPRMC': rmc, 'GPRRE': rre, 'GPVTG': vtg, 'GPZDA': zda, 'GPDTM': dtm,
        'PASHR': pashr, 'PTSS1': ptss1,
        'PSAT,RTKSTAT': rtkstat, 'D1': rd1, 'PCSI': lambda s, e: s.pcsi(e['now']),
        'RTCM3': rtcm3, 'CMR': cmr, 'ROX': lambda s, e: s.prop_corr(e, b'$JROX'),
        'DFX': lambda s, e: s.prop_corr(e, b'$JDFX'),
        '1': bin1, '99': bin99, '89': bin89, '69': bin69, '100': bin100,
    }
    GEN.update({n: (lambda s, e, n=n: s.heading(e, n)) for n in (
        'GPHDT', 'HEHDT', 'GPHDM', 'HEHDM', 'GPHDG', 'HEHDG', 'GPROT', 'HEROT', 'GPHEV', 'GPHPR', 'PSAT,HPR', 'PHPR')})


# ---------------------------------------------------------------- connections


class Link:
    """One byte stream to the program (TCP socket or tty) with its own line splitter."""
    def __init__(self, rx, name, fd=None, sock=None):
        self.rx, self.name, self.fd, self.sock, self.buf = rx, name, fd, sock, b''

    def fileno(self):
        return self.sock.fileno() if self.sock else self.fd

    def read(self):
        try:
            data = self.sock.recv(4096) if self.sock else os.read(self.fd, 4096)
        except BlockingIOError:
            return True
        except OSError:
            data = b''
        if not data:
            return False
        self.feed(data)
        return True

    def feed(self, data):
        self.buf += data.replace(b'\x00', b'')
        *lines, self.buf = self.buf.split(b'\r\n')
        if len(self.buf) > 4096:    # raw bytes with no CRLF in them (corrections): drop them
            self.rx.log('<< [%d bytes, no command]' % len(self.buf))
            self.buf = b''
        for raw in lines:
            i = next((k for k in range(len(raw)) if raw[k:k + 1] == b'$' and
                      all(32 <= c < 127 for c in raw[k:])), -1)
            if i != 0 and raw:
                self.rx.log('<< [%d bytes, no command]' % (len(raw) if i < 0 else i))
            if i < 0:
                continue
            line = raw[i:].decode('ascii')
            self.rx.log('<< ' + line)
            out = self.rx.handle(line)
            if out and self.rx.o.verbose:
                for l in out.decode('ascii', 'replace').splitlines():
                    self.rx.log('>> ' + l)
            self.write(out)

    def write(self, data):
        if not data:
            return
        try:
            if self.sock:
                self.sock.sendall(data)
            else:
                os.write(self.fd, data)
        except (BlockingIOError, InterruptedError):
            pass                    # nobody reads the line: a receiver's output is simply lost
        except OSError:
            pass


class TtyLink(Link):
    """A tty path (--pty) or the master of the stand-in's own pty (--pty-link)."""
    def __init__(self, rx, path=None, link=None, check_baud=False):
        import termios, tty
        self.termios, self.check_baud = termios, check_baud
        if link:
            master, slave = os.openpty()
            tty.setraw(slave)
            if os.path.lexists(link):
                os.unlink(link)
            os.symlink(os.ttyname(slave), link)
            self.slave = slave      # kept open: the program may close and reopen its end
            fd = master
            rx.log('serving on %s (-> %s)' % (link, os.ttyname(slave)))
        else:
            fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
            tty.setraw(fd)
            rx.log('serving on %s' % path)
        os.set_blocking(fd, False)
        super().__init__(rx, link or path, fd=fd)
        self.speeds = {getattr(termios, 'B%d' % b): b for b in BAUDS}

    def baud_ok(self):
        if not self.check_baud:
            return True
        want = self.rx.s['ports'][self.rx.thisport]['baud']
        return self.speeds.get(self.termios.tcgetattr(self.fd)[5]) == want

    def feed(self, data):
        if self.baud_ok():
            super().feed(data)
        else:
            speed = self.speeds.get(self.termios.tcgetattr(self.fd)[5], '?')
            self.rx.log('<< [%d bytes at %s baud; the receiver runs at %d]' % (
                len(data), speed, self.rx.s['ports'][self.rx.thisport]['baud']))

    def write(self, data):
        if self.baud_ok():
            super().write(data)


def main():
    p = argparse.ArgumentParser(
        description='A stand-in for the GPS receiver, which can\'t be had here: answers the program\'s '
                    'commands from a receiver state and streams the messages turned on for its port. '
                    'See the header of this file for the socket and serial set-ups.',
        formatter_class=argparse.RawDescriptionHelpFormatter,
        epilog='kinds (control version / engine / ports):\n' + ''.join(
            '  %-7s %-18s %-5s %s\n' % (k, v[0] or '(no control board)', v[1], ' '.join(v[2])) for k, v in KINDS.items()) +
        'diff sources: sbas|waas, beacon, lband|omni, rtk, auto|edif (e-Dif), none, porta, portb, portc\n'
        'tabs: SBAS <- sbas; Beacon <- beacon; L-band <- lband; RTK <- rtk, port*; e-Dif <- auto;\n'
        '      Base <- --app RTKBASE,... with mask bit 0x4 or 0x8; heading <- vector, vs3 (engine ..A);\n'
        '      port U <- rv3, vs3; S320 <- s320; none of the port tabs <- miniv, va320 (CAN).')
    p.add_argument('--host', default='127.0.0.1', help='address to listen on (default 127.0.0.1)')
    p.add_argument('--port', type=int, default=5017, help='TCP port (default 5017; 0 = no socket)')
    p.add_argument('--pty', metavar='PATH', help='also serve on this tty, e.g. one end of a socat pty pair')
    p.add_argument('--pty-link', metavar='PATH', help='also serve on a pty of its own, linked at PATH')
    p.add_argument('--check-baud', action='store_true',
                   help='with --pty-link: answer only while the program\'s port runs at --baud')
    p.add_argument('--kind', default='plain', choices=sorted(KINDS) + ['can'], help='receiver kind (can = miniv)')
    p.add_argument('--control', help='control version answered to $JRELAY,PORTC,$JVERSION ("" = none)')
    p.add_argument('--engine', help='engine answered to $JT (..A = vector; DF2/DF3/DF4/MF3 = 3 SBAS channels)')
    p.add_argument('--diff', default='sbas', type=str.lower, choices=sorted(k.lower() for k in DIFF_ALIASES),
                   help='differential source (default sbas)')
    p.add_argument('--diff-type', help='differential type (default from the source, e.g. RTCM3 for rtk; CMR, ROX ...)')
    p.add_argument('--mask', default='1067', help='subscription mask, hex, for $>JK (default 1067: 20Hz eDif RTK '
                                                 'L2 GLO 1Hz; 0x1 20Hz 0x2 eDif 0x4/0x8 RTK 0x10 RAW 0x20 L2 0x40 GLO)')
    p.add_argument('--app', help='applications for $>JAPP: IN_USE,OTHER (default from the source, e.g. WAAS,RTKBASE)')
    p.add_argument('--thisport', default='PORTA', help='the port it says it is on (default PORTA)')
    p.add_argument('--baud', type=int, default=19200, choices=BAUDS, help='baud rate of that port (default 19200)')
    p.add_argument('--msgs', default='GPGGA:1,GPGSA:1,GPVTG:1,GPZDA:1',
                   help='messages on at start on that port, NAME:RATE,... ("" for none; PSAT/RTKSTAT for PSAT,RTKSTAT)')
    p.add_argument('--lat', type=float, default=51.0775, help='start latitude (default 51.0775)')
    p.add_argument('--lon', type=float, default=-114.0137, help='start longitude (default -114.0137)')
    p.add_argument('--height', type=float, default=1045.0, help='start ellipsoid height, m (default 1045)')
    p.add_argument('--serial', type=int, default=810133, help='serial number for $>JI')
    p.add_argument('--fw', default='1.0Aa01', help='application firmware version for $>JI')
    p.add_argument('--converge', type=int, default=60, help='seconds a base reference takes to average')
    p.add_argument('--verbose', '-v', action='store_true', help='also print the replies (">>")')
    o = p.parse_args()
    if o.kind == 'can':
        o.kind = 'miniv'
    rx = Receiver(o)
    rx.log('stand-in receiver: kind %s, control %s, engine %s, ports %s, this port %s, diff %s/%s, mask %X, apps %s' % (
        o.kind, rx.control, rx.engine, ','.join(rx.ports), rx.thisport, rx.s['diff'], rx.s['dtype'],
        rx.sub_mask, '/'.join(rx.apps)))
    links = []
    lsock = None
    if o.port:
        lsock = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        lsock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        lsock.bind((o.host, o.port))
        lsock.listen(4)
        rx.log('listening on %s:%d' % (o.host, o.port))
    if o.pty or o.pty_link:
        links.append(TtyLink(rx, o.pty, o.pty_link, o.check_baud))
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))      # so that the pty link is removed
    try:
        while True:
            now = time.time()
            nd = rx.next_due()
            timeout = 0.05 if nd is None else min(0.05, max(0.0, nd - now))
            r, _, _ = select.select(([lsock] if lsock else []) + links, [], [], timeout)
            for x in r:
                if x is lsock:
                    c, addr = lsock.accept()
                    c.settimeout(2.0)
                    links.append(Link(rx, '%s:%d' % addr, sock=c))
                    rx.log('connected: %s:%d' % addr)
                elif not x.read():
                    rx.log('disconnected: ' + x.name)
                    x.sock.close() if x.sock else None
                    links.remove(x)
            data = rx.stream(time.time())
            for l in links:
                l.write(data)
    except KeyboardInterrupt:
        pass
    finally:
        if o.pty_link and os.path.islink(o.pty_link):
            os.unlink(o.pty_link)


if __name__ == '__main__':
    main()
