/*
 * Checks that a package file carries a valid signature from the certificate embedded in this
 * assembly. The public VerifyAuthenticity loads the certificate through GetCertificate and passes
 * it to the private overload. That overload splits the file into content and a trailing 512-byte
 * signature, then checks the content with SHA-256 and the certificate's RSA public key. A
 * certificate that can't be loaded throws BusinessException BE020115, a signature that doesn't
 * match throws BE020116, and success returns normally.
 */
using Dorneno.Integrations.Admin.Common;
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using log4net;

namespace Dorneno.Integrations.Admin.Services
{
    public class PackageService
    {
        static ILog logger = log4net.LogManager.GetLogger(typeof(PackageService));

        public static void VerifyAuthenticity(string packageFilePath)
        {
            logger.Debug("Verifying package authenticity...");

            var cert = GetCertificate();
            if (cert == null)
                throw new BusinessException("BE020115", null, new object[] { "Certificate is invalid." });

            VerifyAuthenticity(packageFilePath, cert);
        }

        private static X509Certificate2 GetCertificate()
        {
            X509Certificate2 cert = null;

            var asm = Assembly.GetExecutingAssembly();
            var resourceName = "Dorneno.Integrations.Admin.Services.Certificate.IntegrationsDeliverables_1.0.crt";
            try
            {
                // A missing resource gives a null stream, and the exception that follows is caught
                // below. The caller then gets a null certificate and throws BE020115.
                using (var stream = asm.GetManifestResourceStream(resourceName))
                {
                    byte[] bytes = new byte[stream.Length];

                    // The resource is copied one byte at a time, up to the stream's length.
                    for (int i = 0; i < stream.Length; i++)
                    {
                        bytes[i] = (byte)stream.ReadByte();
                    }

                    cert = new X509Certificate2(bytes, "CERTIFICATE_PASSWORD", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                }

            }
            catch (Exception ex)
            {
                logger.ErrorFormat("Could not load certificate. Exception:{0}", ex);

            }


            return cert;
        }

        private static void VerifyAuthenticity(string filePath, X509Certificate2 cert)
        {

            var pubKey = (RSACryptoServiceProvider)cert.PublicKey.Key;

            if (pubKey == null)
                throw new BusinessException("BE020115", null, new object[] { "Certificate is invalid." });

            byte[] signature = new byte[512];

            byte[] fileData;

            using (var stream = File.OpenRead(filePath))
            {
                // Everything except the last 512 bytes is signed content, so a 10,512-byte file
                // splits into 10,000 bytes of content and a 512-byte signature. A file shorter
                // than 512 bytes makes this allocation throw.
                fileData = new byte[stream.Length - 512];
                stream.Read(fileData, 0, fileData.Length);

                // The read position is now at the end of the content, so this read takes the
                // trailing signature.
                stream.Read(signature, 0, 512);

            }

            // The signature is checked against the SHA-256 hash of the content, with the hash
            // named by the OID this RSACryptoServiceProvider overload expects.
            var isVerified = pubKey.VerifyData(fileData, CryptoConfig.MapNameToOID("SHA256"), signature);

            if (isVerified)
                logger.Debug("Verified signature successfully. Package is released by Dorneno.");

            else
            {
                logger.WarnFormat("Signature is different than expected. Seems like package is not released by Dorneno.");
                throw new BusinessException("BE020116");
            }
        }
    }
}
