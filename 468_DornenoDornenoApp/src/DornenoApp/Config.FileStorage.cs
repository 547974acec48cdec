// The file storage settings and template locations that the object model (304) asks the configuration for and the
// first commit declares nowhere. The storage configuration is the file storage plug-in's own (the factories'
// "CONFIG", Dorneno.EldeTra.Config), filled from the settings of the same names.
using System;
using Dorneno.EldeTra.Interfaces;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		/// <summary>A new configuration for a file item's storage: the user it works for, files marked deleted rather than
		/// removed, versions kept, hashes checked when FILEHASHALGORITHM is set, the object store when its settings are.
		/// The item's flag (BOL9) chooses no other storage here: there is one.</summary>
		public IDbFileStorageConfig InitFileStorageConfig(bool bFromItemFlag)
		{
			IDbFileStorageConfig cfg = DornenoObjectManager.FromFactories(typeof(IDbFileStorageConfig), new object[] { "CONFIG" }) as IDbFileStorageConfig;
			if (cfg == null)
				return null;
			cfg.LoggedOnUser = m_App.User != null ? m_App.User.UserName : string.Empty;
			cfg.MarkAsDeleted = true;
			cfg.UseVersionManagement = true;
			cfg.HashValidationEnabled = FileHashAlgorithm.Length > 0;
			cfg.AzureStorageConnectionString = AzureStorageConnectionString;
			cfg.S3ServiceUrl = S3ServiceUrl;
			cfg.S3AccessKey = S("S3ACCESSKEY");
			cfg.S3SecretKey = S("S3SECRETKEY");
			cfg.S3BucketNamePrefix = S("S3BUCKETNAMEPREFIX");
			cfg.ObjectStorageEnabled = AzureStorageConnectionString.Length > 0 || S3ServiceUrl.Length > 0;
			return cfg;
		}

		/// <summary>Whether a template's file stands outside the file storage (a web address), so that only the link is kept.</summary>
		public bool IsExternalTemplate(string sTemplateFile)
		{
			Uri uri;
			return !string.IsNullOrEmpty(sTemplateFile) && Uri.TryCreate(sTemplateFile.Trim(), UriKind.Absolute, out uri)
				&& (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		/// <summary>Whether a template is filled by an outside file generator: it stands outside the file storage.</summary>
		public bool IsExternalServerSideTemplate(string sTemplateFile)
		{
			return IsExternalTemplate(sTemplateFile);
		}
	}
}
