# Stand-in (test double) for the MT8870A instrument (one chassis and its modules) - NOT the product.
"""One process per unit, run inside the unit's network namespace (see units.sh).

usage: /usr/bin/python3 instrument.py DESC.json UNIT_SERIAL

Serves on every module address: the command port (TCP 5025), the portmapper GETPORT (UDP 111)
and the module's file area over FTP (TCP 21).  Every reply is computed from the unit's state
(the description it was started with, changed by the commands received since).
"""
import ipaddress, json, os, re, socket, socketserver, struct, subprocess, sys, threading, time, datetime

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer
from pyftpdlib.ioloop import IOLoop

CMD_PORT, FTP_PORT, RPC_PORT = 5025, 21, 111
VXI11_CORE = 0x0607AF
ROOT = '/tmp/qv-instrument'
HERE = os.path.dirname(os.path.abspath(__file__))
SCPI_CS = os.path.join(HERE, '..', '..', 'QuaveVex', 'src', 'Tools', 'CommandSCPI.cs')
LOCK = threading.RLock()


def log(*a):
    print(time.strftime('%H:%M:%S'), *a, flush=True)


# ---------------------------------------------------------------- long SCPI forms -> keys
def load_scpi():
    """Map of upper-cased long form (and its short form, lower-case letters dropped) -> key."""
    m = {}
    with open(SCPI_CS, encoding='utf-8-sig') as f:
        for key, long_ in re.findall(r'SCPI\.Add\("([^"]+)",\s*"([^"]+)"\)', f.read()):
            m[long_.upper()] = key
            m[re.sub('[a-z]', '', long_)] = key
    return m


# ---------------------------------------------------------------- state
def unit_defaults(n):
    return dict(manufacturer='ANRITSU', model='MT8870A', fpga='01.00.00', language='SCPI',
                hostname='mt8870a-%d' % n, domain='', ftp=dict(user='quavevex', password='quavevex'),
                net=dict(ipver='V4', ipv4_type='STATIC', mask='255.255.255.0', gateway='198.18.%d.254' % n,
                         dns_auto='OFF', dns1='', dns2='', ipv6_type='STATIC', router6='0',
                         dns6_auto='OFF', dns6_1='0', dns6_2='0', prefix6='0'),
                options=dict(hw=[], sw=[], swopt=[], wave=[]), poweron=100, runtime_min=6000, temp=35.0,
                selftest='OK', freqref='INT', freqref_source='INT', refclk=512, refclk_default=512,
                upgrade_delay_s=1.0, upgrade_down_s=8.0, capacity=4000000000, datetime_offset=0.0,
                mps_run_min=1234)


def module_defaults(u, m):
    sn = m['serial']
    mac = '00:00:91:%02X:%02X:%02X' % (int(sn[-6:-4]), int(sn[-4:-2]), int(sn[-2:]))
    return dict(name='MU887000A', version='01.00.00', gpib=m['slot'], trm='LF', delm='LF', beep='ON',
                os='Linux release 4.19.0 (armv7l)', fpga_main='01.00.00', fpga_rf='01.00.00', fpga_audio='',
                options=[], selftest_ng=[], poweron=50, plug=5, runtime_min=3000, temp=40.0,
                bandcal='PASS', fullcal='PASS', trigport='IN', application='MX887000A', mac=mac,
                ipv6='0/0', mainte_ddtst=1, firm_result='0', log=[],
                mps=[dict(serial='62%08d' % (int(sn[-6:]) * 10 + t), bank=str(t), hw='1.0', fpga='1.00',
                          sw='1.0.0', ip='192.168.%d.%d' % (m['slot'], 10 + t), mask='255.255.255.0',
                          target_ip='192.168.%d.%d' % (m['slot'], 10 + t), on=False,
                          mac='00,00,91,F%d,%02X,%02X' % (t, m['slot'], int(sn[-2:])), run_min=1234 + t)
                     for t in (1, 2)], mps_target=0, mps_pending={})


SELFTEST_ITEMS = ['E2PROM', 'RAM', 'Correction Memory', 'FPGA Config', 'Audio Memory', 'Audio Correction Memory',
                  'Audio FPGA Config', 'RF Board', 'Baseband Board', 'Reference Clock', 'Power Supply', 'Fan']


class Unit:
    def __init__(self, desc, serial):
        units = desc['units']
        idx = [i for i, u in enumerate(units) if u['serial'] == serial]
        if not idx:
            sys.exit('unit %s not in description' % serial)
        self.n = idx[0] + 1
        d = units[idx[0]]
        self.s = unit_defaults(self.n)
        for k, v in d.items():
            if k == 'modules':
                continue
            if isinstance(v, dict) and isinstance(self.s.get(k), dict):
                self.s[k].update(v)
            else:
                self.s[k] = v
        self.s['serial'] = serial
        self.cfg = dict(self.s['net'], hostname=self.s['hostname'], domain=self.s['domain'])
        self.mods = {}
        for m in d['modules']:
            st = module_defaults(self.s, m)
            st.update(m)
            st['cur_addr'] = st['address']
            st['log'] = '\t'.join(st['log']) if isinstance(st['log'], list) else st['log']
            st['esr'], st['errors'], st['checked_pkg'] = 0, [], None
            st['home'] = os.path.join(ROOT, serial, st['serial'])
            self.mods[st['slot']] = st
        # an empty slot keeps a static address of its own (the tool checks all four)
        self.cfg['addrs'] = [self.mods[s]['address'] if s in self.mods else '198.18.%d.%d' % (self.n, 100 + s) for s in (1, 2, 3, 4)]
        self.cfg['addrs6'] = [self.mods[s]['ipv6'] if s in self.mods else '0/0' for s in (1, 2, 3, 4)]
        self.cur = json.loads(json.dumps(self.cfg))     # applied network settings (NETRESTART copies cfg)
        self.t0 = time.time()
        self.upgrading = False
        self.dev = 'qvn%d' % self.n
        self.net = ipaddress.ip_network('198.18.%d.0/24' % self.n)


U = None          # the Unit
SCPI = {}         # long form -> key


# ---------------------------------------------------------------- argument checks
class CmdError(Exception):
    def __init__(self, code=-102, msg='Syntax error'):
        self.code, self.msg = code, msg


def split_args(s):
    out, cur, q = [], '', False
    for ch in s:
        if ch == '"':
            q = not q
        elif ch == ',' and not q:
            out.append(cur.strip()); cur = ''
        else:
            cur += ch
    if s.strip():
        out.append(cur.strip())
    return out


def need(args, n):
    if len(args) != n:
        raise CmdError(-109 if len(args) < n else -108, 'Missing parameter' if len(args) < n else 'Parameter not allowed')
    return args


def enum(*vals):
    def f(v):
        if v.upper() not in vals:
            raise CmdError(-224, 'Illegal parameter value')
        return v.upper()
    return f


def integer(lo, hi):
    def f(v):
        try:
            i = int(v)
        except ValueError:
            raise CmdError(-104, 'Data type error')
        if not lo <= i <= hi:
            raise CmdError(-222, 'Data out of range')
        return i
    return f


def ipv4_or0(v):
    if v in ('', '0'):
        return ''       # not set: read back empty, as the tool writes it
    try:
        return str(ipaddress.IPv4Address(v))
    except ValueError:
        raise CmdError(-224, 'Illegal parameter value')


def ipv6_or0(v):
    if v in ('', '0'):
        return '0'
    try:
        return str(ipaddress.IPv6Address(v))
    except ValueError:
        raise CmdError(-224, 'Illegal parameter value')


def name_(v):
    if not re.fullmatch(r'[A-Za-z0-9.\-]{0,63}', v):
        raise CmdError(-224, 'Illegal parameter value')
    return v


def module_ipv4(v):
    if v in ('', '0', '0.0.0.0'):
        return '0.0.0.0'
    try:
        a = ipaddress.IPv4Address(v)
    except ValueError:
        raise CmdError(-224, 'Illegal parameter value')
    # a stand-in only ever uses addresses of its own namespace
    if a not in U.net or a in (U.net.network_address, U.net.broadcast_address, U.net.network_address + 254):
        raise CmdError(-222, 'Data out of range')
    return str(a)


def module_ipv6(v):
    if v in ('', '0', '0/0'):
        return '0/0'
    try:
        ipaddress.IPv6Interface(v)
    except ValueError:
        raise CmdError(-224, 'Illegal parameter value')
    if '/' not in v:
        raise CmdError(-224, 'Illegal parameter value')
    return v


# settings kept in state: key -> (where, field, check).  where: cfg = unit network config (applied by
# NETRESTART), unit = unit state, mod = the module's state
SETTINGS = {
    'IPVER': ('cfg', 'ipver', enum('V4', 'V6', 'V4V6')),
    'IPV4_TYPE': ('cfg', 'ipv4_type', enum('DHCP', 'STATIC')),
    'IPV4_STATIC_SUBNETMASK': ('cfg', 'mask', ipv4_or0),
    'IPV4_STATIC_DEFAULTGATEWAY': ('cfg', 'gateway', ipv4_or0),
    'IPV4_DNS_AUTO_SW': ('cfg', 'dns_auto', enum('ON', 'OFF')),
    'IPV4_DNS_PRIMARY': ('cfg', 'dns1', ipv4_or0),
    'IPV4_DNS_SECONDARY': ('cfg', 'dns2', ipv4_or0),
    'IPV6_TYPE': ('cfg', 'ipv6_type', enum('RA_EUI64', 'RA_RANDOM', 'DHCPV6', 'STATIC')),
    'IPV6_STATIC_DEFAULTROUTER': ('cfg', 'router6', ipv6_or0),
    'IPV6_DNS_AUTO_SW': ('cfg', 'dns6_auto', enum('ON', 'OFF')),
    'IPV6_DNS_PRIMARY': ('cfg', 'dns6_1', ipv6_or0),
    'IPV6_DNS_SECONDARY': ('cfg', 'dns6_2', ipv6_or0),
    'DOMAINNAME': ('cfg', 'domain', name_),
    'ADJREFCLK': ('unit', 'refclk', integer(0, 1023)),
    'SYST:LANG': ('unit', 'language', enum('SCPI', 'NATIVE')),
    'TRM': ('mod', 'trm', enum('CRLF', 'LF')),
    'BEEP': ('mod', 'beep', enum('ON', 'OFF')),
    'GPIBADDR': ('mod', 'gpib', integer(1, 30)),
}


def where(w, m):
    return {'cfg': U.cfg, 'unit': U.s, 'mod': m}[w]


# ---------------------------------------------------------------- command handlers
H = {}


def cmd(*names):
    def reg(f):
        for n in names:
            H[n] = f
        return f
    return reg


def listing(items):
    return '%d%s' % (len(items), ''.join(',' + i for i in items)) if items else '0'


def minutes_since_start():
    return int((time.time() - U.t0) / 60)


def now():
    return datetime.datetime.now() + datetime.timedelta(seconds=U.s['datetime_offset'])


@cmd('*IDN?')
def _(m, a):
    # the instrument is the chassis: its serial in either form ("*IDN? 1" only changes how the serial is written)
    return '%s,%s,%s,%s' % (U.s['manufacturer'], U.s['model'], U.s['serial'], m['version'])


@cmd('*ESR?')
def _(m, a):
    v, m['esr'] = m['esr'], 0
    return str(v)


@cmd('*CLS')
def _(m, a):
    m['esr'], m['errors'] = 0, []


@cmd('*OPC?')
def _(m, a):
    return '1'


@cmd('*OPC', 'GTL')
def _(m, a):
    need(a, 0)


@cmd('SYSERR?')
def _(m, a):
    if not m['errors']:
        return '0,"No error"'
    c, t = m['errors'].pop(0)
    return '%d,"%s"' % (c, t)


@cmd('SYSVER?')
def _(m, a): return m['version']


@cmd('SYSSERIAL?')
def _(m, a): return m['serial']


@cmd('SYSSLOT?')
def _(m, a): return str(m['slot'])


@cmd('MFSERIAL?')
def _(m, a): return U.s['serial']


@cmd('SYSSEL?')
def _(m, a): return m['application']


@cmd('SYSINFO?')
def _(m, a):
    i = integer(1, 10)(need(a, 1)[0])
    fp = [('Main Board FPGA', m['fpga_main']), ('RF FPGA', m['fpga_rf']), ('Audio FPGA', m['fpga_audio'])]
    return {1: U.s['manufacturer'], 2: m['name'], 3: m['serial'], 4: m['os'],
            5: m['version'], 6: listing(['"%s"/%s' % p for p in fp if p[1]]), 7: listing(m['options'])}.get(i, '0')


@cmd('MFINFO?')
def _(m, a):
    i = integer(1, 10)(need(a, 1)[0])
    o = U.s['options']
    return {1: U.s['manufacturer'], 2: U.s['model'], 3: U.s['serial'],
            6: listing(['"Main Frame FPGA"/%s' % U.s['fpga']]),
            7: listing(o['hw']), 8: listing(o['sw']), 9: listing(o['swopt']), 10: listing(o['wave'])}.get(i, '0')


@cmd('SYSTEST?')
def _(m, a):
    items = SELFTEST_ITEMS if m['fpga_audio'] else [i for i in SELFTEST_ITEMS if not i.startswith('Audio')]
    return ','.join(['"Chassis: %s"' % U.s['selftest']] +
                    ['"%s: %s"' % (i, 'NG' if i in m['selftest_ng'] else 'OK') for i in items])


@cmd('SYSPOWERONCNT?')
def _(m, a): return str(m['poweron'])


@cmd('SYSPLUGCNT?')
def _(m, a): return str(m['plug'])


@cmd('SYSTMCNT?')
def _(m, a): return str(m['runtime_min'] + minutes_since_start())


@cmd('MFPOWERONCNT?')
def _(m, a): return str(U.s['poweron'])


@cmd('MFTMCNT?')
def _(m, a): return str(U.s['runtime_min'] + minutes_since_start())


@cmd('BANDCALRESULT?')
def _(m, a): return m['bandcal']


@cmd('FULLCALRESULT?')
def _(m, a): return m['fullcal']


@cmd('SYSTEMP?')
def _(m, a): return '%.1f' % m['temp']


@cmd('MFTEMP?')
def _(m, a): return '%.1f' % U.s['temp']


@cmd('FREQREF?')
def _(m, a): return U.s['freqref']


@cmd('FREQREFSOURCE?')
def _(m, a): return U.s['freqref_source']


@cmd('MFTRIGPORT?')
def _(m, a): return m['trigport']


@cmd('ADJREFCLKDEF?')
def _(m, a): return str(U.s['refclk_default'])


@cmd('MACADDR?')
def _(m, a): return m['mac']


@cmd('DELM?')
def _(m, a): return m['delm']


@cmd('FTPUSER_LIST?')
def _(m, a): return listing(['"%s"' % U.s['ftp']['user']])


@cmd('PORTSETTING?')
def _(m, a): return '%d,%d' % (CMD_PORT, FTP_PORT)


@cmd('MAINTE_DDTST?')
def _(m, a):
    integer(0, 1)(need(a, 1)[0])
    return str(m['mainte_ddtst'])


@cmd('DSIZE?')
def _(m, a):
    enum('USER')(need(a, 1)[0])
    used = sum(os.path.getsize(os.path.join(d, f)) for d, _, fs in os.walk(m['home']) for f in fs
               if os.path.isfile(os.path.join(d, f)))
    return '%d,%d' % (U.s['capacity'], max(0, U.s['capacity'] - used))


@cmd('DATETIME?')
def _(m, a): return now().strftime('%Y,%m,%d,%H,%M,%S')


@cmd('DATETIME')
def _(m, a):
    y, mo, d, h, mi, s = [integer(0, 9999)(x) for x in need(a, 6)]
    try:
        t = datetime.datetime(y, mo, d, h, mi, s)
    except ValueError:
        raise CmdError(-222, 'Data out of range')
    U.s['datetime_offset'] = (t - datetime.datetime.now()).total_seconds()


# ---- GPIB (per module; GPIBADDRALL covers the 4 slots of the unit)
@cmd('GPIBADDRALL?')
def _(m, a):
    return ','.join(str(U.mods[s]['gpib'] if s in U.mods else U.s.setdefault('gpib_empty', {}).get(str(s), s))
                    for s in (1, 2, 3, 4))


@cmd('GPIBADDRALL')
def _(m, a):
    v = [integer(1, 30)(x) for x in need(a, 4)]
    for s in (1, 2, 3, 4):
        if s in U.mods:
            U.mods[s]['gpib'] = v[s - 1]
        else:
            U.s.setdefault('gpib_empty', {})[str(s)] = v[s - 1]


# ---- network
@cmd('HOSTNAME?')
def _(m, a): return '%s-%d' % (U.cfg['hostname'], m['slot'])     # each module: <unit host name>-<slot>


@cmd('HOSTNAME')
def _(m, a):
    v = name_(need(a, 1)[0])
    if not v:
        raise CmdError(-224, 'Illegal parameter value')
    U.cfg['hostname'] = v


@cmd('IPV4_STATIC_ADDR_ALLMODULE?')
def _(m, a): return ','.join(U.cfg['addrs'])


@cmd('IPV4_STATIC_ADDR_ALLMODULE')
def _(m, a):
    v = [module_ipv4(x) for x in need(a, 4)]
    used = [v[s - 1] for s in U.mods]
    if '0.0.0.0' in used or len(set(used)) != len(used):
        raise CmdError(-224, 'Illegal parameter value')
    U.cfg['addrs'] = v


@cmd('IPV6_STATIC_ADDR_ALLMODULE?')
def _(m, a): return ','.join(U.cfg['addrs6'])


@cmd('IPV6_STATIC_ADDR_ALLMODULE')
def _(m, a):
    U.cfg['addrs6'] = [module_ipv6(x) for x in need(a, 4)]


@cmd('IPV4_CURRENT_ADDR?')
def _(m, a): return m['cur_addr']


@cmd('IPV4_CURRENT_SUBNETMASK?')
def _(m, a): return U.cur['mask']


@cmd('IPV4_CURRENT_DEFAULTGATEWAY?')
def _(m, a): return U.cur['gateway']


@cmd('IPV6_CURRENT_ADDR?')
def _(m, a): return U.cur['addrs6'][m['slot'] - 1] if 'V6' in U.cur['ipver'] else '0'


@cmd('IPV6_CURRENT_DEFAULTROUTER?')
def _(m, a): return U.cur['router6'] if 'V6' in U.cur['ipver'] else '0'


@cmd('IPV6_CURRENT_LINK_LOCAL_ADDR?')
def _(m, a):
    b = bytes(int(x, 16) for x in m['mac'].split(':'))
    eui = bytes([b[0] ^ 2]) + b[1:3] + b'\xff\xfe' + b[3:]
    return str(ipaddress.IPv6Address(b'\xfe\x80' + b'\0' * 6 + eui))


@cmd('NETRESTART')
def _(m, a):
    need(a, 0)
    threading.Thread(target=net_restart, daemon=True).start()


# ---- files the program puts over FTP and then has checked
RECEIVING = set()   # paths an FTP upload is still writing


class ModuleFtp(FTPHandler):
    """A module's FTP server; notes the files it is still receiving."""
    def ftp_STOR(self, file, mode='w'):
        RECEIVING.add(file)
        if FTPHandler.ftp_STOR(self, file, mode) is None:
            RECEIVING.discard(file)

    def on_file_received(self, file):
        RECEIVING.discard(file)

    on_incomplete_file_received = on_file_received

    def close(self):
        """The client may drop the control connection right after writing a put (ORGFTP aborts a put the user stops);
        like an instrument's server, read that put to the end of its data connection before closing."""
        dc = self.data_channel
        if dc is not None and dc.receive and not dc._closed:
            dc.socket.settimeout(2)
            try:
                for chunk in iter(lambda: dc.socket.recv(65536), b''):
                    dc.file_obj.write(dc._data_wrapper(chunk) if dc._data_wrapper else chunk)
                dc.transfer_finished = True
            except OSError:
                pass
        FTPHandler.close(self)


def received(f):
    """The path f once no upload is writing it: the program does not wait for the end of its put (ORGFTP
    aborts the request), so a check that follows it may come while the file is still being written."""
    end = time.time() + 5
    while f in RECEIVING and time.time() < end:
        time.sleep(0.05)
    return f


# ---- licence: the stand-in never installs a licence
@cmd('KEYCHECK?')
def _(m, a):
    f = received(os.path.join(m['home'], 'install', 'license', os.path.basename(need(a, 1)[0])))
    if not os.path.isfile(f):
        return '1'
    ptype = sn = None
    for line in open(f, encoding='latin-1'):
        if 'ProductType' in line and 'Value=' in line:
            ptype = line[line.index('Value=') + 7:][:2]
        if ('SerialNumber' in line or 'Serial Number' in line) and 'Value=' in line:
            mm = re.search(r'Value="([^"]*)"', line)
            sn = mm.group(1) if mm else None
            break
    if (ptype == 'MT' and sn and sn != U.s['serial']) or (ptype == 'MU' and sn and sn != m['serial']):
        return '3'
    return '2'


@cmd('KEYINST')
def _(m, a):
    raise CmdError(-200, 'Execution error; licence install not available on the stand-in')


# ---- firmware
def read_package(m, fname):
    """-> (code, info) with the FIRMCHECK? codes: 0 ok, 1 not found, 2 incorrect file, 3 corrupted,
    4 version not compatible, 5 other."""
    f = received(os.path.join(m['home'], 'install', 'package', os.path.basename(fname)))
    if not os.path.isfile(f):
        return 1, None
    if not f.endswith('.inst'):
        return 2, None
    try:
        kv = dict(l.strip().split('=', 1) for l in open(f, encoding='latin-1') if '=' in l)
    except OSError:
        return 5, None
    if not re.fullmatch(r'\d\d\.\d\d\.\d\d', kv.get('VERSION', '')):
        return 3, None
    if kv.get('TARGET', m['name']) != m['name']:
        return 4, None
    return 0, dict(kv, file=os.path.basename(f))


@cmd('FIRMCHECK?')
def _(m, a):
    code, info = read_package(m, need(a, 1)[0])
    m['checked_pkg'] = info
    return str(code)


@cmd('FIRMUPDATE')
def _(m, a):
    scope, mode = [enum(*v)(x) for x, v in zip(need(a, 2), (('SINGLE', 'ALL'), ('DIFF', 'FORCE')))]
    if U.upgrading or not m['checked_pkg']:
        raise CmdError(-200, 'Execution error')
    U.upgrading = True
    targets = list(U.mods.values()) if scope == 'ALL' else [m]
    threading.Thread(target=firm_update, args=(m['checked_pkg'], targets, mode), daemon=True).start()


@cmd('FIRMUPDATE?')
def _(m, a): return m['firm_result']


# ---- log
@cmd('LOGSIZE?')
def _(m, a): return str(len(m['log'].encode('latin-1')))


@cmd('LOGREAD?')
def _(m, a): return m['log']


@cmd('LOGCLEAR')
def _(m, a):
    need(a, 0)
    m['log'] = ''


# ---- MN8116A units behind the module (two targets)
def mps_sel(m):
    t = m['mps_target']
    if not t or not m['mps'][t - 1]['on']:
        raise CmdError(-200, 'Execution error; no MPS target enabled')
    return m['mps'][t - 1]


def commas_ip(args):
    if len(args) != 4:
        raise CmdError(-109, 'Missing parameter')
    return '.'.join(str(integer(0, 255)(x)) for x in args)


@cmd('MPS')
def _(m, a):
    t, onoff = need(a, 2)
    t, onoff = integer(1, 2)(t), enum('ON', 'OFF')(onoff)
    m['mps'][t - 1]['on'] = onoff == 'ON'
    if onoff == 'ON':
        m['mps_target'] = t
        for o in m['mps']:
            o['on'] = o is m['mps'][t - 1]


@cmd('MPS?')
def _(m, a):
    return 'ON' if m['mps'][integer(1, 2)(need(a, 1)[0]) - 1]['on'] else 'OFF'


@cmd('MPS_TARGET')
def _(m, a): m['mps_target'] = integer(1, 2)(need(a, 1)[0])


@cmd('MPS_TARGET?')
def _(m, a): return str(m['mps_target'])


@cmd('MPS_TARGET_IP?')
def _(m, a): return m['mps'][integer(1, 2)(need(a, 1)[0]) - 1]['target_ip'].replace('.', ',')


@cmd('MPS_TARGET_IP')
def _(m, a):
    if len(a) != 5:
        raise CmdError(-109, 'Missing parameter')
    m['mps'][integer(1, 2)(a[0]) - 1]['target_ip'] = commas_ip(a[1:])


@cmd('MPS_IP?')
def _(m, a): return mps_sel(m)['ip'].replace('.', ',')


@cmd('MPS_MASK?')
def _(m, a): return mps_sel(m)['mask'].replace('.', ',')


@cmd('MPS_IP', 'MPS_MASK')
def _(m, a):
    mps_sel(m)
    m['mps_pending'][CURRENT_KEY.get()[4:].lower()] = commas_ip(a)


@cmd('MPS_NETUPDATE')
def _(m, a):
    mps_sel(m).update(m['mps_pending'])
    m['mps_pending'] = {}


@cmd('MPS_IDN?')
def _(m, a):
    p = mps_sel(m)
    return 'ANRITSU,MN8116A,%s,%s,%s,%s,%s' % (p['serial'], p['bank'], p['hw'], p['fpga'], p['sw'])


@cmd('MPS_TMCNTMINUTE?')
def _(m, a): return str(mps_sel(m)['run_min'] + minutes_since_start())


@cmd('MPS_MAC?')
def _(m, a): return mps_sel(m)['mac']


class _Cur(threading.local):
    key = ''

    def get(self):
        return self.key


CURRENT_KEY = _Cur()


def execute(m, line):
    """One command line -> reply string (query) or None (write / failed query)."""
    line = line.strip()
    if not line:
        return None
    head, _, rest = line.partition(' ')
    up = head.upper()
    key = SCPI.get(up, up)
    args = split_args(rest)
    is_query = key.endswith('?')
    with LOCK:
        try:
            CURRENT_KEY.key = key
            if key in H:
                r = H[key](m, args)
            elif key in SETTINGS or (is_query and key[:-1] in SETTINGS):
                w, field, check = SETTINGS[key.rstrip('?')]
                st = where(w, m)
                if is_query:
                    need(args, 0)
                    r = str(st[field])
                else:
                    st[field] = check(need(args, 1)[0])
                    r = None
            else:
                raise CmdError(-113, 'Undefined header')
        except CmdError as e:
            m['esr'] |= 32
            m['errors'] = (m['errors'] + [(e.code, e.msg)])[-16:]
            log('slot', m['slot'], 'error', e.code, e.msg, repr(line))
            return None
        return r if is_query else None


# ---------------------------------------------------------------- network side effects
def ip(*a):
    r = subprocess.run(['ip'] + list(a), capture_output=True, text=True)
    if r.returncode:
        log('ip', *a, '->', r.stderr.strip())
    return r.returncode == 0


def net_restart():
    time.sleep(0.5)
    with LOCK:
        U.cur = json.loads(json.dumps(U.cfg))
        U.s['hostname'], U.s['domain'] = U.cfg['hostname'], U.cfg['domain']
        moves = [(m, U.cfg['addrs'][s - 1]) for s, m in U.mods.items() if U.cfg['addrs'][s - 1] != m['cur_addr']]
    for m, new in moves:
        LISTENERS[m['slot']].stop()
        ip('addr', 'del', m['cur_addr'] + '/24', 'dev', U.dev)
    for m, new in moves:
        ip('addr', 'add', new + '/24', 'dev', U.dev)
        m['cur_addr'] = new
        LISTENERS[m['slot']].start(new)
        log('slot', m['slot'], 'moved to', new)
    log('network restarted')


def firm_update(pkg, targets, mode):
    try:
        time.sleep(U.s['upgrade_delay_s'])
        log('upgrade: link down', pkg)
        ip('link', 'set', U.dev, 'down')
        time.sleep(U.s['upgrade_down_s'])
        with LOCK:
            fail = pkg.get('RESULT', '0')
            for m in targets:
                if fail == '0' and (mode == 'FORCE' or m['version'] != pkg['VERSION']):
                    m['version'] = pkg['VERSION']
                    if 'FPGA' in pkg:
                        U.s['fpga'] = pkg['FPGA']
                m['firm_result'] = fail
                m['checked_pkg'] = None
                m['poweron'] += 1
            U.s['poweron'] += 1
    finally:
        net_restart()       # the restart applies the pending network settings (a module may come back elsewhere)
        ip('link', 'set', U.dev, 'up')
        have = subprocess.run(['ip', '-4', '-o', 'addr', 'show', 'dev', U.dev], capture_output=True, text=True).stdout
        for m in U.mods.values():
            if ' %s/' % m['cur_addr'] not in have:
                ip('addr', 'add', m['cur_addr'] + '/24', 'dev', U.dev)
        U.upgrading = False
        log('upgrade: link up')


# ---------------------------------------------------------------- listeners
class CmdHandler(socketserver.StreamRequestHandler):
    def handle(self):
        m = self.server.module
        self.server.conns.add(self.request)
        try:
            for raw in self.rfile:
                r = execute(m, raw.decode('latin-1'))
                if r is not None:
                    self.wfile.write((r + '\n').encode('latin-1'))
        except OSError:
            pass
        finally:
            self.server.conns.discard(self.request)


class CmdServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def rpc_reply(data):
    """ONC RPC portmapper (100000 v2): NULL and GETPORT (VXI-11 core -> the command port)."""
    if len(data) < 40:
        return None
    xid, mtype, rpcv, prog, vers, proc = struct.unpack('>6I', data[:24])
    if mtype != 0 or rpcv != 2:
        return None
    o = 24
    for _ in range(2):                          # cred, verf: flavor, length, body
        _fl, ln = struct.unpack('>2I', data[o:o + 8]); o += 8 + (ln + 3) // 4 * 4
    head = struct.pack('>3I', xid, 1, 0) + struct.pack('>2I', 0, 0)
    if prog != 100000:
        return head + struct.pack('>I', 1)      # PROG_UNAVAIL
    if vers != 2:
        return head + struct.pack('>3I', 2, 2, 2)  # PROG_MISMATCH
    if proc == 0:
        return head + struct.pack('>I', 0)
    if proc != 3 or len(data) < o + 16:
        return head + struct.pack('>I', 3)      # PROC_UNAVAIL
    mprog, mvers, prot, _ = struct.unpack('>4I', data[o:o + 16])
    port = CMD_PORT if (mprog, mvers, prot) == (VXI11_CORE, 1, 6) else 0
    return head + struct.pack('>2I', 0, port)


class Listener:
    """Command port, portmapper and FTP server of one module, bound to its current address."""

    def __init__(self, m):
        self.m, self.parts = m, None

    def start(self, addr):
        m = self.m
        cs = CmdServer((addr, CMD_PORT), CmdHandler)
        cs.module, cs.conns = m, set()
        us = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        us.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        us.bind((addr, RPC_PORT))
        us.settimeout(0.5)
        auth = DummyAuthorizer()
        auth.add_user(U.s['ftp']['user'], U.s['ftp']['password'], m['home'], perm='elradfmwMT')
        fh = type('FtpHandler%d' % m['slot'], (ModuleFtp,), dict(authorizer=auth, banner='MT8870A stand-in FTP'))
        fs = FTPServer((addr, FTP_PORT), fh, ioloop=IOLoop())
        stop = threading.Event()
        self.parts = (cs, us, fs, stop)
        threading.Thread(target=cs.serve_forever, daemon=True).start()
        threading.Thread(target=self.udp_loop, args=(us, stop), daemon=True).start()
        threading.Thread(target=self.ftp_loop, args=(fs, stop), daemon=True).start()
        log('slot', m['slot'], 'serving on', addr)

    @staticmethod
    def udp_loop(us, stop):
        while not stop.is_set():
            try:
                data, peer = us.recvfrom(2048)
            except socket.timeout:
                continue
            except OSError:
                break
            r = rpc_reply(data)
            if r:
                us.sendto(r, peer)
        us.close()

    @staticmethod
    def ftp_loop(fs, stop):
        while not stop.is_set():
            fs.ioloop.loop(0.3, blocking=False)
        fs.close_all()

    def stop(self):
        if not self.parts:
            return
        cs, us, fs, stop = self.parts
        stop.set()
        cs.shutdown(); cs.server_close()
        for c in list(cs.conns):
            try:
                c.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass
        time.sleep(0.7)
        self.parts = None


def broadcast_loop():
    """Portmapper calls sent to the subnet broadcast are answered by every module, each from its own address."""
    s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    try:
        s.bind((str(U.net.broadcast_address), RPC_PORT))
    except OSError as e:
        log('no broadcast listener:', e)
        return
    while True:
        data, peer = s.recvfrom(2048)
        r = rpc_reply(data)
        if not r:
            continue
        for l in list(LISTENERS.values()):
            try:
                l.parts[1].sendto(r, peer)        # from the module's own address, port 111
            except (OSError, TypeError) as e:
                log('broadcast reply', e)


LISTENERS = {}


def main():
    global U, SCPI
    if len(sys.argv) != 3:
        sys.exit(__doc__)
    SCPI = load_scpi()
    with open(sys.argv[1]) as f:
        U = Unit(json.load(f), sys.argv[2])
    for m in U.mods.values():
        for sub in ('install/license', 'install/package', 'user/waveform', 'log'):
            os.makedirs(os.path.join(m['home'], sub), exist_ok=True)
        LISTENERS[m['slot']] = Listener(m)
        LISTENERS[m['slot']].start(m['cur_addr'])
    threading.Thread(target=broadcast_loop, daemon=True).start()
    log('unit', U.s['serial'], 'ready,', len(SCPI), 'SCPI forms')
    while True:
        time.sleep(3600)


if __name__ == '__main__':
    main()
