#!/usr/bin/env bash
# Builds and runs the example against the virtual controller of this checkout. It works in a scratch
# folder with a registry of its own (Mono keeps HKLM under MONO_REGISTRY_PATH, HKCU under HOME), where
# install.sh lays out what an installation holds. Needs a display (DISPLAY, e.g. Xvfb).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/SpelNetLibExample.csproj" -nologo -v q
root="$here/bin/Debug"
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
cd "$work"
# CommonProgramFiles=/.: "%CommonProgramFiles%\MivolixRC" names the folder Mono gives for the common files ("\MivolixRC")
export MONO_REGISTRY_PATH="$work/registry" HOME="$work" CommonProgramFiles=/. MONO_IOMAP=all
bash "$here/../../install.sh" "$root"
cp -r "$here/project" "$work/project"
mono "$root/exe/SpelNetLibExample.exe" "$work/project/Example.sprj"
