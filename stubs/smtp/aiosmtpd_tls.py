# Stand-in SMTP server for ともメール, started by run.sh: aiosmtpd's own command line (Mailbox handler, STARTTLS with
# --tlscert/--tlskey), with AUTH that accepts one account, TOMO_SMTP_USER / TOMO_SMTP_PASSWORD (default: the shipped
# eLt_info.xml's UserID "tomo" and the empty default of the setting mail_password). Mono's SmtpClient offers only
# TLS 1.0 (measured), which OpenSSL 3 refuses by default, so this local stand-in lets its TLS context accept it.
import functools
import os
import ssl

from aiosmtpd import main
from aiosmtpd.smtp import AuthResult, LoginPassword

_create_default_context = ssl.create_default_context


def create_default_context(*args, **kwargs):
    context = _create_default_context(*args, **kwargs)
    context.minimum_version = ssl.TLSVersion.TLSv1
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    return context


def authenticator(server, session, envelope, mechanism, auth_data):
    account = LoginPassword(os.environ.get("TOMO_SMTP_USER", "tomo").encode(),
                            os.environ.get("TOMO_SMTP_PASSWORD", "").encode())
    return AuthResult(success=isinstance(auth_data, LoginPassword) and auth_data == account)


ssl.create_default_context = create_default_context
main.SMTP = functools.partial(main.SMTP, authenticator=authenticator)
main.main()
