#!/bin/bash
# Tries the register form's rules and the email check through the web start
cd "$(dirname "$0")/.."
rm -f src/App_Data/islamicporta.db
./start.sh > /dev/null & trap 'kill $!' EXIT
u=127.0.0.1:${PORT:-8080}/Home f='city=L&email=a@x.org&password=p' pass=0 fail=0
curl -sf --retry 60 --retry-connrefused $u/IsValidEmail > /dev/null
check() { curl -s "${@:2}" | grep -q "$1" && ((++pass)) || { ((++fail)); echo "failed: ${*:2}"; }; }
check 'lovely name' -d "name=&$f&confirm=p" $u/SaveUser
check 'do not match' -d "name=A&$f&confirm=q" $u/SaveUser
check true "$u/IsValidEmail?email=a@x.org"
check '^\[\]$' -d "name=A&$f&confirm=p" $u/SaveUser
check false "$u/IsValidEmail?email=a@x.org"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
