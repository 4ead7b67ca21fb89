#!/usr/bin/env bash
# Builds and starts Zalledex on Mono (under xvfb-run where there is no display), with the stand-in
# web engine of stubs/mono-webkit. Standing in for IE's install, it sets IE's Start Page in Mono's
# registry where that is missing: to the address given as the first argument, else about:blank.
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/src" -nologo -v q
csharp -e "var main = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\Microsoft\Internet Explorer\Main\"); if (main.GetValue(\"Start Page\") == null) main.SetValue(\"Start Page\", \"${1:-about:blank}\");"
export MONO_BROWSER_ENGINE=webkit
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono "$here/src/bin/Debug/net48/Zalledex.exe"
fi
exec mono "$here/src/bin/Debug/net48/Zalledex.exe"
