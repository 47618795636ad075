#!/usr/bin/python3
"""Stand-in for SQL Server (not the real server): speaks TDS 7.4 without encryption on 127.0.0.1:1433
and hands every statement, translated from the program's T-SQL, to PostgreSQL (127.0.0.1:55432, user
postgres), one PostgreSQL connection per client connection, in autocommit. The login's catalog names
the database (EvleTra -> evletra, TEST -> test). It serves what Mono's System.Data.SqlClient sends
for EvleTra: pre-login, login, SQL batches, sp_executesql, SqlBulkCopy."""
import datetime, decimal, os, re, socketserver, struct
import psycopg2

PG = dict(host='127.0.0.1', port=55432, user='postgres')
COLL = bytes.fromhex('0904d00034')      # Latin1_General_CI_AS
MORE, ERR, COUNT = 0x01, 0x02, 0x10
CMD = {'select': 0xC1, 'insert': 0xC3, 'delete': 0xC4, 'update': 0xC5}
WORD = re.compile(r'[A-Za-z_]\w*')


def case_map(text):
    """SQL Server returns names as declared, PostgreSQL folds them: keep the declared spelling,
    an alias (AS x) first, else the one with most capitals."""
    m, best = {}, {}
    text = re.sub(r"--[^\n]*|'[^']*'", ' ', text)
    for alias, w in re.findall(r'(?i)(\bAS\s+)?\[?([A-Za-z_]\w*)', text):
        k, rank = w.lower(), (bool(alias), sum(c.isupper() for c in w))
        if rank > best.get(k, (False, -1)):
            best[k], m[k] = rank, w
    return m


try:
    SCHEMA = case_map(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), '../../sql/EvleTra.sql')).read())
except OSError:
    SCHEMA = {}

# ---------------------------------------------------------------- T-SQL -> PostgreSQL

def split_from(frm):
    """'t INNER JOIN a ON c1 LEFT JOIN b ON c2' -> ('t', ['a LEFT JOIN b ON c2'], ['c1'])."""
    parts = re.split(r'(?i)\s+(INNER\s+JOIN|LEFT\s+(?:OUTER\s+)?JOIN|JOIN)\s+', frm.strip())
    items, conds = [], []
    for kind, body in zip(parts[1::2], parts[2::2]):
        tbl, on = re.split(r'(?i)\s+ON\s+', body, maxsplit=1)
        if kind.upper().startswith('LEFT'):
            if not items:
                raise ValueError('LEFT JOIN on the target table is not supported')
            items[-1] += ' LEFT JOIN %s ON %s' % (tbl, on)
        else:
            items.append(tbl)
            conds.append(on)
    return parts[0], items, conds


def where(conds):
    conds = [c for c in conds if c]
    return ' WHERE ' + ' AND '.join('(%s)' % c for c in conds) if conds else ''


def rewrite(s):
    """One statement, string literals already replaced by \\0n\\0."""
    s = re.sub(r'(?is)SELECT\s+((?:(?!\bSELECT\b).)*?)\s+AS\s+\[text\(\)\]\s+FROM\s+(.*?)'
               r'(?:\s+ORDER\s+BY\s+(.*?))?\s+FOR\s+XML\s+PATH\s*\(\s*\0\d+\0\s*\)',
               lambda m: "SELECT string_agg(%s, ''%s) FROM %s" % (
                   m.group(1), ' ORDER BY ' + m.group(3) if m.group(3) else '', m.group(2)), s)
    s = re.sub(r'(?i)\[dbo\]\.|\bdbo\.', '', s)
    s = re.sub(r'(?<=\w)\[', ' [', s)
    s = re.sub(r'\[([^\]]*)\]', r'\1', s)
    s = re.sub(r'(?i)@@trancount', '0', s)
    s = re.sub(r'(?i)(?<![\w.])CHAR\s*\(\s*(\d+)\s*\)', r'chr(\1)', s)
    s = re.sub(r'(\0\d+\0|chr\(\d+\))\s*\+', r'\1 ||', s)
    s = re.sub(r'\+\s*(\0\d+\0|chr\(\d+\))', r'|| \1', s)
    s = re.sub(r'@(\w+)', lambda m: '\1%s\1' % m.group(1).lower(), s)
    m = re.match(r'(?is)\s*UPDATE\s+(\w+)\s+SET\s+((?:(?!\bWHERE\b).)*?)\s+FROM\s+(.*?)(?:\s+WHERE\s+(.*))?$', s)
    if m:
        first, items, conds = split_from(m.group(3))
        if m.group(1).lower() not in first.lower().split():
            raise ValueError('UPDATE ... FROM must start with the updated table')
        return 'UPDATE %s SET %s%s%s' % (first, m.group(2), ' FROM ' + ', '.join(items) if items else '',
                                          where(conds + [m.group(4)]))
    m = re.match(r'(?is)\s*DELETE\s+(?:FROM\s+)?(\w+)\s+FROM\s+(.*?)(?:\s+WHERE\s+(.*))?$', s)
    if m:
        first, items, conds = split_from(m.group(2))
        return 'DELETE FROM %s%s%s' % (first, ' USING ' + ', '.join(items) if items else '',
                                       where(conds + [m.group(3)]))
    return s


def statements(sql):
    """Splits a batch into (original, translated) statements, translated for psycopg2's %(name)s."""
    lits = []

    def keep(m):
        lits.append(m.group(1))
        return '\0%d\0' % (len(lits) - 1)
    s = re.sub(r"(?:(?<!\w)N)?('(?:[^']|'')*')", keep, sql)
    back = lambda t: re.sub(r'\0(\d+)\0', lambda m: lits[int(m.group(1))], t)
    out = []
    for st in re.split(r'(?i)(\bSET\s+\w+\s+(?:ON|OFF)\b|;)|(?=\bEXEC(?:UTE)?\b)', s):
        if st and st.strip() and st != ';':
            pg = back(rewrite(st.strip())).replace('%', '%%')
            out.append((back(st.strip()), re.sub('\1(\\w+)\1', r'%(\1)s', pg)))
    return out

# ---------------------------------------------------------------- TDS values

def bvar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def usvar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def varbin(b):
    return struct.pack('<H', len(b)) + b


def plp(b):
    return struct.pack('<QI', len(b), len(b)) + b + b'\0\0\0\0' if b else struct.pack('<QI', 0, 0)


def numsize(prec):
    return 5 if prec <= 9 else 9 if prec <= 19 else 13 if prec <= 28 else 17


def column(desc, values):
    """(TYPE_INFO, encoder) for a PostgreSQL result column."""
    t = desc.type_code
    if t in (20, 21, 23):
        n = {20: 8, 21: 2, 23: 4}[t]
        return bytes([0x26, n]), lambda v: bytes([n]) + v.to_bytes(n, 'little', signed=True)
    if t in (700, 701):
        n, f = (4, '<Bf') if t == 700 else (8, '<Bd')
        return bytes([0x6D, n]), lambda v: struct.pack(f, n, v)
    if t == 16:
        return b'\x68\x01', lambda v: bytes([1, v])
    if t == 1700:
        prec, scale = desc.precision, desc.scale
        if prec is None or prec > 38:
            scale = min(38, max([-v.as_tuple().exponent for v in values if v is not None and v.is_finite()] + [0]))
            prec = 38
        n = numsize(prec)

        def num(v):
            i = int(v.scaleb(scale).to_integral_value(decimal.ROUND_HALF_UP))
            return bytes([n, i >= 0]) + abs(i).to_bytes(n - 1, 'little')
        return bytes([0x6C, 17, prec, scale]), num      # SQL Server always declares 17
    if t == 1082:
        return b'\x28', lambda v: b'\x03' + (v.toordinal() - 1).to_bytes(3, 'little')
    if t == 17:
        return b'\xA5\x40\x1F', lambda v: varbin(bytes(v))
    size = desc.internal_size if t == 1043 and desc.internal_size > 0 else 0
    if not size:
        size = 4000 if max([len(str(v)) for v in values if v is not None] + [0]) <= 4000 else 0
    if size and size <= 4000:
        return b'\xE7' + struct.pack('<H', 2 * size) + COLL, lambda v: varbin(str(v).encode('utf-16-le'))
    return b'\xE7\xFF\xFF' + COLL, lambda v: plp(str(v).encode('utf-16-le'))


NULLS = {0x28: b'\0', 0x26: b'\0', 0x6D: b'\0', 0x68: b'\0', 0x6C: b'\0', 0xA5: b'\xFF\xFF', 0xE7: b'\xFF\xFF'}


def result(cur, names):
    rows = cur.fetchall()
    cols = [column(d, [r[i] for r in rows]) for i, d in enumerate(cur.description)]
    nulls = [b'\xFF' * 8 if ti[1:3] == b'\xFF\xFF' else NULLS[ti[0]] for ti, _ in cols]
    out = [b'\x81', struct.pack('<H', len(cols))]
    for d, (ti, _) in zip(cur.description, cols):
        name = '' if d.name == '?column?' else names.get(d.name) or SCHEMA.get(d.name, d.name)
        out += [struct.pack('<IH', 0, 0x09), ti, bvar(name)]
    for r in rows:
        out.append(b'\xD1')
        out += [nul if v is None else enc(v) for v, (_, enc), nul in zip(r, cols, nulls)]
    return b''.join(out), len(rows)


class Reader:
    def __init__(self, b, p=0):
        self.b, self.p = b, p

    def take(self, n):
        self.p += n
        return self.b[self.p - n:self.p]

    def u(self, f):
        return struct.unpack('<' + f, self.take(struct.calcsize('<' + f)))[0]

    def typeinfo(self):
        t = self.u('B')
        fixed = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3B: 4, 0x3E: 8}
        if t in fixed:
            return t, fixed[t], 0
        if t in (0x26, 0x68, 0x6D):
            return t, self.u('B'), 0
        if t == 0x28:
            return t, 3, 0
        if t in (0x6A, 0x6C):
            n, _, scale = self.take(3)
            return t, n, scale
        if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
            n = self.u('H')
            if t not in (0xA5, 0xAD):
                self.take(5)
            return t, n, 0
        raise ValueError('TDS type 0x%02X not supported' % t)

    def value(self, ti):
        t, n, scale = ti
        if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
            if n == 0xFFFF:                     # PLP
                if self.u('Q') == 0xFFFFFFFFFFFFFFFF:
                    return None
                b = b''
                while True:
                    k = self.u('I')
                    if not k:
                        break
                    b += self.take(k)
            else:
                k = self.u('H')
                if k == 0xFFFF:
                    return None
                b = self.take(k)
            if t in (0xA5, 0xAD):
                return bytes(b)
            s = b.decode('utf-16-le') if t in (0xE7, 0xEF) else b.decode('cp1252')
            width = n // 2 if t == 0xEF else n if t == 0xAF else 0
            return s.ljust(width)               # nchar(n) / char(n) are padded, as SQL Server does
        if t in (0x26, 0x68, 0x6D, 0x6A, 0x6C, 0x28):
            n = self.u('B')
            if not n:
                return None
        b = self.take(n)
        if t == 0x28:
            return datetime.date.fromordinal(int.from_bytes(b, 'little') + 1)
        if t in (0x6A, 0x6C):
            v = decimal.Decimal(int.from_bytes(b[1:], 'little')).scaleb(-scale)
            return v if b[0] else -v
        if t in (0x3B, 0x3E, 0x6D):
            return struct.unpack('<f' if n == 4 else '<d', b)[0]
        if t in (0x32, 0x68):
            return bool(b[0])
        return int.from_bytes(b, 'little', signed=t != 0x30)

# ---------------------------------------------------------------- the connection


def done(tok, status, cmd=0, count=0):
    return struct.pack('<BHHQ', tok, status, cmd, count)


def error(msg, number=50000):
    body = struct.pack('<iBB', number, 1, 16) + usvar(msg[:2000]) + bvar('EVLETRA') + bvar('') + struct.pack('<i', 1)
    return b'\xAA' + struct.pack('<H', len(body)) + body


def envchange(kind, new, old=b'\0'):
    body = bytes([kind]) + new + old
    return b'\xE3' + struct.pack('<H', len(body)) + body


class Session(socketserver.BaseRequestHandler):
    def recv(self, n):
        b = b''
        while len(b) < n:
            k = self.request.recv(n - len(b))
            if not k:
                raise EOFError
            b += k
        return b

    def message(self):
        data, first = b'', None
        while True:
            typ, status, length = struct.unpack('>BBH', self.recv(4))
            self.recv(4)
            data += self.recv(length - 8)
            first = status if first is None else first
            if status & 1:
                return typ, first, data

    def send(self, payload, typ=4):
        step = self.size - 8
        chunks = [payload[i:i + step] for i in range(0, len(payload), step)] or [b'']
        for i, c in enumerate(chunks):
            last = i == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', typ, last, len(c) + 8, 0, (i + 1) % 256, 0) + c)

    def handle(self):
        self.size, self.pg, self.fmtonly, self.bulk = 4096, None, False, None
        try:
            while True:
                typ, status, data = self.message()
                if status & 0x18:               # pooled connection reset
                    self.fmtonly = False
                try:
                    self.dispatch(typ, data)
                except (EOFError, ConnectionError):
                    raise
                except Exception as e:          # a message this stand-in cannot read
                    self.send(error('SQL Server stand-in: %s' % e) + done(0xFD, ERR))
        except (EOFError, ConnectionError):
            pass
        finally:
            if self.pg:
                self.pg.close()

    def dispatch(self, typ, data):
        if typ == 0x12:
            self.prelogin()
        elif typ == 0x10:
            self.login(data)
        elif typ == 0x01:
            r = Reader(data, struct.unpack_from('<I', data)[0])
            self.send(self.run(r.b[r.p:].decode('utf-16-le'), {}, False))
        elif typ == 0x03:
            self.send(self.rpc(data))
        elif typ == 0x07:
            self.send(self.bulkload(data))
        elif typ == 0x06:
            self.send(done(0xFD, 0x20))
        else:
            raise ValueError('TDS message %d not supported' % typ)

    def prelogin(self):
        opts = [(0, bytes([11, 0, 0x0C, 0x38, 0, 0])), (1, b'\x02'), (2, b'\0'), (4, b'\0')]
        head, body, off = b'', b'', 5 * len(opts) + 1
        for k, v in opts:
            head += struct.pack('>BHH', k, off + len(body), len(v))
            body += v
        self.send(head + b'\xFF' + body)

    def login(self, d):
        self.size = struct.unpack_from('<I', d, 8)[0] or 4096
        off, n = struct.unpack_from('<HH', d, 68)
        db = d[off:off + 2 * n].decode('utf-16-le')
        try:
            self.pg = psycopg2.connect(dbname=db.lower(), **PG)
            self.pg.autocommit = True
        except psycopg2.Error as e:
            self.send(error(str(e).strip(), 4060) + done(0xFD, ERR))
            return
        ack = b'\x01\x74\x00\x00\x04' + bvar('Microsoft SQL Server') + bytes([11, 0, 0x0C, 0x38])
        self.send(envchange(1, bvar(db)) + envchange(7, bytes([5]) + COLL)
                  + envchange(4, bvar(str(self.size)), bvar(str(self.size)))
                  + b'\xAD' + struct.pack('<H', len(ack)) + ack + done(0xFD, 0))

    def rpc(self, data):
        r = Reader(data, struct.unpack_from('<I', data)[0])
        n = r.u('H')
        proc = r.u('H') if n == 0xFFFF else r.take(2 * n).decode('utf-16-le')
        r.take(2)
        args = []
        while r.p < len(r.b) and r.b[r.p] not in (0x80, 0xFF):
            name = r.take(2 * r.u('B')).decode('utf-16-le')
            r.take(1)
            args.append((name.lstrip('@').lower(), r.value(r.typeinfo())))
        if proc not in (10, 'sp_executesql') or not args:
            return error('only sp_executesql is supported') + done(0xFE, ERR)
        return self.run(args[0][1], dict(args[2:]), True)

    def run(self, sql, params, rpc):
        """Each statement's results and DONE (DONEINPROC inside sp_executesql); a failure ends the
        batch with an ERROR token."""
        out, err = [], b''
        try:
            for orig, pg in statements(sql):
                out.append(self.statement(orig, pg, params))
        except Exception as e:
            err = error(e.diag.message_primary or str(e) if isinstance(e, psycopg2.Error) else str(e))
        tok, more = (0xFF, MORE) if rpc else (0xFD, MORE if err else 0)
        body = b''.join(b + done(tok, st | (MORE if i < len(out) - 1 else more), cmd, n)
                        for i, (b, st, cmd, n) in enumerate(out))
        if err:
            return body + err + done(0xFE if rpc else 0xFD, ERR)
        return body + b'\x79\0\0\0\0' + done(0xFE, 0) if rpc else body or done(0xFD, 0)

    def statement(self, orig, pg, params):
        m = re.match(r'(?i)SET\s+(\w+)\s+(ON|OFF)$', orig)
        if m:
            if m.group(1).upper() == 'FMTONLY':
                self.fmtonly = m.group(2).upper() == 'ON'
            return b'', 0, 0, 0
        m = re.match(r'(?is)insert\s+bulk\s+(\S+?)\s*\(.*?\)(.*)', pg)
        if m:
            self.bulk = (m.group(1), 'KEEP_NULLS' in m.group(2).upper())
            return b'', 0, 0, 0
        m = re.match(r"(?is)EXEC(?:UTE)?\s+\S*sp_tablecollations\w*\s+'(.*)'$", pg)
        if m:
            params = {'t': re.sub(r'[\[\]]', '', m.group(1).replace("''", "'").split('.')[-1]).lower()}
            pg = ('SELECT a.attnum::int AS colid, a.attname AS name, NULL::bytea AS tds_collation,'
                  ' NULL::varchar AS collation_name FROM pg_attribute a WHERE a.attrelid = %(t)s::regclass'
                  ' AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum')
        elif self.fmtonly and re.match(r'(?i)SELECT\b', pg):
            pg = 'SELECT * FROM (%s) _f LIMIT 0' % pg
        cur = self.pg.cursor()
        cur.execute(pg, params)
        if cur.description:
            names = {}
            for w in WORD.findall(re.sub(r"'(?:[^']|'')*'", ' ', orig)):
                names.setdefault(w.lower(), w)
            body, count = result(cur, names)
            return body, COUNT, CMD['select'], count
        verb = pg.split(None, 1)[0].lower()
        return b'', COUNT if verb in CMD else 0, CMD.get(verb, 0), max(cur.rowcount, 0)

    def bulkload(self, data):
        """BULK LOAD after 'insert bulk T': COLMETADATA, ROWs, DONE; NULL takes the column default
        unless KEEP_NULLS, as SqlBulkCopy's insert bulk does."""
        table, keepnulls = self.bulk or (None, False)
        r, cols, rows = Reader(data), [], []
        try:
            while r.p < len(r.b):
                tok = r.u('B')
                if tok == 0x81:
                    for _ in range(r.u('H')):
                        r.take(6)
                        ti = r.typeinfo()
                        cols.append((r.take(2 * r.u('B')).decode('utf-16-le'), ti))
                elif tok == 0xD1:
                    rows.append([(name, r.value(ti)) for name, ti in cols])
                else:
                    break
            cur = self.pg.cursor()
            cur.execute('BEGIN')                # one insert bulk is all or nothing
            for row in rows:
                row = [(n, v) for n, v in row if v is not None or keepnulls]
                cur.execute('INSERT INTO %s (%s) VALUES (%s)' % (
                    table, ', '.join('"%s"' % n.lower().replace('"', '""') for n, _ in row),
                    ', '.join(['%s'] * len(row))) if row else 'INSERT INTO %s DEFAULT VALUES' % table,
                    [v for _, v in row])
            cur.execute('COMMIT')
        except Exception as e:
            self.pg.cursor().execute('ROLLBACK')
            return error(e.diag.message_primary if isinstance(e, psycopg2.Error) else str(e)) + done(0xFD, ERR)
        finally:
            self.bulk = None
        return done(0xFD, COUNT, CMD['insert'], len(rows))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = daemon_threads = True


if __name__ == '__main__':
    Server(('127.0.0.1', 1433), Session).serve_forever()
