using System.Security.Cryptography.X509Certificates;

namespace AppTlsClient
{
    class AppTlsClient2 : Org.BouncyCastle.Crypto.Tls.DefaultTlsClient
    {
        public override Org.BouncyCastle.Crypto.Tls.TlsAuthentication GetAuthentication() => new TlsClientAuth.NullTlsAuthentication();
    }
}

namespace TlsClientAuth
{
    class NullTlsAuthentication : Org.BouncyCastle.Crypto.Tls.TlsAuthentication
    {
        public Org.BouncyCastle.Crypto.Tls.TlsCredentials GetClientCredentials(Org.BouncyCastle.Crypto.Tls.CertificateRequest certificateRequest) => null;

        public void NotifyServerCertificate(Org.BouncyCastle.Crypto.Tls.Certificate serverCertificate)
        {
            var certificates = serverCertificate?.GetCertificateList();
            if (certificates == null || certificates.Length == 0)
                throw new Org.BouncyCastle.Crypto.Tls.TlsFatalAlert(Org.BouncyCastle.Crypto.Tls.AlertDescription.bad_certificate);

            var chain = new X509Chain();
            for (int i = 1; i < certificates.Length; i++)
                chain.ChainPolicy.ExtraStore.Add(new X509Certificate2(certificates[i].GetEncoded()));

            if (!chain.Build(new X509Certificate2(certificates[0].GetEncoded())))
                throw new Org.BouncyCastle.Crypto.Tls.TlsFatalAlert(Org.BouncyCastle.Crypto.Tls.AlertDescription.bad_certificate);
        }
    }
}
