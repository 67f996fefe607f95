# Stand-in (test double) check: exercises the instrument stand-in (not the product) started with
#   units.sh start units.json ; /usr/bin/python3 check.py ; units.sh stop
# It changes the units' state (addresses, versions): restart them afterwards for a clean state.
import ftplib, io, socket, struct, subprocess, sys, time

FAIL = []


def session(addr):
    s = socket.create_connection((addr, 5025), timeout=1.5)
    buf = [b'']

    def q(c):
        s.sendall((c + '\n').encode())
        if not c.split(' ')[0].endswith('?'):
            return None
        while b'\n' not in buf[0]:
            try:
                d = s.recv(65536)
            except socket.timeout:
                return '<no reply>'
            if not d:
                return '<closed>'
            buf[0] += d
        line, _, buf[0] = buf[0].partition(b'\n')
        return line.decode('latin-1')
    return q


def expect(what, got, want):
    ok = (want(got) if callable(want) else got == want)
    print('%-4s %-45s %r' % ('ok' if ok else 'FAIL', what, got))
    if not ok:
        FAIL.append(what)


def ping(a):
    return subprocess.run(['ping', '-c1', '-W1', a], capture_output=True).returncode == 0


q = session('198.18.1.1')
expect('*IDN?', q('*IDN?'), 'ANRITSU,MT8870A,6201000001,01.03.00')
expect('long form = key', q(':SYSTem:VERSion?'), q('SYSVER?'))
expect('SYST:LANG?', q('SYST:LANG?'), 'SCPI')
expect('MFSERIAL?/SYSSLOT?', (q('MFSERIAL?'), q('SYSSLOT?')), ('6201234567', '1'))
expect('MFINFO? 6', q('MFINFO? 6'), '1,"Main Frame FPGA"/06.00.01')
expect('SYSTEST? fields', len(q('SYSTEST?').split(',')), 13)
expect('unknown query: no reply', q('NOSUCH?'), '<no reply>')
expect('*ESR? after error', q('*ESR?'), '32')
expect('*ESR? cleared', q('*ESR?'), '0')
q('IPV4_TYPE WRONG')
expect('bad argument -> ESR', q('*ESR?'), '32')
q(':SYSTem:COMMunicate:GPIB:TERMinator CRLF')
expect('write then read (long/key)', q('TRM?'), 'CRLF')
q('DATETIME 2031,05,06,07,08,00')
expect('DATETIME', q('DATETIME?')[:17], '2031,05,06,07,08,')
expect('LOGSIZE? = len(LOGREAD?)', int(q('LOGSIZE?')), len(q('LOGREAD?')))
free0 = int(q('DSIZE? USER').split(',')[1])

f = ftplib.FTP('198.18.1.1', timeout=5)
f.login('quavevex', 'quavevex')
f.storbinary('STOR user/waveform/w.dat', io.BytesIO(b'w' * 5000))
f.storbinary('STOR install/license/l.xml', io.BytesIO(b'<ProductType Value="MT" />\n<SerialNumber Value="6207654321" />\n'))
f.storbinary('STOR install/package/MT8870A_t.inst', io.BytesIO(b'VERSION=01.05.00\n'))
lines = []
f.dir('user/waveform', lines.append)
f.quit()
expect('FTP LIST', lines, lambda l: len(l) == 1 and l[0].endswith(' w.dat'))
expect('DSIZE? free drops', free0 - int(q('DSIZE? USER').split(',')[1]), lambda d: d >= 5000)
expect('KEYCHECK? other unit', q('KEYCHECK? "l.xml"'), '3')
expect('KEYCHECK? missing', q('KEYCHECK? "none.xml"'), '1')

s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
s.settimeout(2)
s.sendto(struct.pack('>14I', 9, 0, 2, 100000, 2, 3, 0, 0, 0, 0, 0x0607AF, 1, 6, 0), ('198.18.2.1', 111))
d, peer = s.recvfrom(100)
expect('GETPORT', (peer[0], struct.unpack('>7I', d)), ('198.18.2.1', (9, 1, 0, 0, 0, 0, 5025)))

expect('FIRMCHECK?', q('FIRMCHECK? "MT8870A_t.inst"'), '0')
q('FIRMUPDATE SINGLE,DIFF')
t0, seen = time.time(), []
while time.time() - t0 < 30:
    up = ping('198.18.1.1')
    if not seen or seen[-1] != up:
        seen.append(up)
    if seen == [True, False, True]:
        break
    time.sleep(0.3)
expect('ping goes and comes back', seen, [True, False, True])
time.sleep(0.5)
q = session('198.18.1.1')
expect('SYSVER? after upgrade', q('SYSVER?'), '01.05.00')
expect('FIRMUPDATE?', q('FIRMUPDATE?'), '0')
expect('SINGLE leaves module 2', session('198.18.1.2')('SYSVER?'), '01.03.00')

q('IPV4_STATIC_ADDR_ALLMODULE "198.18.1.1","198.18.1.22","",""')
q('NETRESTART')
time.sleep(2.5)
expect('NETRESTART moved module 2', (ping('198.18.1.2'), session('198.18.1.22')('SYSSERIAL?')), (False, '6201000002'))
print('FAILED:', FAIL if FAIL else 'none')
sys.exit(1 if FAIL else 0)
