#!/bin/bash
# Tests the site through the real host: serve.sh on a fresh copy of src/ with a fresh database seeded here.
cd "$(dirname "$0")/.."
work=$(mktemp -d)
cp -r src "$work/site"
rm -f "$work/site/App_Data/nite.db"
pw=$(printf 123456 | md5sum | cut -c1-32)
{
    cat src/App_Data/schema.sql
    echo "insert into ZL_User values (1,'zhang','$pw','甲公司'),(2,'li','','乙公司'),(3,'wang','$pw','丙公司');"
    for i in $(seq 25); do echo "insert into ZL_VideoInfo (UserID,VidTitle) values (1,'视频$i');"; done
    echo "insert into ZL_VideoInfo (UserID,VidTitle) values (2,'别人的视频');"
    # Rooms 1-6 are job 1's, 7-12 job 2's, odd ones open; room 13 is job 3's, zhang is not invited to it.
    for i in $(seq 12); do echo "insert into ZL_VideoHouse values ($i,$(((i + 5) / 6)),2,$((i % 2)),'03-$i');"; done
    echo "insert into ZL_VideoHouse values (13,3,2,1,'09-09');"
    echo "insert into ZL_Vinvite values (1,1),(1,2),(2,3);"
    echo "insert into ZL_VJobInfo values (1,'04-01'),(2,'05-01'),(3,'06-01');"
} | sqlite3 "$work/site/App_Data/nite.db"
port=${PORT:-18931}
B=http://127.0.0.1:$port
bash serve.sh $port "$work/site" > "$work/serve.log" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$work"' EXIT
# The first request builds App_Code and the page.
for i in $(seq 120); do curl -sf -o /dev/null "$B/Login.aspx" && break; sleep 1; done

get() { curl -s -b "$work/jar" -c "$work/jar" "$B/$1"; }
# Posts page $1's form back with its hidden fields and the fields given.
post() {
    local page=$(get "$1") f args=()
    for f in __VIEWSTATE __EVENTVALIDATION; do
        args+=(--data-urlencode "$f=$(sed -n "s/.*id=\"$f\" value=\"\([^\"]*\)\".*/\1/p" <<<"$page")")
    done
    curl -si -b "$work/jar" -c "$work/jar" "$B/$1" "${args[@]}" "${@:2}"
}
login() { rm -f "$work/jar"; post "Login.aspx?ReturnUrl=%2f$3" -d TxtUserName=$1 -d TxtPassword=$2 -d BtnLogin=x; }
choose() { post $1 -d __EVENTTARGET=DropDownList1 -d DropDownList1=$2; }
has() { grep -qF -- "$1" <<<"$out"; }
lbl() { has "id=\"$1\">$2<"; }
rows() { [ "$(grep -c '^\s*<td>' <<<"$out")" = $1 ]; }
pass=0
fail=0
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }

out=$(curl -si "$B/CompanyVideo.aspx")
check "not logged in: Login.aspx" 'has "Location: /Login.aspx?ReturnUrl=%2fCompanyVideo.aspx"'
out=$(login zhang "" CompanyVideo.aspx)
check "empty password" 'has 请输入用户名和密码 && ! has Location:'
out=$(login zhang 12345 CompanyVideo.aspx)
check "wrong password" 'has 用户名或密码错误 && ! has Location:'
out=$(login zhang 123456 CompanyVideo.aspx; get CompanyVideo.aspx)
check "login, CompanyVideo page 1 of 3" 'has "Location: /CompanyVideo.aspx" && lbl LblSiteName 视频招聘网 && lbl LblUserName zhang && rows 10 && has ">视频10<" && lbl Allnum 25 && lbl Nowpage 1 && lbl PageSize 3 && has "Nextpage\" class=\"aspNetDisabled" && has "Downpage\"><a href=?Currentpage=2>"'
out=$(get "CompanyVideo.aspx?CurrentPage=3")
check "last page, no other user's video" 'rows 5 && has ">视频25<" && has "Downpage\" class=\"aspNetDisabled" && ! has 别人的视频'
out=$(choose CompanyVideo.aspx 2; get "CompanyVideo.aspx?Currentpage=2")
check "drop-down to the middle page" 'has "Location: /CompanyVideo.aspx?Currentpage=2" && rows 10 && has ">视频11<" && has ">视频20<" && has "Nextpage\"><a href=?Currentpage=1>" && has "Downpage\"><a href=?Currentpage=3>"'
out=$(login wang 123456; get CompanyVideo.aspx)
check "no videos: pager defaults" 'rows 0 && lbl Allnum 0 && lbl Toppage 首页'

out=$(curl -si "$B/PersonHouse.aspx")
check "PersonHouse not logged in: Login.aspx" 'has "Location: /Login.aspx?ReturnUrl=%2fPersonHouse.aspx"'
out=$(login zhang 123456 PersonHouse.aspx; get PersonHouse.aspx)
check "PersonHouse page 1 of 2, invited jobs only" 'rows 10 && lbl Allnum 12 && lbl PageSize 2 && ! has 09-09'
check "open and closed rooms" 'has "<td>乙公司</td><td>开启</td><td>03-1 ~ 04-01</td><td><a href=\"Flex/VideoChatClient.aspx?Rid=1&Jid=1\">进入房间</a>" && has "<td>乙公司</td><td>关闭</td><td>03-2 ~ 04-01</td><td>房间未开启</td>" && has "03-7 ~ 05-01</td><td><a href=\"Flex/VideoChatClient.aspx?Rid=7&Jid=2\">"'
out=$(choose PersonHouse.aspx 2; get "PersonHouse.aspx?Currentpage=2")
check "PersonHouse drop-down to page 2" 'has "Location: /PersonHouse.aspx?Currentpage=2" && rows 2 && has ">03-12 ~" && ! has 09-09'
out=$(login wang 123456; get PersonHouse.aspx)
check "no invitations: no rooms" 'rows 0 && lbl Allnum 0'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
