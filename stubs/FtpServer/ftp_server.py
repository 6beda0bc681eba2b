#!/usr/bin/env python3
# Stand-in for the FTP host of the web backup (WebBackupLoadingForm): a small FTP server on 127.0.0.1 that
# takes any user and password and stores every uploaded file in a local folder.
#   python3 ftp_server.py PORT FOLDER
import os, socket, socketserver, sys

FOLDER = sys.argv[2]


class Session(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + '\r\n').encode())

    def handle(self):
        passive = None
        self.reply('220 stand-in FTP')
        for raw in self.rfile:
            cmd, _, arg = raw.decode('utf-8', 'replace').strip().partition(' ')
            cmd = cmd.upper()
            if cmd == 'USER':
                self.reply('331 password please')
            elif cmd == 'PASS':
                self.reply('230 logged in')
            elif cmd == 'PWD':
                self.reply('257 "/"')
            elif cmd in ('TYPE', 'OPTS', 'MODE', 'STRU', 'CWD', 'NOOP'):
                self.reply('200 ok')
            elif cmd == 'SYST':
                self.reply('215 UNIX Type: L8')
            elif cmd in ('PASV', 'EPSV'):
                passive = socket.create_server(('127.0.0.1', 0))
                port = passive.getsockname()[1]
                if cmd == 'EPSV':
                    self.reply('229 passive (|||%d|)' % port)
                else:
                    self.reply('227 passive (127,0,0,1,%d,%d)' % (port >> 8, port & 255))
            elif cmd == 'STOR' and passive:
                self.reply('150 sending')
                data, _ = passive.accept()
                with open(os.path.join(FOLDER, os.path.basename(arg)), 'wb') as f:
                    while chunk := data.recv(65536):
                        f.write(chunk)
                data.close()
                passive.close()
                passive = None
                self.reply('226 stored')
            elif cmd == 'QUIT':
                self.reply('221 bye')
                return
            else:
                self.reply('502 not here')


os.makedirs(FOLDER, exist_ok=True)
socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1])), Session).serve_forever()
