using System;
using System.Xml;
using Dorneno.Integrations.Common.IO;
using Dorneno.Integrations.StUFLVO.Common;
using log4net;

namespace Dorneno.Integrations.StUFLVO.Forwarder
{
	public class ForwarderHelper
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(ForwarderHelper));

		private static IForwarderSettings settings;
		/// <summary>
		/// Created on first read when nothing was assigned. Assign a value before first use to
		/// replace the default ForwarderSettings.
		/// </summary>
		public static IForwarderSettings Settings
		{
			get { return settings ?? (settings = new ForwarderSettings()); }
			set { settings = value; }
		}

		/// <summary>
		///Move invalid message (based on StUF validation against our own schemas) or OLO error message( response to invalid messages ) to a particular folder( ex. Sendfail folder ) to support subsequent analysis
		///These invalid message and error messages always have this folder construction, aanvraagnummer/berichtcode/datetime, so using those folders to identify the invalid and error message
		/// </summary>
		/// <param name="xmlmessage"></param>
		/// <param name="destination"></param>
		public static void MoveToSendFailedFolder(string xmlmessage, string destination)
		{
			Logger.Debug("MoveToSendFailedFolder:Start");
			// Stays empty when the message holds no aanvraagnummer, so the file name then starts
			// without an application number.
			string oloNumberFolder;
			try
			{
				oloNumberFolder = string.Empty;
				var document = new XmlDocument();
				document.LoadXml(xmlmessage);

				// Top-level nodes are searched in order, and the search stops at the first one
				// that yields a non-blank number.
				foreach (XmlNode node in document.ChildNodes)
				{
					oloNumberFolder = GetOloNumber(node, ref oloNumberFolder);

					if (!string.IsNullOrWhiteSpace(oloNumberFolder))
						break;
				}

				// The name is built from the application number, a timestamp placeholder and the
				// destination, joined with "-", with an xml extension.
				var filename = IOUtil.GetFileName("-", "xml", new[] { oloNumberFolder, "%DATETIME%", destination });
				Utility.SaveMessages(Settings.SendFailedPath, filename, xmlmessage, true);
			}
			catch (Exception e)
			{
				Logger.Debug(e);
			}

			Logger.Debug("MoveToSendFailedFolder:End");
		}

		/// <summary>
		/// Recursively checks for the existence of an aanvraagnummer in the given xmlNode.
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <param name="oloNumber"></param>
		private static string GetOloNumber(XmlNode xmlNode, ref string oloNumber)
		{
			try
			{
				foreach (XmlNode item in xmlNode.ChildNodes)
				{
					if (item.LocalName == "aanvraagnummer")
					{
						oloNumber = item.InnerText;
						Logger.DebugFormat("Found OLO number:{0}", item.InnerText);
						return oloNumber;
					}
					oloNumber = GetOloNumber(item, ref oloNumber);
					if (!string.IsNullOrWhiteSpace(oloNumber))
						return oloNumber;
				}
			}
			catch (Exception e)
			{
				Logger.Debug(e);
			}

			return oloNumber;
		}
	}
}
