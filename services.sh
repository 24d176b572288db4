#!/usr/bin/env bash
# Starts, where it is not running yet, what the program needs on this machine: MariaDB with the
# schema, CUPS with the receipt printer (cups-pdf), the fiscal processor stand-in, the e-invoice
# replacement and the SMTP server. Leaves running what runs.
set -euo pipefail
cd "$(dirname "$0")"
state=/var/lib/servis
mkdir -p $state /var/spool/cups-pdf/out

bash db/setup.sh servis

# Receipt printer: every printed slip becomes a PDF in /var/spool/cups-pdf/out.
sed -i 's|^#\?Out .*|Out /var/spool/cups-pdf/out|' /etc/cups/cups-pdf.conf
# Mono/libgdiplus work-arounds for printing and opening PDFs (stubs/mono-workarounds.c), preloaded into the program.
[ $state/libmono-workarounds.so -nt stubs/mono-workarounds.c ] || gcc -shared -fPIC -O2 -o $state/libmono-workarounds.so stubs/mono-workarounds.c -ldl
pgrep -x cupsd >/dev/null || { cupsd; sleep 2; }
# The printer is an 80 mm receipt roll: cups-pdf's PPD with a default page 80 mm wide and 1000 mm
# long, so a report drawn on one page comes out whole. It is the default printer.
R='Roll80/80 mm roll' W=227 H=2835
sed -e "s|^\*DefaultPageSize: A4|*DefaultPageSize: Roll80\n*PageSize $R: \"<</PageSize[$W $H]/ImagingBBox null>>setpagedevice\"|" \
    -e "s|^\*DefaultPageRegion: A4|*DefaultPageRegion: Roll80\n*PageRegion $R: \"<</PageSize[$W $H]/ImagingBBox null>>setpagedevice\"|" \
    -e "s|^\*DefaultImageableArea: A4|*DefaultImageableArea: Roll80\n*ImageableArea $R: \"0 0 $W $H\"|" \
    -e "s|^\*DefaultPaperDimension: A4|*DefaultPaperDimension: Roll80\n*PaperDimension $R: \"$W $H\"|" \
    /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd > $state/roll80.ppd
lpadmin -p PDF -E -v cups-pdf:/ -P $state/roll80.ppd 2>/dev/null
lpadmin -d PDF

up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
up 8111 || { nohup /usr/bin/python3 stubs/fiscal_processor.py 8111 1234 $state/fiscal-state.json >$state/fiscal.log 2>&1 & }
up 8112 || { nohup /usr/bin/python3 stubs/einvoice_service.py 8112 test-api-key $state/einvoice-store >$state/einvoice.log 2>&1 & }
up 8025 || { mkdir -p $state/mail/cur $state/mail/new $state/mail/tmp; nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:8025 -c aiosmtpd.handlers.Mailbox $state/mail >$state/smtp.log 2>&1 & }
for p in 8111 8112 8025; do for i in $(seq 50); do up $p && break; sleep 0.2; done; done
