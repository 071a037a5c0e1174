#!/bin/bash
# Builds ConsoleApp1 and runs it under Mono against this machine's first interface other than lo.
cd "$(dirname "$0")/.." && dotnet build -v q src/ConsoleApp1 || { echo "0 passed, 1 failed"; exit 1; }
name=$(ls /sys/class/net | grep -vx lo | head -1)
mac=$(tr -d ':\n' < /sys/class/net/$name/address | tr a-f A-F)
run() { PATH="$PWD/stubs:$PATH" mono src/ConsoleApp1/bin/Debug/net48/ConsoleApp1.exe $mac $1; }
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi; }
out=$(run disable)
check "lists and disables $name" 'grep -qx "$mac, $name" <<<"$out" && grep -qx "netsh interface set interface name=$name admin=DISABLE" <<<"$out"'
out=$(run en4ble)
check "state with a digit does nothing" '! grep -q netsh <<<"$out"'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
