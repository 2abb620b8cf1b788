# Stand-in for a real mail server: SMTP on localhost:25, STARTTLS, one login, mail kept in a Maildir.
import ssl, sys, threading
from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox
from aiosmtpd.smtp import AuthResult

cert, key, maildir, name, password = sys.argv[1:]

class Handler(Mailbox):
	# SmtpClient sends "AUTH login": hand it to aiosmtpd's LOGIN.
	def auth_login(self, server, args):
		return server.auth_LOGIN(None, args)

def authenticate(server, session, envelope, mechanism, data):
	return AuthResult(success=(data.login, data.password) == (name.encode(), password.encode()), handled=False)

tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
tls.load_cert_chain(cert, key)
Controller(Handler(maildir), hostname="localhost", port=25, tls_context=tls, authenticator=authenticate, auth_required=True).start()
threading.Event().wait()
