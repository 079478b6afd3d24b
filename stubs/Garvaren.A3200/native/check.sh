#!/bin/sh
# Checks the stand-in against part 002's declarations in src/SystemDLLWrapper/NativeMethods.cs:
#  1. every EntryPoint declared for Garvaren.SystemDLL64.dll is defined in the built library (nm);
#  2. each C definition has the return and parameter types the C# declaration marshals (prototypes
#     made from the declarations are compiled after the source: gcc rejects any that differ).
# Usage: check.sh LIBRARY [NATIVEMETHODS_CS]
set -e
here=$(cd "$(dirname "$0")" && pwd)
library=${1:?usage: check.sh LIBRARY [NATIVEMETHODS_CS]}
declarations=${2:-$here/../../../Garvaren.A3200/src/SystemDLLWrapper/NativeMethods.cs}
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT

# The declaration line that follows each [DllImport(DllNamex64, EntryPoint = "X", ...)].
awk '/DllImport\(DllNamex64,/ { match($0, /EntryPoint = "[^"]*"/); name = substr($0, RSTART + 14, RLENGTH - 15); next }
     name != "" && /extern/ { print name "\t" $0; name = "" }' "$declarations" > "$work/declarations"

cut -f1 "$work/declarations" | sort -u > "$work/declared"
nm -D --defined-only "$library" | awk '$2 == "T" { print $3 }' | sort -u > "$work/defined"
missing=$(comm -23 "$work/declared" "$work/defined")
echo "declared entry points: $(wc -l < "$work/declared"), defined in $(basename "$library"): $(comm -12 "$work/declared" "$work/defined" | wc -l)"
if [ -n "$missing" ]; then echo "missing:"; echo "$missing"; exit 1; fi

# C prototypes from the C# declarations: arrays and ref/out arguments are pointers, string is a
# const char *, StringBuilder a char *, bool a 4-byte BOOL; structures keep their C# names.
sed -e 's/^\([^\t]*\)\t.*private static extern \([A-Za-z0-9_]*\) [A-Za-z0-9_]*(\(.*\));.*/\2 \1(\3);/' \
    -e 's/\[MarshalAs(UnmanagedType\.LPStr)\] //g' \
    -e 's/\[In\(()\)\{0,1\}\] *\[Out\(()\)\{0,1\}\] //g' -e 's/\[In, *Out\] //g' \
    -e 's/\([A-Za-z0-9_]*\)\[\] /\1 * /g' \
    -e 's/\(ref\|out\) \([A-Za-z0-9_]*\) /\2 * /g' \
    -e 's/\bstring\b/const char */g' -e 's/\bStringBuilder\b/char */g' \
    -e 's/\bint\b/int32_t/g' -e 's/\bshort\b/int16_t/g' -e 's/\bbyte\b/uint8_t/g' -e 's/\bbool\b/BOOL/g' \
    -e 's/\bUIntPtr\b/size_t/g' -e 's/\bIntPtr\b/void */g' -e 's/()/(void)/' \
    "$work/declarations" > "$work/prototypes.h"
{ echo "#include \"$here/Garvaren.SystemDLL64.c\""; cat "$work/prototypes.h"; } > "$work/check.c"
gcc -Wall -Werror -fsyntax-only "$work/check.c"
echo "types: all $(wc -l < "$work/prototypes.h") definitions match the declarations"
