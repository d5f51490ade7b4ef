#!/bin/sh
# serial.sh CMD...: runs CMD with the FDM-DUO stand-in as the only serial device it can reach.
# Builds the stubs, preloads cable.so (the modem lines Mono asks of a pseudo-terminal) and, in a private
# mount namespace, binds /dev/null over the machine's own serial ports so that CMD never probes or writes them.
here=$(cd "$(dirname "$0")" && pwd)
make -s -C "$here" || exit 1
LD_PRELOAD="$here/cable.so${LD_PRELOAD:+:$LD_PRELOAD}" exec unshare -m sh -c '
for t in /dev/ttyS* /dev/ttyAMA*; do
    if [ -e "$t" ] && [ ! -L "$t" ]; then mount --bind /dev/null "$t" || exit 1; fi
done
exec "$@"' sh "$@"
