#!/usr/bin/env python3
"""Stand-in for the Internet, which these machines cannot reach: an HTTP proxy on 127.0.0.1 that answers
the IP-check pages, the 18 DNS providers' update URLs and the vendor's information page.

Usage: python3 stubs/internet.py [port]   (default 8080)
Point the programs at it with their own proxy setting: Use Proxy, address 127.0.0.1, this port.
GET http://127.0.0.1:<port>/records lists the records that arrived, one "name ip" line each.
HTTPS providers are reached by CONNECT: TLS with a certificate signed by a CA made here on the first
start (stubs/certs/, kept out of git) and added to Mono's trust store with cert-sync --user, keeping the
certificates the store already holds.
"""
import os
import ssl
import subprocess
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
CERTS = os.path.join(HERE, 'certs')
HTTPS_HOSTS = ['members.dyndns.org', 'updates.opendns.com', 'nic.changeip.com',
               'www.dtdns.com', 'www.dnsmadeeasy.com', 'www.dnspark.net']

records = {}
records_lock = threading.Lock()


def make_certificates():
    """The CA and one certificate for all the HTTPS providers' host names, made once; each CA is named apart,
    since Mono's trust store keeps one certificate a name."""
    ca, key, cert = (os.path.join(CERTS, name) for name in ('ca.pem', 'server.key', 'server.pem'))
    if not os.path.exists(cert):
        os.makedirs(CERTS, exist_ok=True)
        ca_key, csr, ext = (os.path.join(CERTS, name) for name in ('ca.key', 'server.csr', 'server.ext'))
        with open(ext, 'w') as f:
            f.write('subjectAltName=' + ','.join('DNS:' + host for host in HTTPS_HOSTS) + '\n')
        run = lambda *args: subprocess.run(['openssl'] + list(args), check=True, capture_output=True)
        run('req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '3650', '-subj', '/CN=DDNS stand-in CA ' + os.urandom(4).hex(),
            '-keyout', ca_key, '-out', ca)
        run('req', '-newkey', 'rsa:2048', '-nodes', '-subj', '/CN=' + HTTPS_HOSTS[0], '-keyout', key, '-out', csr)
        run('x509', '-req', '-days', '3650', '-in', csr, '-CA', ca, '-CAkey', ca_key, '-CAcreateserial',
            '-extfile', ext, '-out', cert)
    # cert-sync takes its file as the whole trusted list: hand it the user's trusted certificates as well as the CA
    store = os.path.join(os.environ.get('XDG_CONFIG_HOME') or os.path.expanduser('~/.config'), '.mono', 'new-certs', 'Trust')
    trusted = [os.path.join(store, name) for name in os.listdir(store)] if os.path.isdir(store) else []
    bundle = os.path.join(CERTS, 'trusted.pem')
    with open(bundle, 'w') as out:
        for name in trusted + [ca]:
            with open(name) as f:
                out.write(f.read() + '\n')
    subprocess.run(['cert-sync', '--user', bundle], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


def record_name(query):
    """The record a provider's update names: its host, else its id, else the login it carries."""
    for key in ('hostname', 'host'):
        if query.get(key):
            return query[key]
    if query.get('HostName'):
        return query['HostName'] + ('.' + query['Zone'] if query.get('Zone') else '')
    if query.get('id'):
        return query['id']
    for key in ('username', 'email'):
        if query.get(key):
            return query[key]
    for key, value in query.items():
        if value == '' and '-' in key:  # MyDyn.de: ?<login>-<password>
            return key.split('-', 1)[0]


class Internet(BaseHTTPRequestHandler):
    tunnel = None

    def do_CONNECT(self):
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.wfile.flush()
        self.connection = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile('rb')
        self.wfile = self.connection.makefile('wb')
        self.tunnel = 'https://' + self.path.split(':')[0]
        self.close_connection = False

    def do_GET(self):
        url = urlsplit(self.path if self.path.startswith('http://') else (self.tunnel or '') + self.path)
        caller = self.client_address[0]
        host = (url.hostname or '').lower()
        if not host and url.path == '/records':
            with records_lock:
                return self.answer(''.join('%s %s\n' % item for item in sorted(records.items())))
        if url.path.endswith('/myip.php') or host == 'www.whatismyip.com':
            return self.answer(caller)
        if url.path.startswith('/information/info.htm'):
            with open(os.path.join(HERE, 'info.html'), encoding='utf-8') as page:
                return self.answer(page.read(), 'text/html')
        query = dict(parse_qsl(url.query, keep_blank_values=True))
        name = record_name(query)
        if not host or not name:
            return self.answer('not found', status=404)
        ip = query.get('myip') or query.get('ip') or query.get('dnsto') or query.get('address') or caller
        with records_lock:
            changed = records.get(name) != ip
            records[name] = ip
        self.answer(('good %s' if changed else 'nochg %s') % ip)

    def log_message(self, format, *args):
        pass

    def answer(self, text, content_type='text/plain', status=200):
        body = text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', content_type + '; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Internet)
    server.tls = make_certificates()
    server.serve_forever()
