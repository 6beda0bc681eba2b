#!/usr/bin/env python3
# Stand-in for the seller's version service (ValdaLor.Code.Internet.SendVersion): a small web server on 127.0.0.1
# that takes POST /version (form fields version and name), appends "version<TAB>name" to the file it is given and
# answers OK.
#   python3 version_service.py PORT REPORTS_FILE
import http.server, sys, urllib.parse

REPORTS_FILE = sys.argv[2]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != '/version':
            self.send_error(404)
            return
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers['Content-Length'])).decode('utf-8'))
        with open(REPORTS_FILE, 'a', encoding='utf-8') as f:
            f.write(form.get('version', [''])[0] + '\t' + form.get('name', [''])[0] + '\n')
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', '2')
        self.end_headers()
        self.wfile.write(b'OK')

    def log_message(self, *args):
        pass


http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
