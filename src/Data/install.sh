#!/usr/bin/env bash
# Puts the shipped data where the program reads it, keeping what is there already.
# The program names Windows paths; on Linux its drive root c:\ is the file-system root /.
set -e
here=$(dirname "$0")
mkdir -p "/program files/DalriZo" /cee/spin /cee/help
for file in CalroLio.xml UserSettings.xml; do
    [ -e "/program files/DalriZo/$file" ] || cp "$here/$file" "/program files/DalriZo/"
done
[ -e /cee/help/Help.html ] || cp "$here/help/Help.html" /cee/help/
