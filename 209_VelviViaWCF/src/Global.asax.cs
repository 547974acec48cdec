/*
 * ASP.NET application class whose startup does nothing; its static GetCertificate loads the
 * service certificate from a resource embedded in the executing assembly. The resource name is the
 * assembly name plus one of three file names, picked by the SHA-256 flag first and the outdated
 * flag second. ReadToEnd copies the resource stream into an exact-size byte array for the
 * X509Certificate2 constructor. Any failure is written to the trace and yields null, as does a
 * missing resource.
 */
using System;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace VelviVia.WCF
{
    public class Global : System.Web.HttpApplication
    {
        public const string SHA256THUMBPRINT = "C25AD81C4245AC06119558FF42576B824864B7E0";

        private const string PVKPWD = "CERTIFICATE_PASSWORD_PLACEHOLDER";

        protected void Application_Start(object sender, EventArgs e)
        {
        }

        public static System.Security.Cryptography.X509Certificates.X509Certificate2 GetCertificate(bool bUseSHA256Certificate, bool bForceOutdated)
        {
            try
            {
                Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
                string certFile = a.GetName().Name;
                // The SHA-256 flag wins when both flags are set; e.g. (true, true) loads the
                // .VelviViaSha256.pfx resource.
                if (bUseSHA256Certificate)
                {
                    certFile += ".VelviViaSha256.pfx";
                }
                else if (bForceOutdated)
                {
                    certFile += ".velvivia_cert.p12";
                }
                else
                {
                    certFile += ".velvivia.pfx";
                }

                using (var stream = a.GetManifestResourceStream(certFile))
                {
                    if (stream != null)
                    {
                        // MachineKeySet and PersistKeySet keep the private key in the machine key
                        // store rather than a user profile; Exportable allows the key to be
                        // exported.
                        var cert = new X509Certificate2(ReadToEnd(stream), PVKPWD, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                        // The log labels the outdated file "default" and gives no label for the
                        // usual one.
                        System.Diagnostics.Trace.WriteLine(string.Format("Using {0}certificate {1} with thumbprint {2}", bUseSHA256Certificate ? "SHA256 " : bForceOutdated ? "default " : string.Empty, certFile, cert.Thumbprint));
                        return cert;
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            return null;
        }

        private static byte[] ReadToEnd(System.IO.Stream stream)
        {
            // The stream must support seeking: reading starts at position 0, and the original
            // position is restored in finally.
            long originalPosition = stream.Position;
            stream.Position = 0;

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    // A full buffer is probed with one extra byte; only if data remains is the
                    // buffer doubled and that byte stored, e.g. a 5000-byte resource reads 4096,
                    // probes one byte, grows to 8192 and then reads the remaining 903.
                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                // Trims to the exact length unless the data exactly filled the buffer, e.g. a
                // 4096-byte stream returns the read buffer itself, while an empty stream yields an
                // empty array.
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                stream.Position = originalPosition;
            }
        }
    }
}
