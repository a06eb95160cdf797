#!/usr/bin/env python3
"""Stand-in for the social-insurance portal (cổng giám định BHYT), used only on machines that cannot reach it.

Works on its own data (data.json beside this file, copied to DATA_FILE on first use and kept there):
accounts with MD5 passwords, insurance cards with holder data, validity, visit histories and check
histories, and the check-ins received. "ngayHienTai" is the day the portal takes as today for card
validity (the sample data's March 2026); without it the machine's date is used.
- POST /api/token/take {username, password (MD5 hex)}: checks the account, issues tokens
  -> {maKetQua, APIKey{access_token, id_token}}.
- POST /api/egw/KQNhanLichSuKCB2024?token=&id_token=&username=&password= {maThe, hoTen, ngaySinh, hoTenCb, cccdCb}:
  checks the tokens, finds the card, compares name, birth date and validity -> {maKetQua, ghiChu,
  card fields, dsLichSuKCB2018, dsLichSuKT2018}; the lookup is added to the card's check history.
- POST /api/egw/checkin?token=... {maLK, maThe, hoTen, ngaySinh, gioiTinh, maCSKCB, maDKBD, ngayVao}:
  checks the tokens and the card (known, valid on ngayVao) -> {maKetQua, maGiaoDich, thongBao}.
Usage: server.py PORT [DATA_FILE]
"""
import hashlib, json, os, secrets, shutil, sys, threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

PORT = int(sys.argv[1])
DATA = sys.argv[2] if len(sys.argv) > 2 else f"/tmp/kiemtra-portal-{PORT}.json"
SEED = os.path.join(os.path.dirname(os.path.abspath(__file__)), "data.json")
MESSAGES = {"000": "Thẻ còn giá trị sử dụng", "010": "Thẻ hết giá trị sử dụng", "050": "Không thấy thông tin thẻ BHYT",
            "060": "Thẻ sai họ tên", "070": "Thẻ sai ngày sinh", "205": "Lỗi sai định dạng tham số",
            "401": "Lỗi xác thực tài khoản"}
CARD_FIELDS = ("hoTen", "maThe", "ngaySinh", "gioiTinh", "maDKBD", "gtTheTu", "gtTheDen")
tokens = {}            # access_token -> (id_token, username), valid while the server runs
lock = threading.Lock()


def load():
    if not os.path.exists(DATA):
        shutil.copyfile(SEED, DATA)
    with open(DATA, encoding="utf-8") as f:
        return json.load(f)


def save(data):
    with open(DATA, "w", encoding="utf-8") as f:
        json.dump(data, f, ensure_ascii=False, indent=1)


def day(text):
    return datetime.strptime(text, "%d/%m/%Y").date()


def same_name(a, b):
    return " ".join(a.split()).casefold() == " ".join(b.split()).casefold()


def account(data, query):
    """The account the token query belongs to, or None."""
    q = {k: v[0] for k, v in parse_qs(query).items()}
    issued = tokens.get(q.get("token", ""))
    if not issued or issued != (q.get("id_token"), q.get("username")):
        return None
    return next((a for a in data["taiKhoan"] if a["username"] == q["username"]
                 and a["password"].lower() == q.get("password", "").lower()), None)


def login(data, body):
    acc = next((a for a in data["taiKhoan"] if a["username"] == body.get("username")
                and a["password"].lower() == str(body.get("password", "")).lower()), None)
    if not acc:
        return {"maKetQua": "401", "APIKey": None}
    key = {"access_token": secrets.token_hex(16), "id_token": secrets.token_hex(8)}
    tokens[key["access_token"]] = (key["id_token"], acc["username"])
    return {"maKetQua": "200", "APIKey": key}


def lookup(data, acc, body):
    if not all(isinstance(body.get(k), str) and body[k].strip() for k in ("maThe", "hoTen", "ngaySinh", "hoTenCb", "cccdCb")):
        return {"maKetQua": "205", "ghiChu": MESSAGES["205"]}
    card = next((c for c in data["the"] if c["maThe"] == body["maThe"].strip().upper()), None)
    if not card:
        return {"maKetQua": "050", "ghiChu": MESSAGES["050"]}
    today = day(data["ngayHienTai"]) if data.get("ngayHienTai") else datetime.now().date()
    if not same_name(card["hoTen"], body["hoTen"]):
        code = "060"
    elif card["ngaySinh"] != body["ngaySinh"].strip():
        code = "070"
    elif not day(card["gtTheTu"]) <= today <= day(card["gtTheDen"]):
        code = "010"
    else:
        code = "000"
    card["dsLichSuKT2018"].append({"userKT": acc["username"], "TenDonViKT": acc["tenCSKCB"],
                                   "thoiGianKT": datetime.now().strftime("%Y%m%d%H%M"),
                                   "thongBao": MESSAGES[code], "maLoi": code})
    answer = {"maKetQua": code, "ghiChu": MESSAGES[code]}
    if code in ("060", "070"):       # the holder is not confirmed: no card data, no histories
        return answer
    answer.update({k: card[k] for k in CARD_FIELDS})
    answer["ghiChu"] += (f"! Họ tên: {card['hoTen']}, Ngày sinh: {card['ngaySinh']}, Giới tính: {card['gioiTinh']}, "
                         f"Nơi KCBBĐ: {card['maDKBD']}, Hạn thẻ: {card['gtTheTu']} - {card['gtTheDen']}")
    answer["dsLichSuKCB2018"] = card["dsLichSuKCB2018"]
    answer["dsLichSuKT2018"] = card["dsLichSuKT2018"]
    return answer


def checkin(data, acc, body):
    def refuse(code):
        return {"maKetQua": code, "maGiaoDich": "", "thongBao": MESSAGES[code]}
    try:
        visit = datetime.strptime(body["ngayVao"], "%Y%m%d%H%M")
        if not body["maLK"] or not body["maCSKCB"]:
            raise ValueError
    except (KeyError, TypeError, ValueError):
        return refuse("205")
    card = next((c for c in data["the"] if c["maThe"] == str(body.get("maThe", "")).strip().upper()), None)
    if not card:
        return refuse("050")
    if not day(card["gtTheTu"]) <= visit.date() <= day(card["gtTheDen"]):
        return refuse("010")
    prefix = "CI" + body["maCSKCB"] + visit.strftime("%y%m%d")
    code = prefix + "%06d" % (1 + sum(c["maGiaoDich"].startswith(prefix) for c in data["checkin"]))
    data["checkin"].append({"maGiaoDich": code, "maLK": body["maLK"], "maThe": card["maThe"], "maCSKCB": body["maCSKCB"],
                            "ngayVao": body["ngayVao"], "thoiGian": datetime.now().strftime("%Y%m%d%H%M")})
    return {"maKetQua": "000", "maGiaoDich": code, "thongBao": f"Đã tiếp nhận check-in hồ sơ {body['maLK']} ({acc['username']})"}


class Handler(BaseHTTPRequestHandler):
    # HTTP/1.1 keeps the connection open, as the program's shared HttpClient expects (it reuses idle
    # connections); every answer sends Content-Length, and no idle timeout closes a kept connection.
    protocol_version = "HTTP/1.1"

    def answer(self, code, obj):
        body = json.dumps(obj, ensure_ascii=False).encode() if not isinstance(obj, bytes) else obj
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8" if not isinstance(obj, bytes) else "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        url = urlparse(self.path)
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
            if not isinstance(body, dict):
                raise ValueError
        except ValueError:
            return self.answer(400, b"body must be a JSON object")
        with lock:
            data = load()
            if url.path == "/api/token/take":
                return self.answer(200, login(data, body))
            if url.path not in ("/api/egw/KQNhanLichSuKCB2024", "/api/egw/checkin"):
                return self.answer(404, b"not found")
            acc = account(data, url.query)
            if not acc:
                return self.answer(200, {"maKetQua": "401", "ghiChu": MESSAGES["401"], "thongBao": MESSAGES["401"]})
            result = (lookup if url.path.endswith("2024") else checkin)(data, acc, body)
            save(data)
            self.answer(200, result)


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
