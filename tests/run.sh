#!/bin/bash
# Builds the launcher and runs it with mono from another folder, with the stand-in runtime beside it.
t=$(mktemp -d); pass=0; fail=0
dotnet build src -o "$t/app" -v q -nologo >/dev/null || exit 1
cp -r stubs/runtime "$t/app"
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $2"; fi; }
got=$(cd / && mono "$t/app/PelratorPdfCreatorLauncher.exe")
check launch "$got" "$(printf '%s\n' "$t/app" -Xms128m -Xmx512m -Dfile.encoding=UTF-8 -Denersa.language=LT -cp \
  'pelrator-pdf-creator-v24.jar;pdfsam-2.2.0.jar;lib\*;plugins\vcomposer\pdfsam-vcomposer-0.0.8.jar' lt.pelrator.pdfcreator.PelratorPdfCreator)"
echo "$pass passed, $fail failed"; [ $fail = 0 ]
