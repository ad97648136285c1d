#!/usr/bin/env bash
# Local news server for the download tests: Debian's inn2 on 127.0.0.1:119, reading and posting allowed from this
# machine (readers.conf default "localhost" access RPA), test group alt.binaries.test. Idempotent; runs as root.
set -e
conf=/etc/news/inn.conf
# inn2's setup needs a domain for the machine's name (Message-IDs); a host name without one makes it fail
if ! grep -q '^domain:[[:space:]]*[^[:space:]]' "$conf"; then
  sed -i '/^#* *domain:/d' "$conf"
  echo 'domain:                      localdomain' >> "$conf"
fi
# readers are refused while the machine's load is over nnrpdloadlimit (16): a busy build machine is no reason
sed -i 's/^nnrpdloadlimit:.*/nnrpdloadlimit:              0/' "$conf"
if ! dpkg -s inn2 2>/dev/null | grep -q '^Status: install ok installed'; then
  DEBIAN_FRONTEND=noninteractive dpkg --configure inn2 >/dev/null 2>&1 || true
fi
answers() { (exec 3<>/dev/tcp/127.0.0.1/119 && head -c 3 <&3 | grep -q '^20') 2>/dev/null; }
if ! answers; then
  su -s /bin/sh news -c '/usr/lib/news/bin/rc.news' >/dev/null 2>&1 || true
  for i in $(seq 1 60); do answers && break; sleep 0.5; done
fi
answers || { echo "inn2: port 119 does not answer" >&2; exit 1; }
if ! grep -q '^alt\.binaries\.test ' /var/lib/news/active; then
  su -s /bin/sh news -c '/usr/lib/news/bin/ctlinnd -s newgroup alt.binaries.test y' || true
fi
