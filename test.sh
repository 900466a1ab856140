#!/usr/bin/env bash
# Builds every part and runs every test assembly under Mono (inside Xvfb); the last line is "N passed, N failed".
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
# SMTP server for 021's meeting mail tests (Debian's python3-aiosmtpd); it keeps what it receives in a Maildir
export MANAGED_SMTP_PORT=18200 MANAGED_SMTP_MAILDIR="$(mktemp -d)/mail"
/usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$MANAGED_SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$MANAGED_SMTP_MAILDIR" & smtp=$!
trap 'kill $smtp' EXIT
if ! dotnet build All.sln -nologo -v q; then echo "0 passed, 1 failed"; exit 1; fi
# CUPS with a PDF printer, the default one, for the print tests of 001_SelleNo and 008 (files in ~/PDF)
if [ -x /usr/sbin/cupsd ]; then
  lpstat -r 2>/dev/null | grep -q "is running" || { /usr/sbin/cupsd; for i in 1 2 3 4 5; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done; }
  lpstat -v PDF >/dev/null 2>&1 || /usr/sbin/lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -o printer-is-shared=false 2>/dev/null
  lpstat -d 2>/dev/null | grep -q PDF || /usr/sbin/lpadmin -d PDF
fi
# Mono's file dialogs open in ~/Desktop when no folder was used before; without it they stop on an error box
mkdir -p "$HOME/Desktop"
runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  out=$(cd "$(dirname "$dll")" && timeout 1200 xvfb-run -a mono "$runner" "$(basename "$dll")" -noshadow -parallel none 2>&1)
  echo "$out"
  line=$(echo "$out" | grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" | tail -1)
  if [ -z "$line" ]; then failed=$((failed + 1)); continue; fi
  total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
  errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
  fails=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
  skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
  passed=$((passed + total - fails - skipped)); failed=$((failed + fails + errors))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
