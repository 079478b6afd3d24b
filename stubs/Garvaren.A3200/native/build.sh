#!/bin/sh
# Builds the plain stand-in for part 002's native controller library (Garvaren.SystemDLL64.dll) as
# libGarvaren.SystemDLL64.so into the given directory, with the dllmap that points Mono at it.
# Usage: build.sh OUTPUT_DIRECTORY
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: build.sh OUTPUT_DIRECTORY}
mkdir -p "$out"
gcc -Wall -O2 -shared -fPIC -fvisibility=hidden -o "$out/libGarvaren.SystemDLL64.so" "$here/Garvaren.SystemDLL64.c" -ldl -lpthread
cp "$here/Garvaren.A3200.dll.config" "$out/"
