#!/bin/sh
# Builds the plain stand-in for the compiler's native library that parts 004 and 010 call, as
# libautomation1compiler.so into the given directory, with the dllmap that points part 010's
# "Automation1Compiler64.dll" at it (part 004 names libautomation1compiler.so itself on Linux).
# Usage: build.sh OUTPUT_DIRECTORY
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: build.sh OUTPUT_DIRECTORY}
mkdir -p "$out"
gcc -Wall -O2 -shared -fPIC -fvisibility=hidden -o "$out/libautomation1compiler.so" "$here/automation1compiler.c"
cp "$here/Garvaren.Automation1.DotNetInternal.dll.config" "$out/"
