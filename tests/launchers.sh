#!/bin/bash
# Runs the built launchers from another folder, each in a temporary copy of out/.
export LC_ALL=C.UTF-8
out=$(cd "$(dirname "$0")/../out" && pwd)
passed=0 failed=0
check() { if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $*"; fi; }
copy() { copy=$(mktemp -d) && cp -r "$out/." "$copy"; }

# started LAUNCHER [TARGET]: with TARGET swapped for the stand-in, the stand-in's line names the
# working directory it got: アプリ本体.
started() {
    copy && { [ -z "$2" ] || cp "$copy/アプリ本体/electron-runtime.exe" "$copy/$2"; }
    cd / && xvfb-run -a mono "$copy/$1" | grep -qx "electron-runtime stand-in started in $copy/アプリ本体"
}

# dialog LAUNCHER TARGET [text]: with TARGET missing, or a text file, LAUNCHER shows a window
# titled QRコード; missing, it also prints nothing.
dialog() {
    copy && rm "$copy/$2"
    [ "$3" ] && echo text > "$copy/$2"
    xvfb-run -a bash -c 'mono "$0" > "$1" & for i in {1..100}; do
        xwininfo -root -tree | grep -q "\"QRコード\"" && { kill $!; exit 0; }; sleep 0.2; done; kill $!; exit 1' \
        "$copy/$1" "$copy/log" || return
    [ "$3" ] || [ ! -s "$copy/log" ]
}

check started QRコード.exe
check started QRコード.exe アプリ本体/QRコード.exe
check started アプリ本体/QRコード.exe
for launcher in QRコード.exe:アプリ本体/QRコード.exe アプリ本体/QRコード.exe:アプリ本体/electron-runtime.exe; do
    check dialog "${launcher%%:*}" "${launcher#*:}"
    check dialog "${launcher%%:*}" "${launcher#*:}" text
done
echo "$passed passed, $failed failed"
[ $failed = 0 ]
