#!/bin/bash
# Stand-in (test double) for the MT8870A instruments - NOT the product: starts/stops one
# instrument.py per unit, each in its own network namespace qv-<n> (n = 1-based unit index).
#   units.sh start DESC.json [UNIT_SERIAL...]
#   units.sh stop [UNIT_SERIAL...]
# Only 198.18.<n>.x addresses are used: host side qvh<n> = 198.18.<n>.254/24, ns side qvn<n> = module addresses.
set -u
HERE=$(cd "$(dirname "$0")" && pwd)
RUN=/tmp/qv-instrument
PY=/usr/bin/python3
mkdir -p "$RUN"

die() { echo "units.sh: $*" >&2; exit 1; }

# prints "n serial addr1 addr2 ..." for each unit of the description
units_of() {
    "$PY" - "$1" <<'EOF'
import json, sys
for i, u in enumerate(json.load(open(sys.argv[1]))['units'], 1):
    addrs = [m['address'] for m in u['modules']]
    for a in addrs:
        if not a.startswith('198.18.%d.' % i):
            sys.exit('module address %s of unit %s is not in 198.18.%d.0/24' % (a, u['serial'], i))
    print(i, u['serial'], *addrs)
EOF
}

stop_one() {   # serial
    local sn=$1 pid n
    if [ -f "$RUN/$sn.pid" ]; then
        pid=$(cat "$RUN/$sn.pid")
        if kill "$pid" 2>/dev/null; then
            for _ in $(seq 30); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
            kill -9 "$pid" 2>/dev/null
        fi
        rm -f "$RUN/$sn.pid"
    fi
    if [ -f "$RUN/$sn.ns" ]; then
        n=$(cat "$RUN/$sn.ns")
        ip netns del "qv-$n" 2>/dev/null
        ip link del "qvh$n" 2>/dev/null
        rm -f "$RUN/$sn.ns"
    fi
    return 0
}

wait_port() {  # addr port seconds
    local end=$((SECONDS + $3))
    while [ $SECONDS -lt $end ]; do
        timeout 1 bash -c "exec 3<>/dev/tcp/$1/$2" 2>/dev/null && return 0
        sleep 0.2
    done
    return 1
}

start_one() {  # desc n serial addrs...
    local desc=$1 n=$2 sn=$3; shift 3
    stop_one "$sn"
    ip netns del "qv-$n" 2>/dev/null; ip link del "qvh$n" 2>/dev/null
    # what is sent to a stopped unit's address ends here instead of leaving through the default route
    ip route replace blackhole 198.18.0.0/15
    ip netns add "qv-$n" || die "ip netns add qv-$n failed"
    ip link add "qvh$n" type veth peer name "qvn$n" netns "qv-$n" || die "veth qvh$n failed"
    ip addr add "198.18.$n.254/24" dev "qvh$n"
    ip link set "qvh$n" up
    ip -n "qv-$n" link set lo up
    for a in "$@"; do ip -n "qv-$n" addr add "$a/24" dev "qvn$n"; done
    ip -n "qv-$n" link set "qvn$n" up
    echo "$n" > "$RUN/$sn.ns"
    rm -rf "${RUN:?}/$sn"          # every start gives the unit's modules fresh, empty file areas
    # the unit must not keep the caller's open files (a flock held around this script) after it returns
    # nor the caller's working folder (pyftpdlib asks for the process's, and the caller may delete its own)
    ( for fd in /proc/self/fd/*; do fd=${fd##*/}; [ "$fd" -gt 2 ] && eval "exec $fd>&-"; done 2>/dev/null
      cd "$RUN"
      exec ip netns exec "qv-$n" "$PY" "$HERE/instrument.py" "$desc" "$sn" >"$RUN/$sn.log" 2>&1 </dev/null ) &
    echo $! > "$RUN/$sn.pid"
    for a in "$@"; do
        wait_port "$a" 5025 10 && wait_port "$a" 21 10 || die "unit $sn: $a does not answer (see $RUN/$sn.log)"
    done
    echo "unit $sn: netns qv-$n, modules $*"
}

case "${1:-}" in
start)
    [ $# -ge 2 ] || die "usage: units.sh start DESC.json [UNIT_SERIAL...]"
    desc=$(readlink -f "$2"); shift 2
    [ -f "$desc" ] || die "no description $desc"
    list=$(units_of "$desc") || exit 1
    while read -r n sn addrs; do
        if [ $# -gt 0 ]; then
            found=0; for want in "$@"; do [ "$want" = "$sn" ] && found=1; done
            [ $found = 1 ] || continue
        fi
        # shellcheck disable=SC2086
        start_one "$desc" "$n" "$sn" $addrs
    done <<< "$list"
    ;;
stop)
    shift
    if [ $# -gt 0 ]; then
        for sn in "$@"; do stop_one "$sn"; done
    else
        for f in "$RUN"/*.pid "$RUN"/*.ns; do
            [ -e "$f" ] || continue
            b=$(basename "$f"); stop_one "${b%.*}"
        done
        for ns in $(ip netns list 2>/dev/null | awk '$1 ~ /^qv-[0-9]+$/ {print $1}'); do ip netns del "$ns"; done
    fi
    ;;
*)
    die "usage: units.sh start DESC.json [UNIT_SERIAL...] | units.sh stop [UNIT_SERIAL...]"
    ;;
esac
exit 0
