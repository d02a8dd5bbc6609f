#!/usr/bin/env bash
cd "$(dirname "$0")"
tmp=$(mktemp -d)
./serve.sh 8090 > $tmp/log 2>&1 &
site=$!
u=http://127.0.0.1:8090 login=$u/Account/AdminLogin
for i in $(seq 300); do curl -sf -o /dev/null $u/ && break; kill -0 $site || break; sleep 1; done
p=0 f=0 t=T$$ e=c$$@shop c="-b $tmp/c -c $tmp/c" a="-b $tmp/a -c $tmp/a"
pw="Email=$e&Password=pw" no="Email=$e&Password=no"
check() { if [[ $2 == $3 ]]; then p=$((p + 1)); else f=$((f + 1)); echo "FAIL: $1: ${2:0:300}"; fi; }
go() { curl -s -o /dev/null -w '%{redirect_url}' "$@"; }

check sign-up "$(curl -s $u/Account/SignUp) $(go -d $pw $u/Account/Add_User)" "*/Account/Add_User* $u/Home/Home"
check log-in "$(go $c -d $no $u/Account/logincheck) $(go $c -d $pw $u/Account/logincheck)" "$u/Account/Signup $u/Home/Home"
check email-check "$(curl -s "$u/Account/check?Email=$e") $(curl -s "$u/Account/check?Email=x$e")" "true false"
check admin-sign-up "$(curl -s $u/Account/AdminSignup) $(go -d $pw $u/Account/Add_Admin)" "*/Account/Add_Admin* $login"
check not-admin "$(go $a -d $no $u/Account/AdminChek) $(go $a -e $u $u/Account/Update) $(go $a -e $u $u/Admin/Upload)" \
    "$login $u/Admin/Index $login"
check admin-log-in "$(go $a -d $pw $u/Account/AdminChek) $(curl -s $a $u/Admin/Index)" \
    "$u/Admin/Index*/Admin/Upload*/Admin/show*/Admin/Delete*/Admin/AdminTask*/Account/Update*"
check no-referer "$(go $a $u/Account/Update)" "$u/"
echo $$ > $tmp/$t.png
check upload "$(curl -s $a -e $u $u/Admin/Upload) $(go -F file=@$tmp/$t.png -F p1=1 $u/Admin/FileUpload) $(go $a -F "file=@$tmp/$t.png;filename=$t.txt" -F t1=X -F p1=1 $u/Admin/FileUpload) $(go $a -e $u -F file=@$tmp/$t.png -F t1=$t -F p1=9.5 -F d1=Blue -F c1=Men $u/Admin/FileUpload) $(curl -s $u/images/$t.png)" \
    "*multipart*\"file\"*\"c1\"* $login $u/Admin/Index $u/Admin/Index $$"
item=$(curl -s "$u/Admin/getItem?item_id=$t")
id=${item#*\"Id\":} id=${id%%,*}
check find "$(curl -s $u/Admin/AdminTask) $item $(curl -s "$u/Admin/getItem?item_id=X")" \
    "*/Admin/getItem*item_id* *\"Title\":\"$t\",\"Price\":9.5,* false"
check home "$(curl -s $c $u/Home/Home)" "*$e*/images/$t.png\" /> $t 9.5 Men*"
check update "$(curl -s $a -e $u $u/Account/Update)" "*\"/Admin/show_item?Id=$id&t=$t&d=Blue&c=Men&i=$t.png\"*"
check edit "$(curl -s $a "$u/Admin/show_item?Id=$id&t=$t&d=Blue") $(go -d p1=1 $u/Admin/Save_update/$id) $(go $a -d "t1=U$$&p1=12&d1=Red" $u/Admin/Save_update/$id)" \
    "*/Admin/Save_update/$id*\"$t\"*\"Blue\"* $login $u/Admin/show"
check list "$(curl -s $a $u/Admin/show) $(curl -s $a $u/Admin/Delete)" "*$t.png\" /> U$$ 12 <a href=\"/Admin/Deleteitem/$id\"* *Deleteitem/$id*"
check error "$(curl -s $a -d t1=U -d p1= $u/Admin/Save_update/$id)" "*<h1>Error</h1>*"
check delete "$(go $u/Admin/Deleteitem/$id) $(go $a $u/Admin/Deleteitem/$id) $(curl -s "$u/Admin/getItem?item_id=U$$")" "$login $u/Admin/show false"

kill $site
wait $site
[ $f = 0 ] || cat $tmp/log
echo "$p passed, $f failed"
[ $f = 0 ]
