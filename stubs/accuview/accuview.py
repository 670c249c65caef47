#!/usr/bin/env python3
"""Stand-in for the Accuview order-confirmation board (drive-through display), which this machine lacks.

It listens where the station's options point (AccuIP = this machine, AccuPort = PORT) and answers
as the station's ClassAccuview (ClassAccuview.cs) reads the board:
  - the information request STX "~pd" ETX (02 7E 70 64 03), sent by RequestInfo at the station's
    start when AccuEnabled is set, is answered with the board's information text. The station
    reads it until one second passes without a byte and takes "Version:" with the 13 characters
    after it and "Serial No:" with the 15 after it, so the fields are written at those widths;
  - the display messages SOH code ... EOT (SO, AI, AM, TT, EO, CO, from the Sharp drive-through
    feed) are appended to OUTFILE one a line, without SOH and EOT, as the board would show them.
The connection stays open until the station closes it.

Usage:  python3 stubs/accuview/accuview.py PORT OUTFILE [--version V] [--serial S] [--bind ADDR]
  (defaults: version 2.10, serial AV0001234, address 0.0.0.0; run it in the station's namespace)
"""
import argparse
import socket
import threading

INFO_REQUEST = b"\x02~pd\x03"


def serve(conn, out, info, lock):
    pending = b""
    with conn:
        while True:
            data = conn.recv(4096)
            if not data:
                break
            pending += data
            while True:
                if pending.startswith(INFO_REQUEST):
                    conn.sendall(info)
                    pending = pending[len(INFO_REQUEST):]
                elif pending.startswith(b"\x01") and b"\x04" in pending:
                    end = pending.index(b"\x04")
                    with lock:
                        out.write(pending[1:end] + b"\n")
                        out.flush()
                    pending = pending[end + 1:]
                elif not pending or pending.startswith(b"\x01") or INFO_REQUEST.startswith(pending):
                    break  # a frame still arriving
                else:
                    pending = pending[1:]  # a byte outside any frame: the board ignores it


def main():
    parser = argparse.ArgumentParser(description="Accuview board stand-in")
    parser.add_argument("port", type=int)
    parser.add_argument("outfile")
    parser.add_argument("--version", default="2.10")
    parser.add_argument("--serial", default="AV0001234")
    parser.add_argument("--bind", default="0.0.0.0")
    args = parser.parse_args()
    info = ("Accuview Order Confirmation\r\nVersion: %-12s\r\nSerial No: %-14s\r\n" % (args.version, args.serial)).encode("ascii")

    listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind((args.bind, args.port))
    listener.listen(5)
    print("accuview listening on %s:%d" % (args.bind, args.port), flush=True)
    lock = threading.Lock()
    with open(args.outfile, "ab") as out:
        while True:
            conn, _ = listener.accept()
            threading.Thread(target=serve, args=(conn, out, info, lock), daemon=True).start()


if __name__ == "__main__":
    main()
