/*
 * Provides a BouncyCastle TLS client that offers no client certificate and checks the server's
 * certificate itself. AppTlsClient2 keeps the expected host name and passes it to a new
 * NullTlsAuthentication on each GetAuthentication call. During the handshake that object receives
 * the server's chain, builds it with X509Chain from the certificates sent, and then matches the
 * leaf's names against the host. Either failure aborts the handshake with a bad_certificate alert.
 */
using System.Security.Cryptography.X509Certificates;

namespace AppTlsClient
{
    class AppTlsClient2 : Org.BouncyCastle.Crypto.Tls.DefaultTlsClient
    {
        private readonly string host;

        public AppTlsClient2(string host)
        {
            this.host = host;
        }

        public override Org.BouncyCastle.Crypto.Tls.TlsAuthentication GetAuthentication() => new TlsClientAuth.NullTlsAuthentication(host);
    }
}

namespace TlsClientAuth
{
    class NullTlsAuthentication : Org.BouncyCastle.Crypto.Tls.TlsAuthentication
    {
        private readonly string host;

        public NullTlsAuthentication(string host)
        {
            this.host = host;
        }

        /// <summary>
        /// Returning null means no client certificate is sent, even if the server asks for one.
        /// </summary>
        public Org.BouncyCastle.Crypto.Tls.TlsCredentials GetClientCredentials(Org.BouncyCastle.Crypto.Tls.CertificateRequest certificateRequest) => null;

        public void NotifyServerCertificate(Org.BouncyCastle.Crypto.Tls.Certificate serverCertificate)
        {
            // A missing certificate, or an empty list, is rejected at once because there is no
            // leaf to check.
            var certificates = serverCertificate?.GetCertificateList();
            if (certificates == null || certificates.Length == 0)
                throw new Org.BouncyCastle.Crypto.Tls.TlsFatalAlert(Org.BouncyCastle.Crypto.Tls.AlertDescription.bad_certificate);

            var chain = new X509Chain();
            // Index 0 is the server's own certificate. The rest go into ExtraStore so that Build
            // can find intermediates the local stores lack.
            for (int i = 1; i < certificates.Length; i++)
                chain.ChainPolicy.ExtraStore.Add(new X509Certificate2(certificates[i].GetEncoded()));

            if (!chain.Build(new X509Certificate2(certificates[0].GetEncoded())) || !NamesHost(certificates[0]))
                throw new Org.BouncyCastle.Crypto.Tls.TlsFatalAlert(Org.BouncyCastle.Crypto.Tls.AlertDescription.bad_certificate);
        }

        /// <summary>
        /// Whether the certificate was issued for the host: a DNS or IP subject alternative name,
        /// else the subject's common name; "*." stands for one leftmost label.
        /// </summary>
        private bool NamesHost(Org.BouncyCastle.Asn1.X509.X509CertificateStructure structure)
        {
            var certificate = new Org.BouncyCastle.X509.X509Certificate(structure);
            var names = new System.Collections.Generic.List<string>();
            var alternatives = certificate.GetSubjectAlternativeNames();
            if (alternatives != null)
                foreach (System.Collections.IList name in alternatives)
                    if ((int)name[0] == 2 || (int)name[0] == 7)
                        names.Add(name[1].ToString());
            if (names.Count == 0)
                foreach (object name in certificate.SubjectDN.GetValueList(Org.BouncyCastle.Asn1.X509.X509Name.CN))
                    names.Add(name.ToString());
            foreach (string name in names)
            {
                if (string.Equals(name, host, System.StringComparison.OrdinalIgnoreCase))
                    return true;
                int dot = host.IndexOf('.');
                // The wildcard covers one label only, and dot > 0 requires a label before the
                // host's first dot. For example, "*.b.c" matches host "a.b.c" because both tails
                // are ".b.c", but it does not match "x.a.b.c", whose tail is ".a.b.c".
                if (name.StartsWith("*.") && dot > 0 && string.Equals(name.Substring(1), host.Substring(dot), System.StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
