#!/usr/bin/env bash
# The Japanese-Windows host of とも＋ and ともメール on Linux (../shared/DESIGN.md): builds, starts the stand-ins
# (Radicale for Google Calendar, aiosmtpd for SMTP with STARTTLS) when they are not running, and runs the programs under Mono.
#   bash run.sh test                 build and run all tests
#   bash run.sh tomoplus             start とも＋ with the launch key, standing in for Almenix_login.exe
#   bash run.sh tomomail ARG0..ARG5  start ともメール alone with its six arguments
set -e
cd "$(dirname "$0")"
export LANG=ja_JP.SJIS MONO_IOMAP=all DOTNET_CLI_UI_LANGUAGE=en DOTNET_NOLOGO=1
STATE=${TOMO_STATE:-/tmp/tomoplus-standins}
export TOMO_MAILDIR=$STATE/maildir

listening() { (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

start_standins() {
    mkdir -p "$STATE/radicale" "$TOMO_MAILDIR"/{tmp,new,cur}
    if ! listening 5232; then
        setsid nohup /usr/bin/python3 -m radicale --server-hosts 127.0.0.1:5232 --auth-type none --rights-type owner_only \
            --storage-filesystem-folder "$STATE/radicale" < /dev/null > "$STATE/radicale.log" 2>&1 &
    fi
    if ! listening 2525; then
        # ともメール sends over STARTTLS: the SMTP stand-in gets its own certificate for 127.0.0.1, trusted by Mono.
        # Each one gets its own subject: Mono's store names files by subject hash, so cert-sync would drop a new
        # certificate together with an earlier one of the same subject.
        if [ ! -f "$STATE/smtp.pem" ]; then
            openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1/O=tomoplus $(date +%s%N)" -addext subjectAltName=IP:127.0.0.1 \
                -keyout "$STATE/smtp.key" -out "$STATE/smtp.pem" 2> /dev/null
        fi
        cert-sync --quiet --user "$STATE/smtp.pem"
        setsid nohup /usr/bin/python3 stubs/smtp/aiosmtpd_tls.py -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$TOMO_MAILDIR" \
            --tlscert "$STATE/smtp.pem" --tlskey "$STATE/smtp.key" < /dev/null > "$STATE/aiosmtpd.log" 2>&1 &
    fi
    for i in $(seq 50); do listening 5232 && listening 2525 && return 0; sleep 0.2; done
    echo "stand-ins did not start: see $STATE/*.log" >&2; return 1
}

# Runs a program of out/ in out/, on the user's display or, without one, on Xvfb.
run_exe() {
    dotnet build tomoplus.sln -v q -nologo --disable-build-servers
    start_standins
    cd out
    mkdir -p 'C:\Windows'
    if [ -n "$DISPLAY" ]; then exec mono "$@"; else exec xvfb-run -a mono "$@"; fi
}

case "$1" in
    test)
        dotnet build tomoplus.sln -nologo --disable-build-servers
        start_standins
        xvfb-run -a dotnet test tomoplus.sln --no-build
        ;;
    tomoplus) run_exe ZalleVik.exe LAUNCH_KEY_PLACEHOLDER ;;
    tomomail) shift; run_exe BrabeVia.exe "$@" ;;
    *) sed -n '4,6p' "$0"; exit 2 ;;
esac
