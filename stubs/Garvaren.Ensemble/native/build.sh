#!/bin/sh
# Builds the plain stand-in for part 006's native controller library (EnsembleCore64.dll) as
# libEnsembleCore64.so into the given directory, with the dllmap that points Mono at it.
# Usage: build.sh OUTPUT_DIRECTORY
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:?usage: build.sh OUTPUT_DIRECTORY}
mkdir -p "$out"
gcc -Wall -O2 -shared -fPIC -fvisibility=hidden -o "$out/libEnsembleCore64.so" "$here/EnsembleCore64.c" -ldl -lpthread
cp "$here/Garvaren.Ensemble.dll.config" "$out/"
