#!/usr/bin/env bash
# The in-process media engine (playback): Debian's libvlc5 and vlc-plugin-base, which .ci/run installs. The program
# loads the library by the name "libvlc"; the unversioned libvlc.so that answers to that name comes with libvlc-dev.
# Nothing is started: the engine runs inside the program (tests use its null sound and dummy video outputs).
set -e
if ! dpkg -s libvlc-dev >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq libvlc-dev >/dev/null
fi
