// The signing request a user puts together before it is sent to the signing service (011's SubmitSigningRequest, 012's
// file list and auto-complete service), declared in no file: written from its callers. The request being edited is kept
// as XML in the user's variable SIGNINGREQUEST, so that every page of the user's session reads the same request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class SigningRequestFile
	{
		/// <summary>The key of the file's BLOB item.</summary>
		public string ItemKey { get; set; }
		/// <summary>The name under which the file is signed (empty: its own name).</summary>
		public string Name { get; set; }
		public long Size { get; set; }
		public bool Selected { get; set; }
	}

	public class SigningRequestAdditionalData
	{
		public string UserItemKey { get; set; }
	}

	public class SigningRequest
	{
		public SigningRequest()
		{
			Files = new List<SigningRequestFile>();
			SignerItemKeys = new List<string>();
		}

		/// <summary>The item the request was made from.</summary>
		public string SourceItemKey { get; set; }
		[XmlIgnore]
		public IList<SigningRequestFile> Files { get; set; }
		/// <summary>The USRINFO/contact keys of the signers, in signing order.</summary>
		[XmlIgnore]
		public IList<string> SignerItemKeys { get; set; }
		/// <summary>Files and SignerItemKeys as the user variable keeps them (XmlSerializer takes no interface).</summary>
		[XmlArray("Files")]
		public SigningRequestFile[] StoredFiles { get { return Files == null ? null : new List<SigningRequestFile>(Files).ToArray(); } set { Files = new List<SigningRequestFile>(value ?? new SigningRequestFile[0]); } }
		[XmlArray("SignerItemKeys")]
		public string[] StoredSignerItemKeys { get { return SignerItemKeys == null ? null : new List<string>(SignerItemKeys).ToArray(); } set { SignerItemKeys = new List<string>(value ?? new string[0]); } }
		public string Remark { get; set; }
		public bool Draft { get; set; }
		public bool SignInOrder { get; set; }
		/// <summary>The addresses that get a copy of the signed files.</summary>
		public string CopyTo { get; set; }
		public SigningRequestAdditionalData AdditionalData { get; set; }
	}

	public partial class Signing
	{
		private const string REQUEST_USERVAR = "SIGNINGREQUEST";
		private static readonly XmlSerializer s_RequestSerializer = new XmlSerializer(typeof(SigningRequest));

		/// <summary>The request the user is putting together; null when there is none.</summary>
		public static SigningRequest LoadRequest(App app)
		{
			string sXml = app.User.GetUserVar(REQUEST_USERVAR, string.Empty);
			if (string.IsNullOrEmpty(sXml))
				return null;
			try
			{
				using (var reader = new StringReader(sXml))
					return (SigningRequest)s_RequestSerializer.Deserialize(reader);
			}
			catch (InvalidOperationException ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
				return null;
			}
		}

		/// <summary>Keeps the request for the user's next page; null drops it.</summary>
		public static void SaveRequest(App app, SigningRequest request)
		{
			string sXml = string.Empty;
			if (request != null)
			{
				using (var writer = new StringWriter())
				{
					s_RequestSerializer.Serialize(writer, request);
					sXml = writer.ToString();
				}
			}
			app.User.SetUserVar(REQUEST_USERVAR, sXml);
		}
	}
}
