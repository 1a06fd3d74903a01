#!/bin/sh
# 代替プリンターの準備: CUPS と cups-pdf (Debian の printer-driver-cups-pdf) で
# 印刷ページを PDF に落とすキュー「PDF」を作り、既定のプリンターにする。root で実行する。
# パッケージは入れない（cups, printer-driver-cups-pdf が入っていること）。
set -e
export LC_ALL=C

# cupsd（systemd の無い環境では直接起動）
if ! lpstat -r | grep -qx 'scheduler is running'; then
	/usr/sbin/cupsd
	i=0
	while ! lpstat -r | grep -qx 'scheduler is running' && [ $i -lt 30 ]; do
		sleep 1
		i=$((i + 1))
	done
fi

# cups-pdf の PPD
PPD=$(lpinfo -m | awk '/CUPS-PDF_opt/ {print $1; exit}')
[ -n "$PPD" ] || PPD=$(lpinfo -m | awk '/CUPS-PDF/ {print $1; exit}')

lpadmin -p PDF -v cups-pdf:/ -E -m "$PPD"
lpadmin -d PDF
lpoptions -d PDF >/dev/null

# 印刷ページの出力先（cups-pdf.conf の Out、既定 ${HOME}/PDF; 匿名ジョブは AnonDirName）
OUT=$(sed -n 's/^Out[[:space:]]\{1,\}//p' /etc/cups/cups-pdf.conf | tail -n 1)
[ -n "$OUT" ] || OUT='${HOME}/PDF'
ANON=$(sed -n 's/^AnonDirName[[:space:]]\{1,\}//p' /etc/cups/cups-pdf.conf | tail -n 1)
[ -n "$ANON" ] || ANON=/var/spool/cups-pdf/ANONYMOUS
echo "printer PDF (default): pages land in ${OUT} (the printing user's HOME; for $(id -un): $(eval echo "$OUT")), anonymous jobs in ${ANON}"
