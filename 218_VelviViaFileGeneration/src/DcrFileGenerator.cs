/*
 * Sends file generation start and status requests to a remote WCF service whose URL comes from the
 * application config. Each call builds a fresh channel, opens an OperationContextScope on it and
 * attaches a short-lived HMAC-SHA256 JWT as an HTTP header before calling the service. The signing
 * key comes from a base64 secret stored on the "StUFDCR" connect system record and is cached on
 * the instance after the first successful lookup. Failures are traced and turned into default
 * results instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security;
using System.Security.Claims;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

using VelviVia.Mapping;
using VelviVia.FileGeneration.Interfaces;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

using Microsoft.IdentityModel.Tokens;

using FileGenerationResult = Dorneno.EvdaBex.FileGenerationResult;
using Status = Dorneno.EvdaBex.Status;
using FileGenerationType = Dorneno.EvdaBex.FileGenerationType;
using FileGenerationStatusValue = Dorneno.EvdaBex.FileGenerationStatusValue;

namespace VelviVia.FileGeneration
{
	public class DcrFileGenerator : BaseExternalFileGenerator
	{
		private App m_App;
		/// <summary>
		/// Set by the first successful GetSigningKey and never cleared, so a changed secret is only
		/// seen by a new instance.
		/// </summary>
		private SecurityKey m_cachedKey;

		public DcrFileGenerator()
			: base()
		{
		}

		public App Application
		{
			get
			{
				// Falls back to CommonWeb.DornenoApp lazily; the setter lets a caller supply
				// another App before first use.
				if (m_App == null)
				{
					m_App = CommonWeb.DornenoApp;
				}
				return m_App;
			}
			set
			{
				m_App = value;
			}
		}

		/// <summary>
		/// Returns null when the configured URL trims to empty or when building the factory or
		/// channel throws; both callers treat null as failure.
		/// </summary>
		public IFileGenerator CreateChannel()
		{
			ChannelFactory<IFileGenerator> channelFactory = null;
			IFileGenerator channel = null;

			try
			{
				string sURL = DornenoGlobal.ConvertNullAndTrim(Application.Config.DcrFileGenerationURL);
				if (sURL.Length > 0 )
				{
					BasicHttpBinding binding = null;
					if (sURL.StartsWith("https://"))
					{
						binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
					}
					else
					{
						binding = new BasicHttpBinding();
					}
					EndpointAddress address = new EndpointAddress(sURL);
					channelFactory = new ChannelFactory<IFileGenerator>(binding, address);

					if (channelFactory != null)
					{
						channel = channelFactory.CreateChannel();
					}
				}
			}
			catch (Exception oEx)
			{
				System.Diagnostics.Trace.Write(oEx);
			}
			return channel;
		}

		/// <summary>
		/// The result starts as ON_ERROR with "Unknown error" and is returned in that state on a
		/// null blob, a missing channel, an exception or a null service reply.
		/// </summary>
		public override FileGenerationResult StartFileGeneration(IGaltaNiaBlob dib, IGaltaNiaTemplate dit, XmlDocument xdGeneratedMetaData)
		{
			FileGenerationResult result = new FileGenerationResult();
			result.Result = "Unknown error";
			result.FileGenerationType = FileGenerationType.ON_ERROR;
			Interfaces.FileGenerationResult discon_result = new Interfaces.FileGenerationResult();

			try
			{
				if (dib == null)
				{
					result.Result = "Error in StartFileGeneration - Blob was null";
					return result;
				}
				// create connection
				IFileGenerator dcrClient = this.CreateChannel();

				// check created connection
				if (dcrClient == null)
				{
					result.Result = "Could not create DCR client";
					return result;
				}

				// start request operation context
				using (OperationContextScope scope = new OperationContextScope((IContextChannel)dcrClient))
				{
					// add jwt to scope
					AddJwtToScope();

					// perform actual request
					discon_result = dcrClient.StartFileGeneration(dib.ItemKey, dib.ParentItem, xdGeneratedMetaData);
				}
				// check result
				if (discon_result != null)
				{
					result.Result = discon_result.Result;
					// The enum is converted by name: if the service returns a name the local enum
					// lacks, Enum.Parse throws, the catch below traces it, and the result keeps
					// the service's text but stays ON_ERROR.
					result.FileGenerationType = (FileGenerationType)Enum.Parse(typeof(FileGenerationType), discon_result.FileGenerationType.ToString());
				}
			}
			catch (Exception discon_exception)
			{
				System.Diagnostics.Trace.WriteLine(discon_exception);
			}
			return result;
		}

		/// <summary>
		/// The result starts as BUSY, so a missing channel, an exception or a null reply is
		/// reported as still in progress, not as an error.
		/// </summary>
		public override Status FileGenerationStatus(string sReference)
		{
			Status result = new Status();
			result.Description = "File generation is in progress";
			result.FileGenerationStatus = FileGenerationStatusValue.BUSY;
			Interfaces.Status discon_result = new Interfaces.Status();

			try
			{
				// create connection
				IFileGenerator dcrClient = CreateChannel();

				// check created connection
				if (dcrClient == null)
				{
					return result;
				}

				// start request operation context
				using (OperationContextScope scope = new OperationContextScope((IContextChannel)dcrClient))
				{
					// add jwt to scope
					AddJwtToScope();

					// perform status request
					discon_result = dcrClient.FileGenerationStatus(sReference);
				}
				// check result
				if (discon_result != null)
				{
					result.Description = discon_result.Description;
					// Converted by name as in StartFileGeneration; an unknown name leaves the
					// service description with the BUSY status.
					result.FileGenerationStatus = (FileGenerationStatusValue)Enum.Parse(typeof(FileGenerationStatusValue), discon_result.FileGenerationStatus.ToString());
				}
			}
			catch (Exception discon_exception)
			{
				System.Diagnostics.Trace.WriteLine(discon_exception);
			}
			return result;
		}

		/// <summary>
		/// The header is only added inside an active operation context; if config values are
		/// missing or key lookup throws, the request is still sent, just without the header.
		/// </summary>
		private void AddJwtToScope()
		{
			// method is called within using statement, so current operation context is not null
			if (OperationContext.Current == null)
			{
				return;
			}
			try
			{
				// customer id, and dcr instance id fields are compulsory
				string customerid = Application.Config.ZtcCustomerId;
				string dcrinstanceid = Application.Config.DcrInstanceId;

				string sub = "dorneno.platform.stufdcr.ifilegenerator";

				// check for compulsory
				if (string.IsNullOrEmpty(customerid) || string.IsNullOrEmpty(dcrinstanceid))
				{
					System.Diagnostics.Trace.WriteLine("ZtcCustomerId and DcrInstanceId are required to generate token for StUFDCR platform");
					return; // if not, do nothing
				}

				// create claims
				IEnumerable<Claim> claims = new List<Claim>()
				{
					new Claim("customerid", customerid),
          			new Claim("dcr.instanceid", dcrinstanceid),
				};

				// create credentials
				SigningCredentials credentials = new SigningCredentials(GetSigningKey(), SecurityAlgorithms.HmacSha256);
				// This sets KeyId on the cached key object itself, so every token's key id is the
				// current DcrInstanceId.
				credentials.Key.KeyId = dcrinstanceid;

				// create token
				JwtSecurityToken token = new JwtSecurityToken(
					issuer: customerid,
					audience: sub,
					claims: claims,
					notBefore: DateTime.Now,
					expires: DateTime.Now.AddSeconds(30),
					signingCredentials: credentials
				);

				// serialize token
				SecurityTokenHandler handler = new JwtSecurityTokenHandler();
				// The token has the customer id as issuer and the fixed sub string as audience,
				// and is valid for 30 seconds from creation, so the service clock must closely
				// match this one.
				string serialized = handler.WriteToken(token);


				// Assigning the property replaces any HttpRequestMessageProperty already on this
				// scope, so headers set on it earlier would be dropped.
				OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = new HttpRequestMessageProperty
					{
						Headers = { { "X-Dorneno-Jwt", serialized } }
					};

			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine("Exception while adding JWT to IFileGenerator request");
				System.Diagnostics.Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Throws when the system record is missing, the secret column is absent, the secret is
		/// empty, or the secret is not valid base64. Nothing is cached on failure, so the database
		/// lookup runs again on the next request.
		/// </summary>
		private SecurityKey GetSigningKey()
		{
			// return cached version if available to prevent database lookup
			if (m_cachedKey != null)
			{
				return m_cachedKey;
			}

			// retrieve secret from database as base64 encoded string, decode it to byte array, then create security key
			string systemCode = "StUFDCR";
			ConnectSystem connectSystem = ConnectSystem.GetSystemByCode(Application, systemCode);
			if (connectSystem == null)
			{
				throw new Exception("'" + systemCode + "' system not found");
			}
			if (!connectSystem.ApiClientSecretColumnExists)
			{
				throw new Exception("ApiClientSecret column does not exist in ConnectSystems table");
			}
			string securityKey = connectSystem.ApiClientSecret;
			if (String.IsNullOrEmpty(securityKey))
			{
				throw new Exception("Empty API client secret found for system " + systemCode);
			}

			byte[] securityKeyAsBytes = Convert.FromBase64String(securityKey);

			m_cachedKey = new SymmetricSecurityKey(securityKeyAsBytes);

			return m_cachedKey;
		}
	}
}
