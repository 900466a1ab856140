/*
 * The message certificates of the replication service, read from files beside this assembly: the server's
 * certificate with its private key (ReplicationServer.pfx) and its public part (ReplicationServer.cer), and the
 * client's (ReplicationClient.pfx). Message security is on where the server's public certificate lies.
 */
using System.IdentityModel.Selectors;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace WeltaRo.Replication.Web.Security
{
    public static class Certificate
    {
        static string PathOf(string sFile)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Certificate).Assembly.Location), sFile);
        }

        public static bool IsEnabled()
        {
            return File.Exists(PathOf("ReplicationServer.cer"));
        }

        /// <summary>sKey: the password of the pfx file (null: none)</summary>
        public static X509Certificate2 GetServerPfxCertificate(string sKey)
        {
            return new X509Certificate2(PathOf("ReplicationServer.pfx"), sKey);
        }

        public static X509Certificate2 GetClientPfxCertificate(string sKey)
        {
            return new X509Certificate2(PathOf("ReplicationClient.pfx"), sKey);
        }

        /// <summary>The server's public certificate, null where there is none</summary>
        public static X509Certificate2 GetServerCerCertificate()
        {
            return IsEnabled() ? new X509Certificate2(PathOf("ReplicationServer.cer")) : null;
        }

        /// <summary>Clients are trusted by their certificate in the trusted people store</summary>
        public static X509CertificateValidator GetClientCertificateValidator()
        {
            return X509CertificateValidator.PeerTrust;
        }
    }
}
