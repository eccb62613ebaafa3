#!/usr/bin/env bash
# Stand-in for the panel's file system and device programs (not rebuilt here).
#   bash stubs/device.sh         lays out the device: the SD card "/Storage Card 0" (a folder
#                                on its own file system, under /dev/shm), /Tools with the built
#                                RecoverySetting and a stand-in for each other device program,
#                                /Windows/ctlpnl.exe and /Windows/explorer.exe.
#   bash stubs/device.sh nocard  takes the card out (its files stay for the next insertion).
# A stand-in program appends its name and arguments to /Tools/tools.log and runs a while.
# Build first (dotnet build): /Tools gets RecoverySetting from 002_RecoverySetting/bin.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
card=/dev/shm/StorageCard0

rm -f "/Storage Card 0"
if [ "${1:-}" = "nocard" ]; then
	exit 0
fi
mkdir -p "$card"
ln -s "$card" "/Storage Card 0"

mkdir -p /Tools /Windows
cp "$here"/002_RecoverySetting/bin/Debug/net48/RecoverySetting.exe "$here"/002_RecoverySetting/bin/Debug/net48/lib*.so /Tools/
for name in /Tools/PowerReset /Tools/LcdOff /Tools/MoviePlayer /Tools/MusicPlayer /Tools/RecordManager \
	/Tools/HangulSoftKeyChange /Tools/LangSetting /Tools/FontSetting /Tools/Stylus2TouchUsb \
	/Tools/CeVncServer /Tools/CeVncConfig /Tools/ScreenCapture /Tools/ScreenRotate /Tools/CamManager \
	/Windows/ctlpnl /Windows/explorer; do
	cat > "$name.exe" <<'EOS'
#!/bin/sh
printf '%s\n' "$(basename "$0") $*" >> /Tools/tools.log
exec </dev/null >/dev/null 2>&1
sleep 20
EOS
	chmod +x "$name.exe"
done
