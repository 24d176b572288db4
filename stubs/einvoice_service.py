#!/usr/bin/env python3
# A small working replacement for the e-invoice web service (the sales-invoice API that eInvoice.cs
# calls), written for this project (Python 3 standard library only). It checks the API key and the
# XML, keeps every invoice in a folder and numbers them; it forwards nothing anywhere.
# The program finds it through the `system` table: ApiPath (e.g. http://127.0.0.1:8112/api/publicApi/,
# ending with "/") and ApiKey.
#   python3 einvoice_service.py [PORT] [API_KEY] [STORE_DIR]
#   (or env EINVOICE_PORT, default 8112; EINVOICE_API_KEY, default test-api-key;
#    EINVOICE_STORE, default ./einvoice-store)
# POST /<anything>/sales-invoice/ubl?requestId=..&sendToCir=Yes|No, header ApiKey, body UBL Invoice XML
#   -> 200 {"SalesInvoiceId": n}; 401 {"Message": ..} wrong key; 400 {"Message": ..} bad XML / duplicate requestId.
#   Stored as <store>/<n>.xml; <store>/index.json maps n -> {requestId, sendToCir}.
# GET /<anything>/sales-invoice/<n> -> the stored XML (404 if none).
import json, os, re, signal, sys, threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("EINVOICE_PORT", "8112"))
KEY = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("EINVOICE_API_KEY", "test-api-key")
STORE = sys.argv[3] if len(sys.argv) > 3 else os.environ.get("EINVOICE_STORE", "./einvoice-store")
UBL_INVOICE = "{urn:oasis:names:specification:ubl:schema:xsd:Invoice-2}Invoice"
INDEX = os.path.join(STORE, "index.json")
lock = threading.Lock()


def load_index():
    if os.path.exists(INDEX):
        with open(INDEX, encoding="utf-8") as f:
            return json.load(f)
    return {}


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, ctype="application/json; charset=utf-8"):
        if not isinstance(body, bytes):
            body = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        url = urlsplit(self.path)
        if not url.path.endswith("/sales-invoice/ubl"):
            return self.answer(404, {"Message": "Unknown path " + url.path})
        if self.headers.get("ApiKey") != KEY:
            return self.answer(401, {"Message": "Invalid or missing ApiKey."})
        query = parse_qs(url.query)
        request_id = (query.get("requestId") or [""])[0]
        send_to_cir = (query.get("sendToCir") or ["No"])[0]
        if not request_id:
            return self.answer(400, {"Message": "requestId is required."})
        try:
            root = ET.fromstring(body)
        except ET.ParseError as e:
            return self.answer(400, {"Message": "The XML is not well formed: %s" % e})
        if root.tag != UBL_INVOICE:
            return self.answer(400, {"Message": "The root element is %s, not a UBL Invoice." % root.tag})
        with lock:
            os.makedirs(STORE, exist_ok=True)
            index = load_index()
            if any(v["requestId"] == request_id for v in index.values()):
                return self.answer(400, {"Message": "Duplicate requestId %s: already received." % request_id})
            ids = [int(m.group(1)) for f in os.listdir(STORE) for m in [re.fullmatch(r"(\d+)\.xml", f)] if m]
            n = max(ids, default=0) + 1
            with open(os.path.join(STORE, "%d.xml" % n), "wb") as f:
                f.write(body)
            index[str(n)] = {"requestId": request_id, "sendToCir": send_to_cir}
            with open(INDEX, "w", encoding="utf-8") as f:
                json.dump(index, f, indent=1)
        print("  -> stored SalesInvoiceId %d (requestId %s, sendToCir %s)" % (n, request_id, send_to_cir), flush=True)
        self.answer(200, {"SalesInvoiceId": n})

    def do_GET(self):
        m = re.search(r"/sales-invoice/(\d+)$", urlsplit(self.path).path)
        path = m and os.path.join(STORE, "%s.xml" % int(m.group(1)))
        if not path or not os.path.exists(path):
            return self.answer(404, {"Message": "No such sales invoice."})
        with open(path, "rb") as f:
            self.answer(200, f.read(), "application/xml")

    def log_message(self, fmt, *args):
        print("%s %s" % (self.log_date_time_string(), fmt % args), flush=True)


if __name__ == "__main__":
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    print("e-invoice replacement on http://127.0.0.1:%d/<prefix>/sales-invoice/ubl, store %s" % (PORT, STORE), flush=True)
    try:
        server.serve_forever()
    except (KeyboardInterrupt, SystemExit):
        pass
    finally:
        server.server_close()
