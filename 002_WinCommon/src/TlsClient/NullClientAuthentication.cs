/*
 * Acts as a BouncyCastle TLS client authentication hook that offers no client certificate and
 * passes server certificate checks to TlsClientAuth.NullTlsAuthentication for the stored host.
 */
using System.Runtime.CompilerServices;

namespace TlsClient
{
	internal partial class NullClientAuthentication : Org.BouncyCastle.Crypto.Tls.TlsAuthentication
	{
		private readonly string host;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Org.BouncyCastle.Crypto.Tls.TlsCredentials GetClientCredentials(Org.BouncyCastle.Crypto.Tls.CertificateRequest o)
		{
			// Returning null means no client credentials are offered, even when the server
			// requests a certificate.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyServerCertificate(Org.BouncyCastle.Crypto.Tls.Certificate o)
		{
			// A new NullTlsAuthentication is built from host on every call, so no state carries
			// over between certificates.
			new TlsClientAuth.NullTlsAuthentication(host).NotifyServerCertificate(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NullClientAuthentication(string host)
		{
			// NotifyServerCertificate reads this host on each call.
			this.host = host;
			InitializeDependencies();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDependencies()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static NullClientAuthentication()
		{
			InitializeStatics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStatics()
		{
		}
	}
}
