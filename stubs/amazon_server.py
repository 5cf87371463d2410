#!/usr/bin/env python3
"""Stands in for Amazon's SOAP search service (http://soap.amazon.com), which is gone.

Answers a POSTed rpc/encoded ArtistSearchRequest by searching catalog.txt beside this file
(artist, title, large, medium and small image file, tab-separated) and serves those images
from images/. Usage: amazon_server.py [PORT]  (default 8731, the port App.config names).
"""
import math
import os
import sys
import xml.etree.ElementTree as ET
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
PAGE_SIZE = 10

ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?>'
            '<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"'
            ' xmlns:soapenc="http://schemas.xmlsoap.org/soap/encoding/"'
            ' xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"'
            ' xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:typens="http://soap.amazon.com">'
            '<soap:Body soap:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">%s</soap:Body>'
            '</soap:Envelope>')


def search(artist, keywords):
    words = keywords.lower().split()
    with open(os.path.join(HERE, 'catalog.txt'), encoding='utf-8') as catalog:
        rows = [line.rstrip('\n').split('\t') for line in catalog if line.strip()]
    return [row for row in rows
            if row[0].lower() == artist.lower() and all(w in row[1].lower() for w in words)]


def string(name, value):
    return '<%s xsi:type="xsd:string">%s</%s>' % (name, escape(value), name)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        fields = {}
        for element in ET.fromstring(body).iter():
            fields[element.tag.split('}')[-1]] = element.text or ''
        matches = search(fields.get('artist', ''), fields.get('keywords', ''))
        page = int(fields.get('page') or 1)
        shown = matches[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]
        if not shown:
            return self.reply(500, ENVELOPE % ('<soap:Fault><faultcode>soap:Client</faultcode>'
                                               '<faultstring>We did not find any matches for your request.'
                                               '</faultstring></soap:Fault>'))
        images = 'http://localhost:%d/images/' % PORT
        details = ''.join('<Details xsi:type="typens:Details">%s%s%s%s</Details>' % (
            string('ProductName', title), string('ImageUrlSmall', images + small),
            string('ImageUrlMedium', images + medium), string('ImageUrlLarge', images + large))
            for _, title, large, medium, small in shown)
        self.reply(200, ENVELOPE % (
            '<typens:ArtistSearchRequestResponse><return xsi:type="typens:ProductInfo">%s%s'
            '<Details xsi:type="soapenc:Array" soapenc:arrayType="typens:Details[%d]">%s</Details>'
            '</return></typens:ArtistSearchRequestResponse>' % (
                string('TotalResults', str(len(matches))),
                string('TotalPages', str(math.ceil(len(matches) / PAGE_SIZE))), len(shown), details)))

    def do_GET(self):
        path = os.path.join(HERE, 'images', os.path.basename(self.path))
        if not os.path.isfile(path):
            return self.send_error(404)
        with open(path, 'rb') as image:
            data = image.read()
        self.send_response(200)
        self.send_header('Content-Type', 'image/gif' if path.endswith('.gif') else 'image/jpeg')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def reply(self, status, text):
        data = text.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', PORT), Handler).serve_forever()
