#!/usr/bin/env bash
# Builds ImageToCode, runs it on tests/picture.png beside a stale picture.txt, and compares what it writes.
set -e
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q
dir=$(mktemp -d)
cp tests/picture.png "$dir"
printf '%0200d' 0 > "$dir/picture.txt"
mono src/bin/Debug/net48/ImageToCode.exe "$dir/picture.png"
# Top row 0xFF8008 0x123456 0xABCDEF, bottom row 0x07FC10 0x8000FF 0x3C5A96, packed as RGB565.
printf 'const uint16_t picture[2][3] = { \n{ 0x07E2, 0x801F, 0x3AD2 },\n{ 0xFC01, 0x11AA, 0xAE7D }\n };' > "$dir/expected.txt"
if cmp "$dir/expected.txt" "$dir/picture.txt"; then echo '1 passed, 0 failed'; else echo '0 passed, 1 failed'; exit 1; fi
