#!/usr/bin/env bash
cd "$(dirname "$0")"
url=$(bash start.sh | tail -1)
for id in {1..12}; do rows+=",($id,$((id == 3)))"; names+=",($id,2,'Group$id'),($id,1,'Other$id')"; done
mysql pos -e "TRUNCATE permissiongroup; TRUNCATE permissiongroupname; INSERT INTO permissiongroup VALUES ${rows:1}; INSERT INTO permissiongroupname VALUES ${names:1}"
pass=0 fail=0
# expect NAME HTML ABSENT PRESENT...: ABSENT is an extended regular expression.
expect()
{
    local ok=1 present
    grep -qE "$3" <<<"$2" && ok=0
    for present in "${@:4}"; do grep -q "$present" <<<"$2" || ok=0; done
    if ((ok)); then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi
}
jar=$(mktemp)
list=$(curl -s -c $jar $url)
field() { grep -oP "id=\"$1\" value=\"\K[^\"]*" <<<"$list"; }
post() { curl -s -b $jar --data-urlencode __VIEWSTATE=$(field __VIEWSTATE) --data-urlencode __EVENTVALIDATION=$(field __EVENTVALIDATION) -d __EVENTTARGET=ddListActivated -d ddListActivated=$1 $url; }
expect list "$list" '>(Group3|Other1|Group12)<' 'Label1">Permission groups<' '<th>Status<' 'selected="selected" value="0"' '>Group1<'
expect "filter all" "$(post -1)" '>Other1<' '>Group3<' '>Group1<'
expect "filter inactivated" "$(post 1)" '>Group1<' '>Group3<' '<td>Inactivated<'
expect page "$(curl -s $url?page=2)" '>Group1<' '>Group12<' 'page=1"'
expect "connection closed" "$(mysql -Ne "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER='pos'")" '..|[2-9]'
echo "$pass passed, $fail failed"
((fail == 0))
