#!/bin/bash
# Builds the launcher and runs it with mono from another folder: with the stand-in runtime beside it, then without.
t=$(mktemp -d); pass=0; fail=0
dotnet build src -o "$t/app" -v q -nologo >/dev/null || exit 1
mkdir "$t/bare"; cp "$t/app/PelratorPdfCreatorLauncher.exe" "$t/bare"; cp -r stubs/runtime "$t/app"
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $2"; fi; }
got=$(cd / && mono "$t/app/PelratorPdfCreatorLauncher.exe")
check launch "$got" "$(printf '%s\n' "$t/app" -Xms128m -Xmx512m -Dfile.encoding=UTF-8 -Denersa.language=LT -cp \
  'pelrator-pdf-creator-v24.jar;pdfsam-2.2.0.jar;lib\*;plugins\vcomposer\pdfsam-vcomposer-0.0.8.jar' lt.pelrator.pdfcreator.PelratorPdfCreator)"
(cd / && exec mono "$t/bare/PelratorPdfCreatorLauncher.exe") & pid=$!
for i in $(seq 30); do xwininfo -root -tree | grep -q '"Pelrator PDF Creator"' && break; sleep 1; done
check "missing runtime box" "$(xwininfo -root -tree | grep -c '"Pelrator PDF Creator"')" 1; kill $pid
echo "$pass passed, $fail failed"; [ $fail = 0 ]
