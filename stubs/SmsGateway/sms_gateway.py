#!/usr/bin/env python3
"""Stand-in for the web SMS panel that EasyFactor sends through (ValdaLor.Code.SMS, panel 1 of the data file).

An HTTP server on 127.0.0.1. It takes the request that the panel's SendPattern builds:
    GET /send?from=<line>&to=<mobile>[,<mobile>...]&text=<text>&username=<user>&password=<pass>&apikey=<key>
records each message it accepts as a line "<to>TAB<text>" (text with \\, newline and tab escaped as \\\\, \\n, \\t)
in the record file, and answers "status;count;id", which the panel's ResultFunction reads:
    0;<parts charged>;<message id>   accepted (a part is 70 letters of Persian text, 160 of Latin)
    1;0;0                            no user name
    2;0;0                            a recipient that is not a mobile number (09 and 9 more digits)
Usage: python3 stubs/SmsGateway/sms_gateway.py [port (8025)] [record file (sms_gateway.txt)]
"""
import http.server, re, sys, urllib.parse

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8025
RECORD = sys.argv[2] if len(sys.argv) > 2 else 'sms_gateway.txt'
sent = 0


class Panel(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        global sent
        url = urllib.parse.urlsplit(self.path)
        q = {k: v[0] for k, v in urllib.parse.parse_qs(url.query, keep_blank_values=True).items()}
        to = [t.strip() for t in q.get('to', '').split(',')]
        text = q.get('text', '')
        if url.path != '/send':
            self.answer(404, 'not found')
        elif not q.get('username'):
            self.answer(200, '1;0;0')
        elif not all(re.fullmatch(r'09\d{9}', t) for t in to):
            self.answer(200, '2;0;0')
        else:
            with open(RECORD, 'a', encoding='utf-8') as f:
                for t in to:
                    f.write(t + '\t' + text.replace('\\', '\\\\').replace('\n', '\\n').replace('\t', '\\t') + '\n')
            size = 70 if any(ord(c) > 127 for c in text) else 160
            sent += 1
            self.answer(200, '0;%d;%d' % (len(to) * max(1, -(-len(text) // size)), sent))

    def answer(self, code, body):
        data = body.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


http.server.HTTPServer(('127.0.0.1', PORT), Panel).serve_forever()
