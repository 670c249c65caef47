#!/usr/bin/env python3
"""Stand-in for the kitchen's network receipt printer (ESC/POS over raw TCP), which this machine lacks.

It listens where the station's printer options point (NetworkPrinterIP = this machine,
NetworkPrinterPort = PORT) and takes each job as the station sends it (SharedSubs.cs superTx,
packet type "NetworkPrinter"): one connection per job, an optional status request first, then the
chit's bytes, then the station closes. The status requests of the printer types in Options.CS
(printercodes: DLE EOT n for TM88/TM220, ESC v n for TM200) are answered with one status byte,
as the printer does, and are not printed; every other byte is appended to OUTFILE unchanged, so
the chit's text and its printer codes (ESC ! n, ESC r n, ESC d n, ESC i/m) can be read back.

Usage:  python3 stubs/printer/printer.py PORT OUTFILE [--status HH] [--bind ADDR]
  --status HH  the status byte it reports, hex (default 16: online, as the TM88/TM220 "ready"
               byte in printercodes; an offline printer sets bit 3, e.g. 1E)
  --bind ADDR  address to listen on (default 0.0.0.0); run it in the station's network namespace

A serial printer (PrinterInterface USB: a COMn port on a station) has no stand-in: Mono's
SerialPort cannot open a pseudo-terminal (its Open sets the RTS line with an ioctl that a pty
refuses: "Inappropriate ioctl for device"), and this machine has no serial port.
"""
import argparse
import socket
import threading

STATUS_REQUESTS = (b"\x10\x04", b"\x1b\x76")  # DLE EOT n, ESC v n: three bytes each


def serve(conn, out, status, lock):
    pending = b""
    with conn:
        while True:
            data = conn.recv(4096)
            if not data:
                break
            pending += data
            printable = b""
            while pending:
                if pending[:2] in STATUS_REQUESTS:
                    if len(pending) < 3:
                        break  # wait for the request's last byte
                    conn.sendall(bytes([status]))
                    pending = pending[3:]
                elif len(pending) == 1 and pending[:1] in (b"\x10", b"\x1b"):
                    break  # maybe the start of a status request
                else:
                    printable += pending[:1]
                    pending = pending[1:]
            if printable:
                with lock:
                    out.write(printable)
                    out.flush()
        if pending:
            with lock:
                out.write(pending)
                out.flush()


def main():
    parser = argparse.ArgumentParser(description="network receipt printer stand-in")
    parser.add_argument("port", type=int)
    parser.add_argument("outfile")
    parser.add_argument("--status", default="16")
    parser.add_argument("--bind", default="0.0.0.0")
    args = parser.parse_args()
    status = int(args.status, 16)

    listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    listener.bind((args.bind, args.port))
    listener.listen(5)
    print("printer listening on %s:%d, printing to %s" % (args.bind, args.port, args.outfile), flush=True)
    lock = threading.Lock()
    with open(args.outfile, "ab") as out:
        while True:
            conn, _ = listener.accept()
            threading.Thread(target=serve, args=(conn, out, status, lock), daemon=True).start()


if __name__ == "__main__":
    main()
