using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.Runtime.InteropServices;


/******************************************************************************
 * Certificaten gebruiken binnen de BAG
 * ====================================
 * 
 * Configuratie:
 * -------------
 * * Admin instellingen:
 *   BAG-CertName    = <SUBJECT> / leeg
 *   BAG-UseBasicAuth= 0
 *
 * 
 * Windows Keys HKEY_LOCAL_MACHINE\...:
 * -----------------------------------
 * * \SOFTWARE\Dorneno\Settings\Cert-<CertName>: saved certificate (zipped PFX)
 **
 ******************************************************************************/
namespace Dorneno.BAG
{
	/// <summary>
	/// Keeps one service certificate and the basic-authentication settings. Each value is written
	/// both to the machine registry key and to the application database. The certificate is stored
	/// as a password-protected zip holding a PFX; the text settings are stored encrypted.
	/// </summary>
	public class ServiceCertificate
	{
		/// <summary>
		/// Field order and sizes must match the native SYSTEM_INFO. The unnamed reserved field
		/// keeps the later fields at their native offsets for GetNativeSystemInfo.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct SYSTEM_INFO
		{
			public ushort processorArchitecture;
			ushort reserved;
			public uint pageSize;
			public UIntPtr minimumApplicationAddress;
			public UIntPtr maximumApplicationAddress;
			public IntPtr activeProcessorMask;
			public uint numberOfProcessors;
			public uint processorType;
			public uint allocationGranularity;
			public ushort processorLevel;
			public ushort processorRevision;
		}

		private const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
		private const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;

		/// <summary>
		/// Both flags must be present. A certificate with only one of them is rejected by
		/// GetAllowedCertificates and by CheckCertificateFromFile.
		/// </summary>
		private const X509KeyUsageFlags REQUIREDKEYUSAGEFLAGS = X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature;
		private const string REGKEY = @"SOFTWARE\Dorneno\Settings";
		private const string REGKEY32 = @"SOFTWARE\Wow6432Node\Dorneno\Settings";
		private const string CERTPREFIX = "Cert-";
		private const string CERTUSAGE = "CertUsage";
		private const string ZIPPWD = @"ZIP_PASSWORD_PLACEHOLDER";
		// servicenames: keep in order of definition in app.config::servicePrivateKeyServices
		private const string KNOWNSERVICES = "BAGLV";
		/// <summary>
		/// Split on '|' and matched to KNOWNSERVICES by position. A new service needs an entry at
		/// the same index in both strings.
		/// </summary>
		private const string KNOWNSERVICEDESCRIPTIONS = "Landelijke voorziening BAG";
		/// <summary>
		///  Prijscomponent BAGbevragingService (stond eerst voor bevraging via de landelijke voorziening BAG).
		///  Aangepast naar BAGUitgifteService en wordt in de windows registry opgeslagen onder BAG-nummer conform prijscomponent LT2001 BAG uitgiftevoorziening bedrijven
		/// </summary>
		public const string BAGLVPREFIX = "BAG-";

		private static string RegistryKey 
		{
			get
			{
				if (m_sRegistryKey == null)
					m_sRegistryKey = DornenoGlobal.GetMachineWow6432RegistryKey(REGKEY);
				return m_sRegistryKey;
			}
		}
		private static string m_sRegistryKey;



		// logic to find any certificate valid for this application using store

		/// <summary>
		/// Search for a private certificate that can be used for private key handshake using PKI Overheid-Staat der Nederlanden.
		/// Certificate found can be used to claim identity inside KADA procedures.
		/// </summary>
		/// <returns>Certificate found</returns>
		public static X509Certificate2 FindCertificate(DornenoApp.App app)
		{
			X509Certificate2 res = LoadCert(app, null);
			return res;
		}

		/// <summary>
		/// Reading PrivateKey can throw when the key exists but cannot be opened; that case counts
		/// as no access.
		/// </summary>
		private static bool CanAccessPrivateKey(X509Certificate2 oCert)
		{
			try
			{
				if (oCert != null && oCert.HasPrivateKey)
					return (oCert.PrivateKey != null);
			}
			catch (CryptographicException) { }
			return false;
		}

		/// <summary>
		/// Build chain of public keys up to PKIoverheider.
		/// Store whole chain in certificate store.
		/// </summary>
		/// <param name="oCert">The private certificate that the service uses to claim authority to use services.</param>
		/// <param name="sMessage">OUT: Message if function failed.</param>
		/// <returns>OK if certificate is valid and can be used to authenticate at a BAG service.</returns>
		public static bool SetCertificate(DornenoApp.App app, X509Certificate2 oCert, out string sMessage)
		{
			sMessage = string.Empty;
			try
			{
				if (oCert.HasPrivateKey)
				{
					// clean certificate store
					try
					{
						X509Store storeTrustedPeople = new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);
						storeTrustedPeople.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
						// Only certificates that pass GetAllowedCertificates are candidates for
						// removal, so other entries in TrustedPeople stay.
						X509Certificate2Collection coll = GetAllowedCertificates(storeTrustedPeople, true);
						if (coll != null)
						{
							foreach (X509Certificate2 i in coll)
							{
								// Certificates are compared by their ToString text. A different
								// certificate with the same text is kept.
								if (i.ToString() != oCert.ToString())
									storeTrustedPeople.Remove(i);
							}
						}
						storeTrustedPeople.Close();
					}
					catch (Exception e)
					{
						System.Diagnostics.Trace.Write(e);
					}


					// write certificate chain to specific stores

					using (X509TestChain oChain = new X509TestChain(oCert))
					{
						oChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
						oChain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;

						if (oChain.ChainElements.Count > 0)
						{
							// construct a chain from the certificate to a trusted root authority
							bool bFoundUserCert = false;
							bool bFoundRootCert = false;
							foreach (X509ChainElement oChainPart in oChain.ChainElements)
							{
								StoreName storeName;
								// The certificate itself goes to TrustedPeople and a recognised
								// root goes to Root. Every other element, including an
								// unrecognised root, goes to CertificateAuthority.
								if (oChainPart.Certificate.ToString() == oCert.ToString())
								{
									storeName = StoreName.TrustedPeople;
									bFoundUserCert = true;
								}
								else if (IsPKIOverheidRootCert(oChainPart.Certificate))
								{
									storeName = StoreName.Root;
									bFoundRootCert = true;
								}
								else
									storeName = StoreName.CertificateAuthority;

								// A failed store write is logged and skipped, so the remaining
								// chain elements are still written.
								try
								{
									// this can give ACL/security access exceptions
									X509Store store = new X509Store(storeName, StoreLocation.LocalMachine);
									try
									{
										store.Open(OpenFlags.ReadWrite);
										store.Add(oChainPart.Certificate);
									}
									finally
									{
										store.Close();
									}
								}
								catch (Exception e)
								{
									System.Diagnostics.Trace.WriteLine(string.Format("Could not write certificate {0} to LocalMachine certificate store", oChainPart.Certificate.Subject), "WARNING");
									System.Diagnostics.Trace.Write(e);
								}
							}

							// These messages do not stop the method. The certificate is still
							// cached and saved, and only SaveCert decides the return value, so
							// true can come back with a non-empty sMessage.
							if (!bFoundUserCert)
							{
								sMessage = "Certificate not found in certification path.";
							}
							else if (!bFoundRootCert)
							{
								sMessage = "PKI Overheid root certificate not found in certification path.";
							}
							else if (FindCertificate(app) == null)
							{
								sMessage = "Certificate chain could not be saved to machine context.";
							}


							//
							// cache certificate in current user context
							//
							try
							{
								X509Store OSStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
								try
								{
									OSStore.Open(OpenFlags.ReadWrite);
									OSStore.Add(oCert);
								}
								finally
								{
									OSStore.Close();
								}
							}
							catch (Exception e)
							{
								System.Diagnostics.Trace.WriteLine(string.Format("Could not write certificate {0} to CurrentUser certificate store", oCert.Subject), "WARNING");
								System.Diagnostics.Trace.Write(e);
							}


							//
							// save certificate to persistent storage
							//
							if (!SaveCert(app, oCert))
							{
								// Only the message uses REGKEY32. On 64-bit Windows, a 32-bit
								// process sees this key redirected under Wow6432Node.
								sMessage = @"Could not write to Windows registry key: HKEY_LOCAL_MACHINE\" + (Is64bitsWindows ? REGKEY32 : REGKEY);
							}
							else
							{
								return true;
							}
						}
						else
						{
							sMessage = "Failed to build certification path for the selected certificate.";
						}
					}
				}
			}
			catch (Exception e)
			{
				sMessage = e.Message;
				System.Diagnostics.Trace.Write(e);
			}

			return false;
		}

		/// <summary>
		/// Writes the format that LoadCert reads: a PFX protected with ZIPPWD, packed as the single
		/// zip entry "1". The archive goes to the registry as binary and to the database memo as
		/// base64.
		/// </summary>
		private static bool SaveCert(DornenoApp.App app, X509Certificate2 oCert)
		{
			try
			{
				using(RegistryKey rkDorneno = OpenOrCreateRkDorneno())
				{
					byte[] bytes = oCert.Export(X509ContentType.Pfx, ZIPPWD); 
					using (MemoryStream ms = new MemoryStream())
					{
						using (ZipOutputStream zs = new ZipOutputStream(ms))
						{
							zs.SetLevel(9);
							zs.Password = ZIPPWD;
							zs.PutNextEntry(new ZipEntry("1"));
							zs.Write(bytes, 0, bytes.Length);
							zs.Finish();
						}
						// The zip stream has already been disposed and has finished the archive.
						// MemoryStream.ToArray still returns the data from a closed stream.
						bytes = ms.ToArray();
					}

					string name = CERTPREFIX + GetCertName(oCert);
					SetAuthValue(app, rkDorneno, "BAG-CertName", name);
					if (rkDorneno != null)
						rkDorneno.SetValue(name, bytes, RegistryValueKind.Binary);
					if (app != null) 
					{
						app.Config.SetGlobalMemo(ToDbVarName(name, 64), Convert.ToBase64String(bytes));
					}
					// Saving a certificate turns basic authentication off, and SetBasicAuth turns
					// it on. This flag decides which mode is used.
					SetAuthValue(app, rkDorneno, "BAG-UseBasicAuth", "0");
					
					return true;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}

			return false;
		}

		private static RegistryKey OpenOrCreateRkDorneno()
		{
			return Registry.LocalMachine.CreateSubKey(RegistryKey);
		}
		private static RegistryKey OpenRkDorneno()
		{
			return null;
		}
		/// <summary>
		/// Upper-cases the name and cuts it to the maximum length. For example, "BAG-UseBasicAuth"
		/// becomes "BAG-USEBASICAUTH" (16 characters). A 70-character "Cert-..." name keeps only
		/// its first 64 characters, so two names sharing those 64 characters map to the same
		/// database variable.
		/// </summary>
		static string ToDbVarName(string sRegValueName, int iMaxNameLength = 50)
		{
			sRegValueName = sRegValueName.ToUpper();
			if (sRegValueName.Length > iMaxNameLength)
				sRegValueName = sRegValueName.Substring(0, iMaxNameLength);
			return sRegValueName;
		}



		private static X509Certificate2 LoadCert(DornenoApp.App app, X509Certificate2 oCert)
		{
			try
			{
				using (RegistryKey rkDorneno = OpenRkDorneno())
				{
					string name = null;
					if (oCert != null)
						name = CERTPREFIX + GetCertName(oCert);
					else
						name = GetAuthValue(app, rkDorneno, "BAG-CertName");

					if (!string.IsNullOrEmpty(name))
					{
						byte[] data = null;
						// The database copy takes precedence; the registry is read only when the
						// database has no value.
						if (app != null) {
							string sCertBase64 = app.Config.GetGlobalMemo(ToDbVarName(name, 64));
							if(!string.IsNullOrEmpty(sCertBase64)) {
								data = Convert.FromBase64String(sCertBase64);
							}
						}
						if (data == null) {
							if (rkDorneno != null)
									data = (byte[])rkDorneno.GetValue(name, null);
						}
						if (data != null)
						{
							using (MemoryStream ms = new MemoryStream(data))
							{
								using (ZipInputStream oZip = new ZipInputStream(ms))
								{
									oZip.Password = ZIPPWD;
									// The buffer size comes from the entry header written by
									// SaveCert, and a single Read fills it.
									data = new byte[oZip.GetNextEntry().Size];
									using (BinaryReader br = new BinaryReader(oZip))
									{
										br.Read(data, 0, data.Length);
									}
								}
							}
							// MachineKeySet and PersistKeySet keep the private key in the machine
							// key store after this object is gone. Exportable allows SaveCert to
							// export it again.
							oCert = new X509Certificate2(data, ZIPPWD, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
							if (CanAccessPrivateKey(oCert))
								return oCert;
						}
					}
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Deprecated
		/// </summary>
		public static bool SetCertUsage(string sServiceID, bool bAllow)
		{
			return true;
		}

		public static string[] GetCertUsage()
		{
			// Always returns the whole KNOWNSERVICES string as one element.
			return new string[]{KNOWNSERVICES};
		}
		public static string[] KnownServiceIDs
		{
			get
			{
				return KNOWNSERVICES.Split('|');
			}
		}
		public static string[] KnownServiceDescriptions
		{
			get
			{
				return KNOWNSERVICEDESCRIPTIONS.Split('|');
			}
		}


		/// <summary>
		/// Get the operator to read a personal certificate from the certificate store.
		/// Client must have access to PKI Overheid - Staat der Nederlanden on registry (?), at least this certificate will be used if encountered.
		/// </summary>
		/// <param name="sn">Store to search</param>
		/// <param name="sl">Scope in registry: machine context or user context?</param>
		/// <param name="sMessage">OUT: message will explain result if function failed.</param>
		/// <returns></returns>
		public static X509Certificate2 SelectCertificateFromStore(StoreName sn, StoreLocation sl, out string sMessage)
		{
			X509Certificate2 oCert = null;
			sMessage = string.Empty;
			try
			{
				X509Store store = new X509Store(sn, sl);
				// With OpenExistingOnly, a store that does not exist throws. The catch then
				// returns null with an empty message.
				store.Open(OpenFlags.OpenExistingOnly);
				X509Certificate2Collection oAllowedCerts = GetAllowedCertificates(store, sl == StoreLocation.LocalMachine);
				// comment operator response
				if (oAllowedCerts == null)
				{
					sMessage = "Geen bruikbare persoonlijke certificaten gevonden. Controleer in Internet Options > Content > Certificates of er een PKI-overheid services certificaat voor deze gebruiker beschikbaar is.";
				}
				else
				{
					// ask operator
					X509Certificate2Collection oSelection = X509Certificate2UI.SelectFromCollection(oAllowedCerts, "PKI Overheid-certificaten", "Selecteer het service-certificaat dat gebruikt moet worden:", X509SelectionFlag.SingleSelection);
					if (oSelection != null && oSelection.Count > 0)
						oCert = oSelection[0];
					else
						sMessage = "Geen certificaat geselecteerd.";
				}
				store.Close();
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return oCert;
		}

		private static bool RunningInContainer
		{
			get {return DornenoGlobal.RunningInContainer();}
		}

		

		/// <summary>
		/// Private certificate not yet usable for BAG service use.
		/// Client must have access to PKI Overheid - Staat der Nederlanden on registry (?), only then can this certificate (and its public counterpart) be saved for future use.
		/// </summary>
		/// <param name="oCert">Certificate to be checked.</param>
		/// <param name="sMessage">OUT: message will explain result if function failed.</param>
		/// <returns></returns>
		public static bool CheckCertificateFromFile(X509Certificate2 oCert, out string sMessage)
		{
			sMessage = string.Empty;
			try
			{
				if (!oCert.HasPrivateKey)
				{
					sMessage = "The file does not contain a private key.";
					return false;
				}

				bool bCorrectKeyUsage = false;
				if (oCert.Extensions != null)
				{
					foreach (X509Extension i in oCert.Extensions)
					{
						if (i is X509KeyUsageExtension && (((X509KeyUsageExtension)i).KeyUsages & REQUIREDKEYUSAGEFLAGS) == REQUIREDKEYUSAGEFLAGS)
						{
							bCorrectKeyUsage = true;
							break;
						}
					}
				}
				if (!bCorrectKeyUsage)
				{
					sMessage = "The certificate does not appear to be a services certificate (incorrect key usage).";
					return false;
				}


				bool bRootFound = false;

				using (X509TestChain oChain = new X509TestChain(oCert))
				{
					if (oChain.ChainElements.Count > 0 && IsPKIOverheidRootCert(oChain.ChainElements[oChain.ChainElements.Count - 1].Certificate))
						bRootFound = true;

					if (!bRootFound)
					{
						TraceChain(oChain);
						sMessage = "Root certificate not present or not PKI Overheid (Staat der Nederlanden)";
						return false;
					}
				}

				return true;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
				sMessage = e.Message;
			}
			return false;
		}

		private static void TraceChain(X509Chain oChain)
		{
			for (int i = 0; i < oChain.ChainElements.Count; i++)
			{
				X509Certificate2 cert = oChain.ChainElements[i].Certificate;
				System.Diagnostics.Trace.WriteLine(string.Format("chain[{0}]: Friendly name={1}, Subject={2}, Thumb={3}",
					i, cert.GetNameInfo(X509NameType.SimpleName, false), cert.Subject, cert.Thumbprint));
			}
		}

		private static void TraceChain(X509ChainElementCollection oChain)
		{
			for (int i = 0; i < oChain.Count; i++)
			{
				X509Certificate2 cert = oChain[i].Certificate;
				System.Diagnostics.Trace.WriteLine(string.Format("chain[{0}]: Friendly name={1}, Subject={2}, Thumb={3}",
					i, cert.GetNameInfo(X509NameType.SimpleName, false), cert.Subject, cert.Thumbprint));
			}
		}

		private class X509TestChain : X509Chain, IDisposable
		{
			/// <summary>
			/// The constructor already builds the chain, and callers read ChainElements directly
			/// afterwards.
			/// </summary>
			public X509TestChain(X509Certificate2 oCert) : base(false) // use user  context chain as trusted store may prevent from building a valid chain using machine context chain
			{
				try
				{
					// create and configure the chain engine
					ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
					ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;

					int iOrgChainCount = 0;
					// construct the chain from the public certificate certificate
					if (Build(oCert))
					{
						iOrgChainCount = ChainElements.Count;
					}
					// A second build is attempted when the installed certificates give at most one
					// element, or when the last element is not a known root.
					if (iOrgChainCount <= 1 || !IsPKIOverheidRootCert(ChainElements[ChainElements.Count - 1].Certificate))
					{
						System.Diagnostics.Trace.WriteLine(string.Format("X509Chain.Build failed with installed certificates (loaded {0} chain elements)", iOrgChainCount));
						// load all PKI Overheid chain parts from custom resource, eg BAG_Lib.cert.cer_g3_root_staat_der_nederlanden_ca.cer
						Assembly oAssembly = Assembly.GetEntryAssembly();
						if (oAssembly != null)
						{
							string[] resources = oAssembly.GetManifestResourceNames();
							int extraToAdd = 0;
							foreach (string j in resources)
							{
								if (j.IndexOf(".cert.") >= 0)
								{
									try
									{
										// order of cert.*: root_bca, root_staat_der_nederlanden_ca, pkioverheid_organisatie_persoon_ca
										using (Stream certificateStream = oAssembly.GetManifestResourceStream(j))
										{
											using (BinaryReader br = new BinaryReader(certificateStream))
											{
												byte[] data = new byte[certificateStream.Length];
												br.Read(data, 0, data.Length);
												X509Certificate2 oCertPart = new X509Certificate2(data);
												++extraToAdd;
												ChainPolicy.ExtraStore.Add(oCertPart);
											}
										}
									}
									catch (Exception e)
									{
										System.Diagnostics.Trace.Write(e);
									}
								}
							}
							System.Diagnostics.Trace.WriteLine(string.Format("Added {0} extra certificate(s).", extraToAdd));
						}
						// The chain keeps the result of this second Build whether or not it
						// succeeded. Callers check the root themselves.
						if (Build(oCert) && ChainElements.Count > iOrgChainCount)
						{
							System.Diagnostics.Trace.WriteLine(string.Format("X509Chain.Build succeeded with extra certificates (loaded {0} extra chain elements)", ChainElements.Count-iOrgChainCount));
							TraceChain(ChainElements);
						}
						else
							System.Diagnostics.Trace.WriteLine(string.Format("X509Chain.Build still fails with extra certificates."));
					}
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.Write(e);
				}
			}

			/// <summary>
			/// Because this class declares IDisposable again, using blocks on X509TestChain call
			/// this method rather than X509Chain.Dispose.
			/// </summary>
			public new void Dispose()
			{
				try
				{
					System.Diagnostics.Trace.WriteLine(string.Format("Dispose: remove {0} extra certificates.", ChainPolicy.ExtraStore.Count));
					ChainPolicy.ExtraStore.Clear();

					base.Dispose();
				}
				catch (Exception e)
				{
					System.Diagnostics.Trace.Write(e);
				}
			}
		}


		private static X509Certificate2Collection GetAllowedCertificates(X509Store store, bool bUseMachineContext)
		{
			try
			{
				// foreach certificate in the store:
				// if (cert has private key and valid).Add(cert to collection bound to private keys);
				X509Certificate2Collection oAllowedCerts = store.Certificates.Find(X509FindType.FindByKeyUsage, REQUIREDKEYUSAGEFLAGS, true);
				if (oAllowedCerts != null && oAllowedCerts.Count > 0)
				{
					// certificaat met eenvoudige eigenschap HasPrivateKey teruggeven; dan aanroep flow sterk vereenvoudigen
					for (int i = oAllowedCerts.Count - 1; i >= 0; i--)
					{
						X509Certificate2 oCert = oAllowedCerts[i];
						bool bAllowed = false;
						if (oCert.HasPrivateKey)
						{
							using (X509Chain oChain = new X509Chain(bUseMachineContext))
							{
								oChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
								// Unlike X509TestChain, this requires Build itself to succeed. The
								// root must already be trusted in the chosen context.
								if (oChain.Build(oCert) && oChain.ChainElements.Count>0 && IsPKIOverheidRootCert(oChain.ChainElements[oChain.ChainElements.Count-1].Certificate))
								{
									bAllowed = true;
								}
							}
						}
						if (!bAllowed)
							oAllowedCerts.RemoveAt(i);
					}
					if (oAllowedCerts.Count > 0)
						return oAllowedCerts;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			// Returns null, never an empty collection, when nothing qualifies.
			return null;
		}

		private static bool IsPKIOverheidRootCert(X509Certificate2 oCert)
		{
			if (oCert != null)
			{
				string name = oCert.GetNameInfo(X509NameType.SimpleName, false);
				// The name check comes first, then an exact comparison with the upper-case hex
				// thumbprints. A new root needs its thumbprint added in that form.
				if (name.IndexOf("Staat der Nederlanden") >= 0 && name.IndexOf(" Root CA") >= 0)
				{
					// known hardcoded list
					string thumbprint = oCert.Thumbprint;
					if (thumbprint == "101DFA3FD50BCBBB9BB5600C1955A41AF4733A04"		// Root CA (CN=Staat der Nederlanden Root CA - G2, CN=PKIoverheid Root Test Services CA, CN=PKIoverheid Root Services CA, CN=PKIoverheid Root CA - TEST)
						|| thumbprint == "59AF82799186C7B47507CBCF035746EB04DDB716"		// Root CA (CN=Staat der Nederlanden Root CA - G2, CN=PKIoverheid Root Services CA)
						|| thumbprint == "76E27EC14FDB82C1C0A675B505BE3D29B4EDDBBB"		// CA gov (CN=Staat der Nederlanden Root CA - G3)
						|| thumbprint == "D8EB6B41519259E0F3E78500C03DB68897C9EEFC"		// CA com (CN=Staat der Nederlanden Root CA - G3)
						)
						return true;
				}
			}
			return false;
		}
		public static string GetCertName(X509Certificate2 oCert)
		{
			return oCert.GetNameInfo(X509NameType.SimpleName, false);
		}

		[DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern int memcmp(byte[] b1, byte[] b2, long count);

		[DllImport("kernel32.dll")]
		static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

		static bool Is64bitsWindows
		{
			get
			{
				SYSTEM_INFO info = new SYSTEM_INFO();
				GetNativeSystemInfo(ref info);
				// GetNativeSystemInfo reports the native architecture even inside a 32-bit
				// process. Anything other than x86 or unknown counts as 64-bit.
				return (info.processorArchitecture != PROCESSOR_ARCHITECTURE_INTEL && info.processorArchitecture != PROCESSOR_ARCHITECTURE_UNKNOWN);
			}
		}

		/// <summary>
		/// Return basic authentication url/user/password for API bevragen.
		/// </summary>
		public static bool UseBasicAuth(DornenoApp.App app, out string sBasicAuthUrl, out string sBasicAuthUserName, out string sBasicAuthUserPwd)
		{
			sBasicAuthUrl = string.Empty;
			sBasicAuthUserName = string.Empty;
			sBasicAuthUserPwd = string.Empty;
			try
			{
				using (RegistryKey rkDorneno = OpenRkDorneno())
				{
					sBasicAuthUrl = BAGSvc.CorrectKadasterServiceUrl(GetAuthValue(app, rkDorneno, "BAG-Url"));
					sBasicAuthUserName = GetAuthValue(app, rkDorneno, "BAG-User");
					sBasicAuthUserPwd = GetAuthValue(app, rkDorneno, "BAG-Pwd");
					// The out values are filled even when false is returned. True needs a
					// non-empty URL and the flag "1".
					if (!string.IsNullOrEmpty(sBasicAuthUrl))
					{
						return GetAuthValue(app, rkDorneno, "BAG-UseBasicAuth") == "1";
					}
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Set user-/password for basic authentication: uses registry value.
		/// </summary>
		public static bool SetBasicAuth(DornenoApp.App app, string sBasicAuthUrl, string sBasicAuthUserName, string sBasicAuthUserPwd)
		{
			try
			{
				using (RegistryKey rkDorneno = OpenOrCreateRkDorneno())
				{
					// The && stops at the first failed write, and in that case the flag is left
					// unchanged.
					if (SetAuthValue(app, rkDorneno, "BAG-Url", sBasicAuthUrl)
						&& SetAuthValue(app, rkDorneno, "BAG-User", sBasicAuthUserName)
						&& SetAuthValue(app, rkDorneno, "BAG-Pwd", sBasicAuthUserPwd))
					{
						// enable basic authentication
						SetAuthValue(app, rkDorneno, "BAG-UseBasicAuth", "1");
						return true;
					}
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// BAG connect via de werkplek maakt gebruik van een (verplicht) custom account aangemaakt bij de BAG providers.
		/// 
		/// Implementatie:
		/// 1) basic authentication wachtwoord wordt hardcoded gezet als "BAG", zie SetBasicAuth;
		/// 2) indien geen wachtwoord is opgegeven wordt een willekeurig systeemwachtwoord gegenereerd.
		/// </summary>
		public static string SetBAG2ConnectSystemPassword(DornenoApp.App app, string sPassword = null)
		{
			if (app != null && app.Config.BAG2Enabled)
			{
				if (sPassword == null) {
					byte[] rnd = new byte[4];
					using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) {
						rng.GetBytes(rnd);
					}
					// The mask clears the sign bit, giving 0..2147483647, which is padded to 10
					// digits. For example, 12345 becomes "0000012345".
					sPassword = (BitConverter.ToInt32(rnd, 0) & Int32.MaxValue).ToString().PadLeft(10, '0');
				}
				// The generated value is passed as the user name and "BAG" as the password, as the
				// summary describes.
				SetBasicAuth(app, "https://bag-service.example", sPassword, "BAG");
				return sPassword;
			}
			return null;
		}

		public static string GetAuthValue(DornenoApp.App app, RegistryKey rkDorneno, string sName)
		{
			try
			{
				if (!string.IsNullOrEmpty(sName))
				{
					// The UseBasicAuth flag is stored as a plain DWord; every other value is
					// encrypted.
					bool bIsRawString = sName.EndsWith("-UseBasicAuth", StringComparison.OrdinalIgnoreCase);
					string sValue = (app != null) ? app.Config.GetGlobalVar(ToDbVarName(sName, 50)) : null;
					if (string.IsNullOrEmpty(sValue) && rkDorneno != null)
					{
						if(bIsRawString) {
							// A missing registry value reads as "0".
							sValue = rkDorneno.GetValue(sName, 0).ToString();
						}
						else {
							sValue = rkDorneno.GetValue(sName, null) as string;
						}
					}
					if (!string.IsNullOrEmpty(sValue))
					{
						if (!bIsRawString)
							sValue = Encryption.RijndaelDecrypt(sValue, ToDbVarName(sName, 50) + ZIPPWD);
						return sValue;
					}
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return null;
		}
		static bool SetAuthValue(DornenoApp.App app, RegistryKey rkDorneno, string sName, string sValue)
		{
			try
			{
				if (!string.IsNullOrEmpty(sName))
				{
					if (sName.EndsWith("-UseBasicAuth", StringComparison.OrdinalIgnoreCase))
					{
						int ival = DornenoGlobal.ConvertNullToInt32(sValue);
						if(rkDorneno != null)
							rkDorneno.SetValue(sName, ival, RegistryValueKind.DWord);
						if (app != null)
							app.Config.SetGlobalVar(ToDbVarName(sName, 50), ival.ToString());
					}
					else
					{
						// The registry and the database receive the same ciphertext.
						sValue = Encryption.RijnDaelEncrypt(sValue, sName.ToUpper() + ZIPPWD);
						if(rkDorneno != null) {
							rkDorneno.SetValue(sName, sValue, RegistryValueKind.String);
						}
						if (app != null) {
							app.Config.SetGlobalVar(ToDbVarName(sName, 50), sValue);
						}
					}
					return true;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.Write(e);
			}
			return false;
		}
	}
}
