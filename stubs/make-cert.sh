#!/usr/bin/env bash
# Makes the web services stand-in reachable over https (run as root, once per machine; it does
# nothing the second time): a self-signed certificate for localhost and updates.example, served by
# Mono's HttpListener on port 443 from ~/.config/.mono/httplistener/443.cer and 443.pvk and trusted
# through the system's and Mono's certificate stores; and the /etc/hosts line that points the
# programs' fixed host updates.example at this machine. The private key stays outside the repository.
set -eu
dir="$HOME/.config/.mono/httplistener"
if [ ! -f "$dir/443.cer" ] || [ ! -f /usr/local/share/ca-certificates/webservices-standin.crt ]; then
    mkdir -p "$dir"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
        -addext "subjectAltName=DNS:localhost,DNS:updates.example" -keyout "$dir/standin.key" -out "$dir/standin.pem" 2>/dev/null
    openssl x509 -in "$dir/standin.pem" -outform DER -out "$dir/443.cer"
    openssl rsa -in "$dir/standin.key" -outform PVK -pvk-none -out "$dir/443.pvk" 2>/dev/null
    cp "$dir/standin.pem" /usr/local/share/ca-certificates/webservices-standin.crt
    update-ca-certificates >/dev/null 2>&1
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt
fi
grep -q '^127\.0\.0\.1[[:space:]].*\bupdates\.example\b' /etc/hosts || printf '\n127.0.0.1 updates.example\n' >> /etc/hosts
