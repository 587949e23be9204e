"""Stand-in for the Fetion SMS gateway http://sms.api.bz/fetion.php, which signs in to Fetion and sends
a text message to a phone. It sends nothing: reached as an HTTP proxy (http_proxy=http://127.0.0.1:PORT),
it prints the sender, recipient and message of each GET of /fetion.php and answers with what it took.

Usage: python3 stubs/fetion_gateway.py [PORT]   (default 8080)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit


class Gateway(BaseHTTPRequestHandler):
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
