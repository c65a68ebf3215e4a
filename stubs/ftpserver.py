#!/usr/bin/python3
"""Stand-in for the print shop's FTP server: Debian's pyftpdlib on 127.0.0.1, talking GBK as WelveRel does.

Usage: ftpserver.py PORT USER PASSWORD ROOT
"""
import asynchat
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.filesystems import AbstractedFS
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer


class GbkFS(AbstractedFS):
    # Directory listings, which pyftpdlib 1.5.7 sends in UTF-8 only.
    def format_list(self, *args):
        return (line.decode('utf8').encode('gbk') for line in super().format_list(*args))

    def format_mlsx(self, *args, **kwargs):
        lines = super().format_mlsx(*args, **kwargs)
        # MLST alone passes ignore_err; its answer goes out on the command channel through push.
        return lines if kwargs else (line.decode('utf8').encode('gbk') for line in lines)


class GbkHandler(FTPHandler):
    # Commands and replies, which pyftpdlib 1.5.7 reads and answers in UTF-8 only.
    abstracted_fs = GbkFS

    def decode(self, bytes):
        return bytes.decode('gbk', self.unicode_errors)

    def push(self, s):
        asynchat.async_chat.push(self, s.encode('gbk'))


port, user, password, root = sys.argv[1:5]
authorizer = DummyAuthorizer()
authorizer.add_user(user, password, root, perm='elradfmwMT')
GbkHandler.authorizer = authorizer
FTPServer(('127.0.0.1', int(port)), GbkHandler).serve_forever()
