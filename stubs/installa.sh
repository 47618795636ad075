#!/usr/bin/env bash
# Installs the Debian packages the program, its stand-ins and its tests need, when missing.
set -e
pacchetti="mono-devel libgdiplus xvfb xauth xdotool imagemagick postgresql python3-psycopg2 unixodbc odbc-postgresql"
mancanti=$(for p in $pacchetti; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$mancanti" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $mancanti
fi
