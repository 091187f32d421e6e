#!/usr/bin/env bash
# Lays out what an installation of the program holds, for the install root $1 (default: the program built in
# 003_beldaTo/bin/Debug): the registry values an installer writes (the install folder, one virtual controller
# connection "Virtual 1"; the program stores the rest, the language too, on its first start), the robot model
# folder, the template for new virtual controller connections, and the folders the simulator keeps for that
# virtual controller. Mono keeps HKLM in files under $MONO_REGISTRY_PATH (default /etc/mono/registry, so run as
# root).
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
# The application path: the simulator keeps each connection's folder in "<path>\Simulator\<name>", and the virtual
# controller's volume in "<drive>\MivolixRC\Virtual\Mounted Volume", <drive> being the path's first two characters ("/.").
reg misc "AppPath=/.$root"
reg controller NumConnections=1 CurrConnection=1
reg controller/connection1 Type=Virtual "Name=$name"
# The robot models: "<common program files>\MivolixRC\EPR"; Mono has no common program files folder, so "\MivolixRC\EPR".
# Beside it "InitVC", the template a new virtual controller connection's folder is made from (Setup > Communication,
# Add): its InitFileSrc180.txt becomes the connection's InitFileSrc.txt, its Project and PCSystem folders are copied.
for d in /MivolixRC/InitVC "$root/Simulator/$name"; do mkdir -p "$d/Project" "$d/PCSystem"; done
touch /MivolixRC/InitVC/InitFileSrc180.txt "$root/Simulator/$name/InitFileSrc.txt"
mkdir -p /MivolixRC/EPR "/MivolixRC/Virtual/Mounted Volume"
