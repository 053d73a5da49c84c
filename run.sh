#!/bin/sh
# Starts Project HotKey on the current DISPLAY: ./run.sh [file.phk]
set -e
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/src/ProjectHotKey/bin/Debug/net48/ProjectHotKey.exe"

# Build when the program is missing or older than its sources.
if [ ! -f "$exe" ] || [ -n "$(find "$here/src" "$here/stubs" -path '*/bin' -prune -o -path '*/obj' -prune -o -type f -newer "$exe" -print)" ]
then
    dotnet build "$here/src/ProjectHotKey" >&2
fi

# The host stand-ins: Windows' programs in stubs/bin and the registry keys Windows ships.
PATH="$here/stubs/bin:$PATH"
export PATH
(cd "$here" && csharp stubs/windows-registry.csx)

# The program changes its working folder to its own, so the file is passed with its full path,
# as the .phk association does.
if [ $# -gt 0 ]
then
    set -- "$(realpath -m "$1")"
fi
exec mono "$exe" "$@"
