#!/bin/bash
# Makes, once, the self-signed certificate for 127.0.0.1 that the update service stand-in (UpdateService.cs)
# serves HTTPS with, and adds it to this user's Mono trust store, so that the program trusts the stand-in.
set -e
dir=~/.config/.mono/httplistener
mkdir -p $dir && cd $dir
if [ ! -f 8731.pfx ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -keyout 8731.key -out 8731.pem -days 3650 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 2>/dev/null
    # Mono reads only the older PKCS#12 encryption
    openssl pkcs12 -export -in 8731.pem -inkey 8731.key -out 8731.pfx -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
fi
cert-sync --user --quiet 8731.pem
