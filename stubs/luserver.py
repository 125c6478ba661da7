#!/usr/bin/env python3
"""Stand-in for a Liberty Unleashed game server: a game's server is not rebuilt here.

It answers the browser's UltimaGP queries over UDP with what its command line gives it:
  python3 stubs/luserver.py --port 2301 --name "My Server" --mode Deathmatch --map Liberty \
      --max 32 --game 1 --password secret --player Tommy:10 --player Claude:-3

A datagram is [flags][message id][data]; a reply carries the id of its request.
  1 server info: name, mode, map (strings), players, max players, game (1 GTA3, 2 GTA:VC), locked
  2 players:     a count, then a name (string) and a score (int32, little-endian) for each
  3 ping:        no data
A string is its length with the terminating NUL as a variable-length uint (7 bits a byte, 0x80 on
every byte but the last), then its bytes and the NUL.
"""
import argparse
import socket
import struct

MSG_INFO, MSG_PLAYERS, MSG_PING = 1, 2, 3


def ugp_uint(value):
    out = bytearray()
    while value >= 0x80:
        out.append((value & 0x7F) | 0x80)
        value >>= 7
    out.append(value)
    return bytes(out)


def ugp_string(text):
    data = text.encode("latin-1") + b"\0"
    return ugp_uint(len(data)) + data


def reply(args, players, msg_id):
    if msg_id == MSG_INFO:
        data = ugp_string(args.name) + ugp_string(args.mode) + ugp_string(args.map)
        data += bytes([len(players), args.max, args.game, 1 if args.password else 0])
    elif msg_id == MSG_PLAYERS:
        data = bytes([len(players)])
        for name, score in players:
            data += ugp_string(name) + struct.pack("<i", score)
    elif msg_id == MSG_PING:
        data = b""
    else:
        return None
    return bytes([0, msg_id]) + data


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--host", default="127.0.0.1")
    parser.add_argument("--port", type=int, default=2301)
    parser.add_argument("--name", default="Liberty Unleashed Server")
    parser.add_argument("--mode", default="")
    parser.add_argument("--map", default="")
    parser.add_argument("--max", type=int, default=32)
    parser.add_argument("--game", type=int, choices=(1, 2), default=1)
    parser.add_argument("--password", default="")
    parser.add_argument("--player", action="append", default=[], help="NAME:SCORE")
    args = parser.parse_args()
    players = [(p.rsplit(":", 1)[0], int(p.rsplit(":", 1)[1])) for p in args.player]

    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind((args.host, args.port))
    print("listening on %s:%d" % (args.host, args.port), flush=True)
    while True:
        request, peer = sock.recvfrom(1024)
        if len(request) >= 2:
            answer = reply(args, players, request[1])
            if answer is not None:
                sock.sendto(answer, peer)


if __name__ == "__main__":
    main()
