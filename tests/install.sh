#!/bin/sh
# Builds the installer, runs it under Mono's installutil with the stand-ins of stubs/ first on PATH,
# and checks the commands it started: both REG ADD first, in order, then the other two in any order.
cd "$(dirname "$0")/.." || exit 1
out=$(dotnet build -v q >/dev/null && PATH="$PWD/stubs:$PATH" mono /usr/lib/mono/4.5/installutil.exe bin/Debug/net48/DALVEREX.dll | grep -E '^(CMD|RunDll32)\.exe ')
desk='CMD.exe /C REG ADD HKCU\Control Panel\Desktop /V'
first="$desk SCRNSAVE.EXE /T REG_SZ /F /D %SystemRoot%\1001FM~1.scr
$desk ScreenSaveActive /T REG_SZ /F /D 1"
rest='CMD.exe /C RunDll32.exe user32.dll, UpdatePerUserSystemParameters
RunDll32.exe shell32.dll,Control_RunDLL desk.cpl,,1'
if [ "$(printf '%s\n' "$out" | sed 2q)" = "$first" ] && [ "$(printf '%s\n' "$out" | sed 1,2d | LC_ALL=C sort)" = "$rest" ]; then
  echo '1 passed, 0 failed'
else
  printf '%s\n' "$out" '0 passed, 1 failed'
  exit 1
fi
