#!/usr/bin/env bash
# Lays out what an installation of the program holds, for the install root $1 (default: the program built in
# 003_beldaTo/bin/Debug): the registry values an installer writes (the install folder, one virtual controller
# connection "Virtual 1"; the program stores the rest, the language too, on its first start), the robot model
# folder, and the folders the simulator keeps for that virtual controller. Mono keeps HKLM in files under
# $MONO_REGISTRY_PATH (default /etc/mono/registry, so run as root). The virtual controller's paths are
# "C:\MivolixRC50\Simulator\<name>" and "C:\MivolixRC\Virtual\Mounted Volume", which Mono takes as relative to the
# folder the program is started from: File.* (with MONO_IOMAP=all) turns the backslashes into folders, Directory.*
# takes the name as it stands. So run this from the folder the program will be started from: it makes the folders
# there, and links under the backslash names to them.
set -euo pipefail
root=$(cd "${1:-$(dirname "$0")/003_beldaTo/bin/Debug}" && pwd)
name="Virtual 1"
# reg KEY NAME=VALUE...: sets string values of one key of HKLM, keeping the key's other values
reg() {
  local f="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/ixvomex mivolix corporation/mivolix rc+ 5.0/$1/values.xml" v x; shift
  mkdir -p "${f%/*}"
  x=$(tr '\n' ' ' 2>/dev/null < "$f" | sed 's|</*values/*>||g') || x=
  for v; do
    x=$(sed "s|<value name=\"${v%%=*}\"[^>]*/>||; s|<value name=\"${v%%=*}\"[^>]*>[^<]*</value>||" <<< "$x")
    x+="<value name=\"${v%%=*}\" type=\"string\">${v#*=}</value>"
  done
  echo "<values>$x</values>" > "$f"
}
reg install "MIVOLIX RC+ 5.0=$root"
reg controller NumConnections=1 CurrConnection=1
reg controller/connection1 Type=Virtual "Name=$name"
# The robot models: "<common program files>\MivolixRC\EPR"; Mono has no common program files folder, so "\MivolixRC\EPR".
# Beside it "InitVC", the template a new virtual controller connection is made from (Setup > Communication, Add).
mkdir -p /MivolixRC/EPR /MivolixRC/InitVC
obj="C:\\MivolixRC50\\Simulator\\$name"
for link in "$obj" "$obj\\Project" "$obj\\PCSystem" "$obj\\InitFileSrc.txt" "C:\\MivolixRC\\Virtual\\Mounted Volume"; do
  target="$PWD/${link//\\//}"
  case "$link" in *.txt) mkdir -p "${target%/*}"; touch "$target";; *) mkdir -p "$target";; esac
  ln -sfn "$target" "$link"
done
# The simulator window reads and writes that folder's SimObjects.dat under the install root ("<root>\Simulator\<name>").
mkdir -p "$root/Simulator" && ln -sfn "$PWD/C:/MivolixRC50/Simulator/$name" "$root/Simulator/$name"
