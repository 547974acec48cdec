/*
 * Builds WS-Federation relying-party metadata XML from a realm string. CreateEntityDescriptor
 * fills an EntityDescriptor with one application service role, its endpoints and its requested
 * claim types, and CreateMetadataString serializes that descriptor to a UTF-8 string. The instance
 * form of GenerateMetadata takes the realm from the AdfsConfig it holds, and GenerateMetadataFile
 * writes the same text to a file named after the realm host. The static GenerateMetadata needs no
 * instance or configuration.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using Microsoft.IdentityModel.Protocols.WSIdentity;
using Microsoft.IdentityModel.Protocols.WSFederation.Metadata;
using System.IO;
using System.ServiceModel;
using System.Diagnostics;

namespace Dorneno.ADFS
{
   public class RpMetadata : IDisposable
   {
      #region Constructor, Dispose

      public RpMetadata(AdfsConfig ac)
      {
         m_ac = ac;
      }

      public void Dispose()
      {
         m_ac = null;
      }

      #endregion
      #region Static fields
      /// <summary>
      /// Claim display names mapped to their claim type URIs; each entry becomes one requested
      /// claim in the metadata.
      /// </summary>
      private static readonly Dictionary<string, string> m_dssRequestedClaimTypes = new Dictionary<string, string> {
         { "Name","http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name"},
         { "Group","http://schemas.xmlsoap.org/claims/Group"},
         { "Given Name","http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname"},
         { "Surname","http://schemas.xmlsoap.org/ws/2005/05/identity/claims/surname"},
         { "Email","http://schemas.xmlsoap.org/ws/2005/05/identity/claims/email"}
      };

      /// <summary>
      /// Keys of m_dssRequestedClaimTypes that decide the final DisplayClaim argument; they only
      /// take effect when they match a dictionary key exactly, including case.
      /// </summary>
      private static readonly string[] m_asRequiredClaimTypeNames = new string[] { "Name","Group"};
      #endregion

      #region Non-static fields
      private AdfsConfig m_ac;
      #endregion
      #region Public methods

      public string GenerateMetadata()
      {
         // Dispose sets m_ac to null, so this overload and GenerateMetadataFile can only be used
         // before Dispose.
         return GenerateMetadata(m_ac.RpRealm);
      }

      /// <summary>
      /// Generates a string containing RP metadata
      /// </summary>
      /// <returns></returns>
      public static string GenerateMetadata(string sRpRealm)
      {
         return CreateMetadataString(CreateEntityDescriptor(sRpRealm));
      }
      #endregion

      private const string WsFederation12ProtocolIdentifier = "http://docs.oasis-open.org/wsfed/federation/200706";

      /// <summary>
      /// Creates an entity descriptor for the metadata
      /// </summary>
      /// <returns></returns>
      private static EntityDescriptor CreateEntityDescriptor(string sRpRealm)
      {
         EntityDescriptor entityDescriptor = new EntityDescriptor();
         ApplicationServiceDescriptor applicationServiceDescriptor = new ApplicationServiceDescriptor();
         applicationServiceDescriptor.ServiceDisplayName = "JOIN";

         // The same string serves as entity ID, passive requestor endpoint and target scope: the
         // result of GetUrlAuthority for the realm with one '/' appended.
         string sEntityId = AdfsCommon.GetUrlAuthority(sRpRealm) + "/";

         entityDescriptor.EntityId = new EntityId(sEntityId);

         applicationServiceDescriptor.ProtocolsSupported.Add(new Uri(WsFederation12ProtocolIdentifier));

         AddEndpoint(applicationServiceDescriptor, sEntityId);

         foreach (KeyValuePair<string, string> pair in m_dssRequestedClaimTypes)
         {
            // Name and Group are in the list, so for them the last DisplayClaim argument is false,
            // while Given Name, Surname and Email get true. The key doubles as display tag,
            // description and display value.
            bool bIsOptional = Array.IndexOf<string>(m_asRequiredClaimTypeNames, pair.Key) >= 0;
            applicationServiceDescriptor.ClaimTypesRequested.Add(new DisplayClaim(pair.Value, pair.Key, pair.Key, pair.Key, !bIsOptional));
         }

         entityDescriptor.RoleDescriptors.Add(applicationServiceDescriptor);

         return entityDescriptor;
      }

      private static void AddEndpoint(ApplicationServiceDescriptor applicationServiceDescriptor, string sEndpointAddress)
      {
         applicationServiceDescriptor.PassiveRequestorEndpoints.Add(new EndpointAddress(sEndpointAddress));
         applicationServiceDescriptor.TargetScopes.Add(new EndpointAddress(sEndpointAddress));
      }

      /// <summary>
      /// Creates the string containing metadata
      /// </summary>
      /// <param name="entityDescriptor"></param>
      /// <returns></returns>
      private static string CreateMetadataString(EntityDescriptor entityDescriptor)
      {
         MetadataSerializer metadataSerializer = new MetadataSerializer();

         using (MemoryStream stream = new MemoryStream())
         {
            metadataSerializer.WriteMetadata(stream, entityDescriptor);

            // ToArray returns the whole buffer regardless of stream position, so the decoded text
            // is the complete serialized document.
            stream.Seek(0, SeekOrigin.Begin);

            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
         }
      }

      /// <summary>
      /// Wraps the certificate in an X509 token, identifies it by its raw certificate data and
      /// returns a KeyDescriptor marked for signing.
      /// </summary>
      private KeyDescriptor GetSigningKey(X509Certificate2 certificate)
      {
         X509SecurityToken token = new X509SecurityToken(certificate);

         X509RawDataKeyIdentifierClause certRawDataKeyIdentifierClause = token.CreateKeyIdentifierClause<X509RawDataKeyIdentifierClause>();

         SecurityKeyIdentifierClause[] keyClauses = new SecurityKeyIdentifierClause[] { certRawDataKeyIdentifierClause };

         KeyDescriptor signingKey = new KeyDescriptor(new SecurityKeyIdentifier(keyClauses));
         signingKey.Use = KeyType.Signing;

         return signingKey;
      }

      /// <summary>
      /// Metadata als bestand aanbieden
      /// </summary>
      /// <param name="sOutputDirectory"></param>
      /// <returns>Locatie van bestand als metadata succesvol geschreven is, anders null</returns>
      internal string GenerateMetadataFile(string sOutputDirectory)
      {
         try
         {
            // A missing output directory is created first; any failure while creating it, building
            // the metadata or writing the file is traced and yields null instead of an exception.
            if (!Directory.Exists(sOutputDirectory))
               Directory.CreateDirectory(sOutputDirectory);

            string sFileName = Path.Combine(sOutputDirectory, string.Format("JoinRpMetadata-{0}.xml", m_ac.RpRealmHost));

            // Passing false overwrites an existing file of the same name, so regenerating for the
            // same realm host replaces the earlier output.
            using (StreamWriter sw = new StreamWriter(sFileName, false))
            {
               sw.WriteLine(GenerateMetadata());
            }
            return sFileName;
         }
         catch (Exception ex)
         {
            Trace.Write(ex);
         }
         return null;
      }
   }
}
