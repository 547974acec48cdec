using System;
using System.Web.Configuration;

namespace Dorneno.SydaFen
{
	/// <summary>
	/// The site's application settings: a setting given as an environment variable of the same
	/// name overrides the one in web.config.
	/// </summary>
	public class DornenoEnvironmentAppSettings
	{
		public string this[string sName]
		{
			get
			{
				string sValue = Environment.GetEnvironmentVariable(sName);
				if (sValue != null)
				{
					return sValue;
				}
				return WebConfigurationManager.AppSettings[sName];
			}
		}
	}
}
