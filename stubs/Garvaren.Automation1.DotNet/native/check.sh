#!/bin/sh
# Checks that the built stand-in defines every EntryPoint that part 004 (src/CompilerPInvokeInterface.cs)
# and part 010 (src/AeroScriptSymbolsWrapper.cs) declare for the compiler's native library.
# Usage: check.sh LIBRARY
set -e
here=$(cd "$(dirname "$0")" && pwd)
library=${1:?usage: check.sh LIBRARY}
root=$here/../../..
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT

grep -h 'DllImport(' "$root/Garvaren.Automation1.DotNet/src/CompilerPInvokeInterface.cs" \
	"$root/Garvaren.Automation1.DotNetInternal/src/AeroScriptSymbolsWrapper.cs" \
	| sed -n 's/.*EntryPoint = "\([^"]*\)".*/\1/p' | sort -u > "$work/declared"
nm -D --defined-only "$library" | awk '$2 == "T" { print $3 }' | sort -u > "$work/defined"
missing=$(comm -23 "$work/declared" "$work/defined")
echo "declared entry points: $(wc -l < "$work/declared"), defined in $(basename "$library"): $(comm -12 "$work/declared" "$work/defined" | wc -l)"
if [ -n "$missing" ]; then echo "missing:"; echo "$missing"; exit 1; fi
