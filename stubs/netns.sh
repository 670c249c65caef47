#!/usr/bin/env bash
# The station's own test network (a stand-in for the kitchen's LAN): two network namespaces,
# tornerel1 (10.64.58.1/24) and tornerel2 (10.64.58.2/24), joined by a veth pair, each with its
# own loopback. Every run and test of the station goes in one of them, so its broadcasts and
# listeners never reach another machine. Needs root (ip netns).
#   stubs/netns.sh up              make both namespaces (kept until "down")
#   stubs/netns.sh down            remove them
#   stubs/netns.sh exec N CMD...   run CMD in station N's namespace (1 or 2), making them first
set -euo pipefail

up() {
    ip netns list | grep -qw tornerel1 && ip netns list | grep -qw tornerel2 && return 0
    ip netns del tornerel1 2>/dev/null || true
    ip netns del tornerel2 2>/dev/null || true
    ip netns add tornerel1
    ip netns add tornerel2
    ip link add tornerel-a netns tornerel1 address 02:00:0a:40:3a:01 type veth peer name tornerel-b netns tornerel2 address 02:00:0a:40:3a:02
    ip -n tornerel1 addr add 10.64.58.1/24 broadcast 10.64.58.255 dev tornerel-a
    ip -n tornerel2 addr add 10.64.58.2/24 broadcast 10.64.58.255 dev tornerel-b
    for station in 1 2; do
        ip -n tornerel$station link set lo up
    done
    ip -n tornerel1 link set tornerel-a up
    ip -n tornerel2 link set tornerel-b up
}

case "${1:-}" in
    up) up ;;
    down) ip netns del tornerel1 2>/dev/null || true; ip netns del tornerel2 2>/dev/null || true ;;
    exec) n=$2; shift 2; up; exec ip netns exec "tornerel$n" "$@" ;;
    *) echo "usage: $0 up | down | exec N command..." >&2; exit 2 ;;
esac
