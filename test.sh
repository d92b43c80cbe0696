# Builds, then runs the stand-in game with the mod: check <factor> <offset> <expected psyfocus>
dotnet build src -v q || exit 1
pass=0 fail=0
check() {
  out=$(mono stubs/bin/Debug/net472/Game.exe $1 $2)
  [ "$out" = $3 ] && pass=$((pass+1)) || { fail=$((fail+1)); echo "FAIL $*: got $out"; }
}
check 0.5 -0.2 0.4 # cost, factor below one: scaled
check 0.5 0.2 0.7  # gain: left alone
check 1.5 -0.2 0.3 # cost, factor of one or more: left alone
echo "$pass passed, $fail failed"
[ $fail = 0 ]
