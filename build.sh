#!/bin/bash
# 全体のビルドと試験: out/TVGet にインストール時の並び（TVGet.exe と Downloader/）を作り、
# tests の xunit を mono と Xvfb で走らせる。  bash build.sh
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
cd tests/bin
export MONO_IOMAP=all LANG=ja_JP.UTF-8
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -parallel none -noshadow | tee xunit.log
rc=${PIPESTATUS[0]}
# 合計の行を「N passed, N failed」の形でも出す
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' xunit.log | tail -1 | awk '{print $1-$2-$3 " passed, " $2+$3 " failed"}'
exit $rc
