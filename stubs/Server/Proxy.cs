// Stand-in for the test network a phone reaches through an HTTP proxy: answers CONNECT on the listen socket, then serves the
// tunnelled host over TLS with a certificate issued per host by the server's own CA (kept in a folder so restarts keep trust).
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipelines;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Connections;

namespace Server
{
    public class CertificateAuthority
    {
        readonly X509Certificate2 ca;
        readonly ConcurrentDictionary<string, X509Certificate2> issued = new ConcurrentDictionary<string, X509Certificate2>(StringComparer.OrdinalIgnoreCase);

        // caPath is the PEM certificate the phone trusts; its key is kept beside it (<name>.key).
        public CertificateAuthority(string caPath)
        {
            var keyPath = Path.ChangeExtension(caPath, ".key");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(caPath)));
            if (File.Exists(caPath) && File.Exists(keyPath))
            {
                ca = X509Certificate2.CreateFromPemFile(caPath, keyPath);
            }
            else
            {
                using var key = RSA.Create(2048);
                var request = new CertificateRequest("CN=LanveDor test CA", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
                request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
                ca = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10));
                File.WriteAllText(keyPath, key.ExportPkcs8PrivateKeyPem());
                File.WriteAllText(caPath, ca.ExportCertificatePem());
            }
        }

        // A leaf certificate for one host name, signed by the CA, made once per host.
        public X509Certificate2 For(string host) => issued.GetOrAdd(host, name =>
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            if (System.Net.IPAddress.TryParse(name, out var ip))
                san.AddIpAddress(ip);
            else
                san.AddDnsName(name);
            request.CertificateExtensions.Add(san.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(ca, true, false));
            var serial = RandomNumberGenerator.GetBytes(16);
            serial[0] &= 0x7f;
            var notAfter = DateTimeOffset.UtcNow.AddDays(365) < ca.NotAfter ? DateTimeOffset.UtcNow.AddDays(365) : ca.NotAfter;
            using var cert = request.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), notAfter, serial);
            // Export/import so that SslStream on every platform gets a certificate with a usable private key.
            return X509CertificateLoader.LoadPkcs12(cert.CopyWithPrivateKey(key).Export(X509ContentType.Pkcs12), null);
        });
    }

    public static class ProxyConnect
    {
        public const string TunnelHost = "tunnel-host";
        static readonly byte[] HeadEnd = Encoding.ASCII.GetBytes("\r\n\r\n");

        // First on the listen socket: a proxy's CONNECT is answered and the tunnel handed on to TLS (or to plain HTTP for
        // port 80); anything else is plain HTTP (absolute-form through the proxy, or direct) and goes straight to HTTP.
        public static async Task OnConnection(ConnectionContext connection, ConnectionDelegate tls, Func<ConnectionDelegate> plain)
        {
            var input = connection.Transport.Input;
            while (true)
            {
                var result = await input.ReadAsync();
                var buffer = result.Buffer;
                if (buffer.Length < 8 && !result.IsCompleted)
                {
                    input.AdvanceTo(buffer.Start, buffer.End);
                    continue;
                }
                if (buffer.Length < 8 || Encoding.ASCII.GetString(buffer.Slice(0, 8).ToArray()) != "CONNECT ")
                {
                    input.AdvanceTo(buffer.Start);
                    await plain()(connection);
                    return;
                }
                var reader = new SequenceReader<byte>(buffer);
                if (!reader.TryReadTo(out ReadOnlySequence<byte> head, HeadEnd))
                {
                    if (result.IsCompleted || buffer.Length > 16384)
                        return;
                    input.AdvanceTo(buffer.Start, buffer.End);
                    continue;
                }
                var target = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n")[0].Split(' ')[1];
                input.AdvanceTo(reader.Position);
                var colon = target.LastIndexOf(':');
                var host = colon > 0 ? target.Substring(0, colon).Trim('[', ']') : target;
                var port = colon > 0 ? target.Substring(colon + 1) : "443";
                connection.Items[TunnelHost] = host;
                await connection.Transport.Output.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n"));
                await (port == "80" ? plain() : tls)(connection);
                return;
            }
        }
    }
}
