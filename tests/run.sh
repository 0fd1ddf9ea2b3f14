#!/usr/bin/env bash
# Builds the program, serves stubs/ as the EC2 metadata service and runs the program against it.
cd "$(dirname "$0")/.." || exit 2
tmp=$(mktemp -d); port=18169; pass=0; fail=0
trap 'kill $pid 2>/dev/null; rm -rf "$tmp"' EXIT
dotnet build src -o "$tmp/bin" > "$tmp/build.log" || { cat "$tmp/build.log"; exit 1; }
python3 -m http.server $port --bind 127.0.0.1 --directory stubs > /dev/null 2>&1 & pid=$!
for i in $(seq 50); do (: < /dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.1; done
check () { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
txt="$tmp/bin/param_radio_programacion5550.txt"; json="$tmp/bin/param_generales.json"

out=$(AWS_EC2_METADATA_SERVICE_ENDPOINT=http://127.0.0.1:1 "$tmp/bin/quasario-check-aws")
check "no metadata service" '[[ $out == *"No es amazon"* && ! -e $txt && ! -e $json ]]'

out=$(AWS_EC2_METADATA_SERVICE_ENDPOINT=http://127.0.0.1:$port "$tmp/bin/quasario-check-aws"); rc=$?
check "job" '[[ $rc == 0 && $out == *"Parametros recibidos, debe volver a iniciar"* && $(cat "$txt") == "$(printf "k7\n52\n10\n0\ndb4.example")" && $(cat "$json") == *"\"IDComputadora\":\"i-0123456789abcdef0\""* && $(cat "$json") == *"\"IPLocal\":\"203.0.113.10\""* && $(cat "$json") == *"\"IDPais\":52"* ]]'

echo "$pass passed, $fail failed"
[ $fail == 0 ]
