#!/bin/bash
# Stand-in for the Windows registry: writes, into a Mono registry under RUN (MONO_REGISTRY_PATH is
# RUN/registry), App Paths entries for chrome.exe and firefox.exe, each pointing at the stand-in
# browser linked under its own name in RUN/bin, and HKCR http\shell\open\command naming Firefox as
# the default browser, quoted as BrowserDAO splits it.
# Usage: registry.sh RUN
set -e
run=$(cd "$1" && pwd)
stubs=$(cd "$(dirname "$0")" && pwd)
value() { # value KEY DATA: the key's unnamed string value
  mkdir -p "$run/registry/$1"
  printf '<values>\n<value name=""\ntype="string">%s</value>\n</values>\n' "$2" > "$run/registry/$1/values.xml"
}
mkdir -p "$run/bin"
for exe in chrome.exe firefox.exe; do
  ln -sf "$stubs/browser.sh" "$run/bin/$exe"
  value "LocalMachine/software/microsoft/windows/currentversion/app paths/$exe" "$run/bin/$exe"
done
value ClassesRoot/http/shell/open/command "&quot;$run/bin/firefox.exe&quot; -- &quot;%1&quot;"
