#!/usr/bin/python3
"""Stand-in for the JustGetTime web service: answers the SOAP 1.1 GetTime call with the local time.

Usage: timeservice.py PORT
"""
import sys
import time
from http.server import BaseHTTPRequestHandler, HTTPServer

RESPONSE = ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>'
            '<GetTimeResponse xmlns="http://tempuri.org/"><GetTimeResult>{}</GetTimeResult></GetTimeResponse>'
            '</soap:Body></soap:Envelope>')


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if self.path != '/JustGetTime.asmx' or self.headers.get('SOAPAction', '').strip('"') != 'http://tempuri.org/GetTime':
            self.send_error(404)
            return
        body = RESPONSE.format(time.strftime('%Y-%m-%d %H:%M:%S')).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
