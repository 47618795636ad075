# Stand-in for the Business ERP web service (BUSService.asmx): SOAP 1.1 over HTTP on
# 127.0.0.1:8085, answering the operations the client in src/EvleTraSRV calls. Accounts,
# articles, sessions and saved documents live in the Business database (PostgreSQL `test`,
# see business.sql); a session's open document is kept in memory until SalvaDocumento.
import datetime
import threading
import xml.etree.ElementTree as ET
from decimal import Decimal
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

import psycopg2

NS = 'http://www.vendor.example/BUSService'
SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
DSN = 'host=127.0.0.1 port=55432 user=postgres dbname=test'
LOCK = threading.Lock()
APERTI = {}  # session ID -> {'t': header fields, 'righe': [line fields]}

RESP = ('ID', 'Rifout', 'Esito', 'ErrDesc', 'IsBloccante')


def ok(**campi):
    return dict(campi, Esito=True, IsBloccante=False)


def ko(testo):
    return {'Esito': False, 'ErrDesc': testo, 'IsBloccante': True}


def testo(el, nome, predef=''):
    """Text of the child element named nome (any namespace), or predef when absent."""
    for c in el:
        if c.tag.rsplit('}', 1)[-1] == nome:
            return c.text or ''
    return predef


def intero(el, nome):
    return int(testo(el, nome, '0') or 0)


def decimale(el, nome):
    return Decimal(testo(el, nome, '0') or 0)


def figlio(el, nome):
    for c in el:
        if c.tag.rsplit('}', 1)[-1] == nome:
            return c
    return ET.Element(nome)


def sessione(cur, sid):
    cur.execute('SELECT 1 FROM sessioni WHERE se_id = %s', (sid,))
    return cur.fetchone() is not None


def Inizializza(cur, op):
    cur.execute('INSERT INTO sessioni (se_utente) VALUES (%s) RETURNING se_id', (testo(op, 'utente'),))
    return ok(ID=cur.fetchone()[0])


def EsisteContoCodditt(cur, op):
    sid, conto = intero(op, 'ID'), intero(op, 'conto')
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    cur.execute('SELECT 1 FROM conti WHERE co_conto = %s', (conto,))
    return ok(ID=sid) if cur.fetchone() else ko('Conto %d inesistente' % conto)


def EsisteArticolo(cur, op):
    sid, codart = intero(op, 'ID'), testo(op, 'codart')
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    cur.execute('SELECT 1 FROM articoli WHERE ar_codart = %s', (codart,))
    return ok(ID=sid) if cur.fetchone() else ko('Articolo %s inesistente' % codart)


def SalvaArticolo(cur, op):
    a = figlio(op, 'articolo')
    sid, codart = intero(a, 'ID'), testo(a, 'codart').strip()
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    if not codart:
        return ko('Codice articolo mancante')
    cur.execute(
        'INSERT INTO articoli (ar_codart, ar_codditt, ar_descr, ar_unmis, ar_codiva, ar_controp,'
        ' ar_perqta, ar_gruppo, ar_sottogruppo) VALUES (%s, %s, %s, %s, %s, %s, %s, %s, %s)'
        ' ON CONFLICT (ar_codart) DO UPDATE SET ar_codditt = EXCLUDED.ar_codditt,'
        ' ar_descr = EXCLUDED.ar_descr, ar_unmis = EXCLUDED.ar_unmis, ar_codiva = EXCLUDED.ar_codiva,'
        ' ar_controp = EXCLUDED.ar_controp, ar_perqta = EXCLUDED.ar_perqta,'
        ' ar_gruppo = EXCLUDED.ar_gruppo, ar_sottogruppo = EXCLUDED.ar_sottogruppo',
        (codart, testo(a, 'codditt'), testo(a, 'descr'), testo(a, 'unmis'), intero(a, 'codiva'),
         intero(a, 'controp'), decimale(a, 'perqta'), intero(a, 'gruppo'), intero(a, 'sottogruppo')))
    return ok(ID=sid, Rifout=codart)


def struttura(cur, op):
    return {}


def presente(cur, chiave):
    """Whether testmag already holds the document (type, series, year, number)."""
    cur.execute('SELECT 1 FROM testmag WHERE tm_tipork = %s AND tm_serie = %s AND tm_anno = %s'
                ' AND tm_numdoc = %s', chiave)
    return cur.fetchone() is not None


def NuovoDocumentoEx(cur, op):
    t = figlio(op, 'testata')
    sid = intero(t, 'ID')
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    tipo, serie, numero, conto = testo(t, 'tipo'), testo(t, 'serie'), intero(t, 'numero'), intero(t, 'conto')
    txt = testo(t, 'datadocumentoTXT')
    try:
        data = datetime.datetime.strptime(txt, '%Y%m%d').date() if len(txt) == 8 else None
    except ValueError:
        data = None
    if data is None:
        return ko('Data documento non valida: %r (attesa aaaammgg)' % txt)
    if not tipo or numero <= 0:
        return ko('Tipo o numero del documento mancante')
    cur.execute('SELECT 1 FROM conti WHERE co_conto = %s', (conto,))
    if not cur.fetchone():
        return ko('Conto %d inesistente' % conto)
    if presente(cur, (tipo, serie, data.year, numero)):
        return ko('Documento %s/%s/%d/%d già presente' % (tipo, serie, data.year, numero))
    APERTI[sid] = {'righe': [], 't': (
        tipo, serie, data.year, numero, data, testo(t, 'codditt'), conto, intero(t, 'codpaga'),
        intero(t, 'agente'), intero(t, 'tipobf'), testo(t, 'riferim', None),
        testo(t, 'riferimpa', None), testo(t, 'cig', None), testo(t, 'cup', None))}
    return ok(ID=sid, Rifout='%s/%s/%d/%d' % (tipo, serie, data.year, numero))


def NuovaRigaDocumentoEx(cur, op):
    r = figlio(op, 'riga')
    sid, codart = intero(r, 'ID'), testo(r, 'codart')
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    doc = APERTI.get(sid)
    if doc is None:
        return ko('Nessun documento aperto nella sessione %d' % sid)
    cur.execute('SELECT 1 FROM articoli WHERE ar_codart = %s', (codart,))
    if not cur.fetchone():
        return ko('Articolo %s inesistente' % codart)
    n = len(doc['righe']) + 1
    doc['righe'].append((n, codart, testo(r, 'descr'), testo(r, 'note'), testo(r, 'unmis'),
                         decimale(r, 'quant'), decimale(r, 'prezzo'), decimale(r, 'sconto1'),
                         intero(r, 'codiva'), intero(r, 'magaz')))
    return ok(ID=sid, Rifout=str(n))


def SalvaDocumento(cur, op):
    sid = intero(op, 'ID')
    if not sessione(cur, sid):
        return ko('Sessione %d inesistente' % sid)
    doc = APERTI.get(sid)
    if doc is None:
        return ko('Nessun documento aperto nella sessione %d' % sid)
    t = doc['t']
    if presente(cur, t[:4]):
        return ko('Documento %s/%s/%d/%d già presente' % t[:4])
    cur.execute(
        "INSERT INTO testmag (tm_tipork, tm_serie, tm_anno, tm_numdoc, tm_numfat, tm_flfatt, tm_datdoc,"
        " tm_codditt, tm_conto, tm_codpaga, tm_agente, tm_tipobf, tm_riferim, tm_riferimpa, tm_cig, tm_cup)"
        " VALUES (%s, %s, %s, %s, NULL, 'N', %s, %s, %s, %s, %s, %s, %s, %s, %s, %s)", t)
    for riga in doc['righe']:
        cur.execute(
            'INSERT INTO righemag (rm_tipork, rm_serie, rm_anno, rm_numdoc, rm_riga, rm_codart, rm_descr,'
            ' rm_note, rm_unmis, rm_quant, rm_prezzo, rm_sconto1, rm_codiva, rm_magaz)'
            ' VALUES (%s, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s, %s)', t[:4] + riga)
    del APERTI[sid]
    return ok(ID=sid, Rifout='%s/%s/%d/%d' % t[:4])


OPERAZIONI = {f.__name__: f for f in (Inizializza, EsisteContoCodditt, EsisteArticolo, SalvaArticolo,
                                      NuovoDocumentoEx, NuovaRigaDocumentoEx, SalvaDocumento)}
for _nome in ('GetStrutturaArticoloEx', 'GetStrutturaTestataDocumentoEx', 'GetStrutturaRigaDocumentoEx'):
    OPERAZIONI[_nome] = struttura


def busta(contenuto):
    env = ET.Element('{%s}Envelope' % SOAP)
    ET.SubElement(env, '{%s}Body' % SOAP).append(contenuto)
    return b'<?xml version="1.0" encoding="utf-8"?>' + ET.tostring(env)


def risposta(nome, campi):
    el = ET.Element('{%s}%sResponse' % (NS, nome))
    res = ET.SubElement(el, '{%s}%sResult' % (NS, nome))
    for k in (RESP if campi else ()):
        if campi.get(k) is not None:
            v = campi[k]
            ET.SubElement(res, '{%s}%s' % (NS, k)).text = ('true' if v else 'false') if isinstance(v, bool) else str(v)
    return busta(el)


def fault(codice, testo_errore):
    el = ET.Element('{%s}Fault' % SOAP)
    ET.SubElement(el, 'faultcode').text = 'soap:' + codice
    ET.SubElement(el, 'faultstring').text = testo_errore
    return busta(el)


class Gestore(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def do_POST(self):
        corpo = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        try:
            body = ET.fromstring(corpo).find('{%s}Body' % SOAP)
            op = body[0]
            nome = op.tag.rsplit('}', 1)[-1]
            if nome not in OPERAZIONI:
                raise LookupError('Operazione sconosciuta: ' + nome)
        except Exception as e:
            return self.manda(500, fault('Client', str(e)))
        try:
            with LOCK:
                cnn = psycopg2.connect(DSN)
                try:
                    with cnn, cnn.cursor() as cur:
                        campi = OPERAZIONI[nome](cur, op)
                finally:
                    cnn.close()
        except Exception as e:
            return self.manda(500, fault('Server', '%s: %s' % (type(e).__name__, e)))
        self.manda(200, risposta(nome, campi))

    def manda(self, stato, dati):
        self.send_response(stato)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(dati)))
        self.end_headers()
        self.wfile.write(dati)


if __name__ == '__main__':
    ET.register_namespace('soap', SOAP)
    ET.register_namespace('b', NS)
    ThreadingHTTPServer(('127.0.0.1', 8085), Gestore).serve_forever()
