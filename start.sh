#!/bin/bash
# 起動: bash start.sh TVGet | TVKINGDAM_CS | TVKINGDAM_DIGITAL [引数（options など）]
# 番組表サイトの代役（stubs/ListingsServer）を 127.0.0.1 に立て、http_proxy をそこへ向けてから out/TVGet のプログラムを動かす。
# DISPLAY が無いときは Xvfb の中で動かす。先に bash build.sh でビルドしておくこと。
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${LISTINGS_PORT:-18931}
NAME=${1:-TVGet}; shift
mono out/ListingsServer/ListingsServer.exe "${LISTINGS_FILE:-$ROOT/stubs/ListingsServer/listing.txt}" $PORT &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
DIR=out/TVGet; [ "$NAME" = TVGet ] || DIR=out/TVGet/Downloader
cd $DIR
export http_proxy=http://127.0.0.1:$PORT MONO_IOMAP=all LANG=ja_JP.UTF-8
export PATH=$ROOT/stubs/xdg-open:$PATH ComSpec=$ROOT/stubs/cmd/cmd
if [ -n "$DISPLAY" ]; then mono $NAME.exe "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" mono $NAME.exe "$@"; fi
