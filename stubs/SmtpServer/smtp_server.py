#!/usr/bin/env python3
# Stand-in for the mail server of the e-mail backup (WebBackupLoadingForm): a small SMTP server on 127.0.0.1
# that accepts every message, stores it as NNN.eml in a local folder and saves each attachment beside it.
#   python3 smtp_server.py PORT FOLDER
import email, os, socketserver, sys

FOLDER = sys.argv[2]


class Session(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + '\r\n').encode())

    def handle(self):
        self.reply('220 stand-in SMTP')
        for raw in self.rfile:
            cmd = raw.decode('utf-8', 'replace').strip().split(' ')[0].upper()
            if cmd == 'EHLO':
                self.reply('250-stand-in')
                self.reply('250 8BITMIME')
            elif cmd == 'DATA':
                self.reply('354 end with .')
                lines = []
                for line in self.rfile:
                    if line.rstrip(b'\r\n') == b'.':
                        break
                    lines.append(line[1:] if line.startswith(b'..') else line)
                self.store(b''.join(lines))
                self.reply('250 stored')
            elif cmd == 'QUIT':
                self.reply('221 bye')
                return
            else:
                self.reply('250 ok')

    def store(self, data):
        name = os.path.join(FOLDER, '%03d.eml' % len(os.listdir(FOLDER)))
        with open(name, 'wb') as f:
            f.write(data)
        for part in email.message_from_bytes(data).walk():
            if part.get_filename():
                with open(os.path.join(FOLDER, part.get_filename()), 'wb') as f:
                    f.write(part.get_payload(decode=True))


os.makedirs(FOLDER, exist_ok=True)
socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', int(sys.argv[1])), Session).serve_forever()
