#!/bin/sh
# Installs what is missing, starts PostgreSQL, creates the sample database, builds, and runs the
# tests under Xvfb.
set -e
cd "$(dirname "$0")"
missing=""
for p in mono-devel xvfb xauth postgresql-15 postgresql-15-orafce; do
	dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
	apt-get update -q >/dev/null
	DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing >/dev/null
fi
db/create.sh
dotnet build tests/mPMGWOmaintain.Tests.csproj -nologo -v q
runner="$(dotnet msbuild tests/mPMGWOmaintain.Tests.csproj -getProperty:NuGetPackageRoot)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
status=0
timeout 1200 xvfb-run -a mono "$runner" tests/bin/Debug/net48/mPMGWOmaintain.Tests.dll >"$out" 2>&1 || status=$?
cat "$out"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$out" |
	{ read total errors failed skipped && echo "tests: $((total - failed - skipped)) passed, $failed failed, $skipped skipped"; }
rm -f "$out"
exit $status
