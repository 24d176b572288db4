#!/usr/bin/env python3
# A plain stand-in for the fiscal processor (LPFR, a device) that serviceVehicle talks to over HTTP,
# written for this project (Python 3 standard library only). Not a real fiscal device: it signs
# nothing and reports to no tax authority. [fiskal] path_pin / path_api in configuration.ini point at it.
#   python3 fiscal_processor.py [PORT] [PIN] [STATE_FILE]
#   (or env FISCAL_PORT, default 8111; FISCAL_PIN, default 1234; FISCAL_STATE, default: counters kept in memory)
# POST /api/v3/pin       body = the raw PIN (ASCII, no quotes) -> JSON string "0100" if right, else "2100".
# POST /api/v3/invoices  JSON request (refused with 4xx {"message": ...} until the right PIN was sent):
#   invoiceType 0 Normal,1 ProForma,2 Copy,3 Training,4 Advance; transactionType 0 Sale,1 Refund;
#   buyerId; referentDocumentNumber; referentDocumentDT; payment [{amount, paymentType 0..6}];
#   items [{name, quantity, unitPrice, totalAmount (strings, '.' decimals), labels [..]}].
# The answer is computed from the request; its "journal" (CRLF lines, 40 columns) has the layout the
# printInvoice / printInvoiceCopy / printInvoiceTest page handlers parse (shared/gaps/03-fiscal-einvoice.md s.6).
import base64, datetime, json, os, signal, sys, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PORT = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("FISCAL_PORT", "8111"))
PIN = sys.argv[2] if len(sys.argv) > 2 else os.environ.get("FISCAL_PIN", "1234")
STATE = sys.argv[3] if len(sys.argv) > 3 else os.environ.get("FISCAL_STATE", "")
PIN_PATH, API_PATH = "/api/v3/pin", "/api/v3/invoices"
PREFIX = "ABCD1234-ABCD1234-"  # exactly 18 characters; the program takes invoiceNumber.Substring(18)
# Journal lines 1-6, plain lines as a processor's journal has them: PIB, company, shop, address, district, cashier.
SHOP = ["100000001", "Сервис Тест", "Сервис 1", "Улица 1", "Београд", "Касир: Касир"]
TAX = {"Ђ": ("О-ПДВ", 20), "Е": ("П-ПДВ", 10), "Г": ("ОБ", 0), "А": ("Н-П", 0),
       "A": ("Н-П", 0)}  # label -> (one-word category name, rate %); Latin "A" is what the program sends in test mode
INV = ["ПРОМЕТ", "ПРЕДРАЧУН", "КОПИЈА", "ОБУКА", "АВАНС"]
TRN = ["ПРОДАЈА", "РЕФУНДАЦИЈА"]
PAY = ["Друго безготовинско плаћање:", "Готовина:", "Платна картица:", "Чек:", "Пренос на рачун:",
       "Ваучер:", "Инстант плаћање:"]
W = 40
lock = threading.Lock()
state = {"pin_ok": False, "total": 0, "by_type": {}}
if STATE and os.path.exists(STATE):
    with open(STATE, encoding="utf-8") as f:
        state.update(json.load(f), pin_ok=False)


def one(s):  # no runs of 2+ spaces (the handlers split on them), no line breaks
    return " ".join(str(s).split())


def row(label, value=""):  # label + at least 4 spaces + value, padded to 40 columns
    label, value = one(label), one(value)
    return label + " " * max(4, W - len(label) - len(value)) + value


def num(s):
    return float(str(s).strip().replace(",", "."))


def journal(req, items, taxes, total, pays, number, counter, now):
    it, tt = req["invoiceType"], req["transactionType"]
    fiscal = it in (0, 4)
    title = " ФИСКАЛНИ РАЧУН " if fiscal else " ОВО НИЈЕ ФИСКАЛНИ РАЧУН "
    L = [title.center(W, "=")] + [one(s).center(W).rstrip() for s in SHOP]
    if req.get("buyerId"):
        L.append(row("ИД купца:", req["buyerId"]))
    L += [row("ЕСИР број:", "13/2.0"), row("ЕСИР време:", now.strftime("%d.%m.%Y. %H:%M:%S"))]
    if req.get("referentDocumentNumber"):
        L.append(row("Реф. број:", req["referentDocumentNumber"]))
        if req.get("referentDocumentDT"):
            L.append(row("Реф. време:", req["referentDocumentDT"]))
    L += [(INV[it] + " " + TRN[tt]).center(W, "-"), "Артикли", "=" * W, "Назив   Цена   Кол.   Укупно"]
    for name, qty, price, tot, label in items:
        L.append(one(name) + " (" + label + ")")
        amounts = "%.2f %.3f %.2f" % (price, qty, tot)
        L.append(amounts.rjust(W))
    L.append("-" * W)
    L.append(row("Укупна рефундација:" if tt == 1 else "Укупан износ:", "%.2f" % total))
    L += [row(PAY[p], "%.2f" % a) for p, a in pays]
    L.append("=" * W)
    if not fiscal:
        L += [" ОВО НИЈЕ ФИСКАЛНИ РАЧУН".center(W), "=" * W]
    L.append("Ознака   Име   Стопа   Порез")
    for t in taxes:
        L.append("%s   %s   %.2f%%   %.2f" % (t["label"], t["categoryName"], t["rate"], t["amount"]))
    L += ["-" * W, row("Укупан износ пореза:", "%.2f" % sum(t["amount"] for t in taxes)), "=" * W,
          row("ПФР време:", now.strftime("%d.%m.%Y. %H:%M:%S")), row("ПФР број рачуна:", number),
          row("Бројач рачуна:", counter), "=" * W,
          (" КРАЈ ФИСКАЛНОГ РАЧУНА " if fiscal else " ОВО НИЈЕ ФИСКАЛНИ РАЧУН ").center(W, "=")]
    return "\r\n".join(L)


def invoice(req):
    it, tt = req.get("invoiceType"), req.get("transactionType")
    if it not in range(5) or tt not in range(2):
        raise ValueError("invoiceType must be 0..4 and transactionType 0..1")
    if not req.get("items"):
        raise ValueError("items are missing")
    items, sums = [], {}
    for i in req["items"]:
        labels = i.get("labels") or []
        if not labels or labels[0] not in TAX:
            raise ValueError("unknown tax label %r (known: %s)" % (labels, ", ".join(TAX)))
        if not one(i.get("name", "")):
            raise ValueError("item name is empty")
        item = (i["name"], num(i["quantity"]), num(i["unitPrice"]), num(i["totalAmount"]), labels[0])
        items.append(item)
        sums[item[4]] = sums.get(item[4], 0.0) + item[3]
    total = round(sum(x[3] for x in items), 4)
    taxes = [{"label": l, "categoryName": TAX[l][0], "categoryType": 0, "rate": TAX[l][1],
              "amount": round(s * TAX[l][1] / (100 + TAX[l][1]), 4)} for l, s in sums.items()]
    pays = [(int(p["paymentType"]), num(p["amount"])) for p in req.get("payment") or []]
    if any(p not in range(7) for p, _ in pays):
        raise ValueError("paymentType must be 0..6")
    ext = INV[it][0] + TRN[tt][0]
    with lock:
        state["total"] += 1
        state["by_type"][ext] = state["by_type"].get(ext, 0) + 1
        n, k = state["total"], state["by_type"][ext]
        if STATE:
            with open(STATE, "w", encoding="utf-8") as f:
                json.dump({"total": n, "by_type": state["by_type"]}, f)
    now = datetime.datetime.now().astimezone()
    number, counter = PREFIX + str(n), "%d/%d%s" % (k, n, ext)
    return {"requestedBy": "ABCD1234", "signedBy": "ABCD1234", "sdcDateTime": now.isoformat(timespec="milliseconds"),
            "invoiceCounter": counter, "invoiceCounterExtension": ext, "invoiceNumber": number,
            "taxItems": taxes, "verificationUrl": "http://127.0.0.1:%d/v/?vl=%s" % (
                PORT, base64.b64encode(number.encode()).decode()),
            "journal": journal(req, items, taxes, total, pays, number, counter, now), "messages": "Success",
            "totalCounter": n, "transactionTypeCounter": k, "totalAmount": total,
            "businessName": SHOP[1], "tin": SHOP[0], "locationName": SHOP[2],
            "address": SHOP[3], "district": SHOP[4]}


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, obj):
        body = json.dumps(obj, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        path = self.path.split("?")[0].rstrip("/")
        if path == PIN_PATH:
            ok = body.decode("ascii", "replace").strip() == PIN
            state["pin_ok"] = state["pin_ok"] or ok
            return self.answer(200, "0100" if ok else "2100")
        if path != API_PATH:
            return self.answer(404, {"message": "unknown path " + path})
        if not state["pin_ok"]:
            return self.answer(401, {"message": "PIN has not been entered (2400)"})
        try:
            req = json.loads(body.decode("utf-8-sig"))
            res = invoice(req)
        except (ValueError, KeyError, TypeError, AttributeError) as e:
            return self.answer(400, {"message": "bad invoice request: %s" % e})
        print("  -> %s %s %.2f" % (res["invoiceNumber"], res["invoiceCounter"], res["totalAmount"]), flush=True)
        self.answer(200, res)

    def log_message(self, fmt, *args):
        print("%s %s" % (self.log_date_time_string(), fmt % args), flush=True)


if __name__ == "__main__":
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    print("fiscal processor stand-in on http://127.0.0.1:%d%s and %s, PIN %s" % (PORT, PIN_PATH, API_PATH, PIN), flush=True)
    try:
        server.serve_forever()
    except (KeyboardInterrupt, SystemExit):
        pass
    finally:
        server.server_close()
