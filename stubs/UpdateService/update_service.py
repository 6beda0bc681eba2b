#!/usr/bin/env python3
# Stand-in for the update service (VersionChecker.VersionComparer, Utils.CheckUpdates, UpdateForm): a small
# web server on 127.0.0.1 that answers GET /version.txt with the newest version written in a version file
# it is given (read at each request). It has no setup files to download.
#   python3 update_service.py PORT VERSION_FILE
import http.server, sys

VERSION_FILE = sys.argv[2]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path != '/version.txt':
            self.send_error(404)
            return
        with open(VERSION_FILE, 'rb') as f:
            body = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
