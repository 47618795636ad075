#!/usr/bin/python3
"""Stand-in for the SARA server: a PostgreSQL wire-protocol proxy on 127.0.0.1:55433 in front of
PostgreSQL 127.0.0.1:55432 (database sara). Everything passes through unchanged except the query
text of simple Query ('Q') and Parse ('P') messages, where the two forms of SARA's dialect that
PostgreSQL cannot run are rewritten:
  CONVERT(x,SQL_FLOAT)                    -> CAST(x AS double precision)
  FROM A AS DB, B LEFT OUTER JOIN C ON ... -> FROM A AS DB CROSS JOIN B LEFT OUTER JOIN C ON ...
(the comma of a FROM list that a JOIN follows binds looser than the JOIN in PostgreSQL, so the
JOIN's ON could not see the tables before the comma; CROSS JOIN keeps them in scope)."""
import re
import socket
import socketserver
import struct
import threading

LISTEN = ('127.0.0.1', 55433)
UPSTREAM = ('127.0.0.1', 55432)

LITERAL = re.compile(r"'(?:[^']|'')*'")
CONVERT = re.compile(r'\bCONVERT\s*\(', re.I)
NAME = r'[A-Za-z_][\w$]*(?:\.[A-Za-z_][\w$]*)*'
KEYWORD = r'(?:LEFT|RIGHT|FULL|INNER|CROSS|NATURAL|JOIN|ON|WHERE|GROUP|ORDER|HAVING)\b'
TABLE = rf'{NAME}(?:\s+(?:AS\s+)?(?!{KEYWORD}){NAME})?'
COMMA_JOIN = re.compile(
    rf'\bFROM\s+({TABLE}(?:\s*,\s*{TABLE})+)'
    rf'(?=\s+(?:(?:(?:LEFT|RIGHT|FULL)(?:\s+OUTER)?|INNER|CROSS)\s+)?JOIN\b)', re.I)


def convert_float(sql):
    """CONVERT(x,SQL_FLOAT) -> CAST(x AS double precision); innermost (rightmost) first."""
    for m in reversed(list(CONVERT.finditer(sql))):
        depth, comma = 0, None
        for i in range(m.end(), len(sql)):
            c = sql[i]
            if c == '(':
                depth += 1
            elif c == ',' and depth == 0 and comma is None:
                comma = i
            elif c == ')':
                if depth == 0:
                    break
                depth -= 1
        else:
            continue
        if comma is not None and sql[comma + 1:i].strip().upper() == 'SQL_FLOAT':
            sql = f'{sql[:m.start()]}CAST({sql[m.end():comma].strip()} AS double precision){sql[i + 1:]}'
    return sql


def rewrite(sql):
    literals = []

    def hide(m):
        literals.append(m.group(0))
        return f'\0{len(literals) - 1}\0'
    sql = LITERAL.sub(hide, sql)
    sql = convert_float(sql)
    sql = COMMA_JOIN.sub(lambda m: 'FROM ' + re.sub(r'\s*,\s*', ' CROSS JOIN ', m.group(1)), sql)
    return re.sub(r'\0(\d+)\0', lambda m: literals[int(m.group(1))], sql)


def recv_exact(sock, n):
    data = b''
    while len(data) < n:
        part = sock.recv(n - len(data))
        if not part:
            raise ConnectionError('closed')
        data += part
    return data


def rewrite_message(kind, body):
    """Returns the body of a Q or P message with its query text rewritten."""
    if kind == b'Q':
        return rewrite(body[:-1].decode('utf-8', 'surrogateescape')).encode('utf-8', 'surrogateescape') + b'\0'
    name_end = body.index(b'\0')
    query_end = body.index(b'\0', name_end + 1)
    query = rewrite(body[name_end + 1:query_end].decode('utf-8', 'surrogateescape'))
    return body[:name_end + 1] + query.encode('utf-8', 'surrogateescape') + body[query_end:]


def pipe(src, dst):
    try:
        while True:
            data = src.recv(65536)
            if not data:
                break
            dst.sendall(data)
    except OSError:
        pass
    for s in (src, dst):
        try:
            s.shutdown(socket.SHUT_RDWR)
        except OSError:
            pass


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        client = self.request
        try:
            while True:  # startup phase: untyped messages
                head = recv_exact(client, 8)
                length, code = struct.unpack('!ii', head)
                packet = head + recv_exact(client, length - 8)
                if code in (80877103, 80877104):  # SSLRequest, GSSENCRequest: not offered
                    client.sendall(b'N')
                    continue
                break
            with socket.create_connection(UPSTREAM) as server:
                server.sendall(packet)
                if code == 80877102:  # CancelRequest: hand it on, the key is the server's own
                    return
                threading.Thread(target=pipe, args=(server, client), daemon=True).start()
                while True:  # typed messages from the client
                    kind = recv_exact(client, 1)
                    length = struct.unpack('!i', recv_exact(client, 4))[0]
                    body = recv_exact(client, length - 4)
                    if kind in (b'Q', b'P'):
                        body = rewrite_message(kind, body)
                    server.sendall(kind + struct.pack('!i', len(body) + 4) + body)
        except (ConnectionError, OSError):
            pass


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == '__main__':
    with Server(LISTEN, Handler) as srv:
        srv.serve_forever()
