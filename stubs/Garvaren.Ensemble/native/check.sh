#!/bin/sh
# Checks the stand-in against part 006's declarations in src/Core/Wrapper.cs:
#  1. every EntryPoint declared for EnsembleCore64.dll is defined in the built library (nm);
#  2. each C definition has the parameter types the C# declaration marshals (prototypes made
#     from the declarations are compiled after the source: gcc rejects any that differ).
# Usage: check.sh LIBRARY [WRAPPER_CS]
set -e
here=$(cd "$(dirname "$0")" && pwd)
library=${1:?usage: check.sh LIBRARY [WRAPPER_CS]}
wrapper=${2:-$here/../../../Garvaren.Ensemble/src/Core/Wrapper.cs}
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT

# The declaration line that follows each [DllImport("EnsembleCore64.dll", EntryPoint = "X", ...)].
awk '/DllImport\("EnsembleCore64.dll"/ { match($0, /EntryPoint = "[^"]*"/); name = substr($0, RSTART + 14, RLENGTH - 15); next }
     name != "" && /extern/ { print name "\t" $0; name = "" }' "$wrapper" > "$work/declarations"

cut -f1 "$work/declarations" | sort -u > "$work/declared"
nm -D --defined-only "$library" | awk '$2 == "T" { print $3 }' | sort -u > "$work/defined"
missing=$(comm -23 "$work/declared" "$work/defined")
echo "declared entry points: $(wc -l < "$work/declared"), defined in $(basename "$library"): $(comm -12 "$work/declared" "$work/defined" | wc -l)"
if [ -n "$missing" ]; then echo "missing:"; echo "$missing"; exit 1; fi

# C prototypes from the C# parameter lists.
sed -e 's/^\([^\t]*\)\t.*(\(.*\));.*/ErrorCode \1(\2);/' \
    -e 's/\[In\]\[Out\] Byte\[\]/uint8_t */g' -e 's/System\.IntPtr/IntPtr/g' \
    -e 's/\(ref\|out\) \([A-Za-z0-9]*\) /\2 * /g' \
    -e 's/\bInt32\b/int32_t/g' -e 's/\bUInt32\b/uint32_t/g' -e 's/\bUInt16\b/uint16_t/g' \
    -e 's/\bInt64\b/int64_t/g' -e 's/\bDouble\b/double/g' -e 's/\bSingle\b/float/g' \
    -e 's/\bIntPtr\b/void */g' -e 's/\bStringBuilder\b/char */g' \
    "$work/declarations" > "$work/prototypes.h"
{ echo "#include \"$here/EnsembleCore64.c\""; cat "$work/prototypes.h"; } > "$work/check.c"
gcc -Wall -Werror -fsyntax-only "$work/check.c"
echo "parameter types: all $(wc -l < "$work/prototypes.h") definitions match the declarations"
