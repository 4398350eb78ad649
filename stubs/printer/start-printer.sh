#!/bin/sh
# Stand-in for a cheque printer: CUPS with the cups-pdf printer (Debian packages cups and
# printer-driver-cups-pdf). Makes sure cupsd runs and that a PDF printer exists and is the
# default, so that a print lands as a PDF file (cups-pdf writes it to ~/PDF of the job's user).
PRINTER=PDF
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
running || cupsd
i=0
until running || [ $i -ge 50 ]; do sleep 0.1; i=$((i + 1)); done
lpstat -p "$PRINTER" >/dev/null 2>&1 || lpadmin -p "$PRINTER" -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpstat -d 2>/dev/null | grep -q ": $PRINTER\$" || lpadmin -d "$PRINTER"
