#!/usr/bin/env bash
# Installs what the panel needs on Debian: Mono, its FastCGI server and nginx (npm's client libraries come with the build).
set -eu
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light >/dev/null
fi
