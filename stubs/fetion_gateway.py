"""Stand-in for the Fetion SMS gateway https://sms.api.bz/fetion.php, which signs in to Fetion and sends
a text message to a phone. It sends nothing: reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT),
it takes each CONNECT through TLS, prints the sender, recipient and message of each GET of /fetion.php
and answers with what it took. At each start it makes a new certificate for sms.api.bz with openssl and
a Mono trust store that holds it, both in /tmp/fetion_gateway; Mono reads that store with
XDG_CONFIG_HOME=/tmp/fetion_gateway.

Usage: python3 stubs/fetion_gateway.py [PORT]   (default 8080)
"""
import os
import shutil
import ssl
import subprocess
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

folder = "/tmp/fetion_gateway"
key, certificate = os.path.join(folder, "key.pem"), os.path.join(folder, "certificate.pem")
shutil.rmtree(folder, ignore_errors=True)
os.makedirs(folder)
subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-subj", "/CN=sms.api.bz",
                "-keyout", key, "-out", certificate], check=True, stderr=subprocess.DEVNULL)
subprocess.run(["cert-sync", "--quiet", "--user", certificate], check=True, env=dict(os.environ, XDG_CONFIG_HOME=folder))
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(certificate, key)


class Gateway(BaseHTTPRequestHandler):
    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.request = tls.wrap_socket(self.connection, server_side=True)
        self.setup()
        self.close_connection = False

    def do_GET(self):
        url = urlsplit(self.path)
        if url.path != "/fetion.php":
            self.send_error(404)
            return
        fields = parse_qs(url.query, keep_blank_values=True)
        sender, sendto, message = (fields.get(name, [""])[0] for name in ("username", "sendto", "message"))
        print("%s -> %s: %s" % (sender, sendto, message), flush=True)
        body = ("已发送给 %s：%s" % (sendto, message)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Gateway).serve_forever()
