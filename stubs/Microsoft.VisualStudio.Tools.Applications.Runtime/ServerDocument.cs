// Stand-in for the Visual Studio Tools for Office runtime (ServerDocument), which is not served here: a document's
// customization (the add-in's assembly and deployment manifest) and its cached data (host items holding named values)
// are kept in an XML file beside the document (<document>.vsto); the document's own bytes are left as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
	public sealed class ServerDocument : IDisposable
	{
		private readonly string m_sPath;

		private static string SideFile(string sDocumentPath)
		{
			return sDocumentPath + ".vsto";
		}

		/// <summary>True when the document carries a customization.</summary>
		public static bool IsCustomized(string sDocumentPath)
		{
			return File.Exists(SideFile(sDocumentPath));
		}

		/// <summary>Removes the document's customization and cached data.</summary>
		public static void RemoveCustomization(string sDocumentPath)
		{
			File.Delete(SideFile(sDocumentPath));
		}

		/// <summary>Ties the document to the add-in's assembly and deployment manifest, with no cached data yet.</summary>
		public static void AddCustomization(string sDocumentPath, string sAssemblyPath, string sDeploymentManifestUrl, string sVersion, bool bMakePathsRelative)
		{
			new XDocument(new XElement("customization",
				new XAttribute("assembly", sAssemblyPath ?? string.Empty),
				new XAttribute("manifest", sDeploymentManifestUrl ?? string.Empty),
				new XAttribute("version", sVersion ?? string.Empty))).Save(SideFile(sDocumentPath));
		}

		/// <summary>Opens the document from the stream (a FileStream names its file); sFileType is its file name or extension.</summary>
		public ServerDocument(Stream stream, string sFileType)
		{
			using (var ms = new MemoryStream())
			{
				stream.CopyTo(ms);
				Document = ms.ToArray();
			}
			var fs = stream as FileStream;
			m_sPath = fs != null ? fs.Name : sFileType;
			stream.Dispose();
			CachedData = new CachedData();
			if (m_sPath != null && File.Exists(SideFile(m_sPath)))
				CachedData.Load(XDocument.Load(SideFile(m_sPath)).Root);
		}

		/// <summary>The document's bytes.</summary>
		public byte[] Document { get; private set; }

		public CachedData CachedData { get; private set; }

		/// <summary>Writes the cached data beside the document.</summary>
		public void Save()
		{
			if (m_sPath == null || !File.Exists(SideFile(m_sPath)))
				return;
			XDocument xd = XDocument.Load(SideFile(m_sPath));
			xd.Root.Elements("hostItem").Remove();
			xd.Root.Add(CachedData.HostItems.Select(h => new XElement("hostItem", new XAttribute("id", h.Id),
				h.CachedData.Select(i => new XElement("item", new XAttribute("id", i.Id), new XAttribute("type", i.DataType ?? string.Empty), i.Xml ?? string.Empty)))));
			xd.Save(SideFile(m_sPath));
		}

		public void Close()
		{
		}

		public void Dispose()
		{
		}
	}

	public sealed class CachedData
	{
		public CachedDataHostItemCollection HostItems { get; } = new CachedDataHostItemCollection();

		internal void Load(XElement xRoot)
		{
			foreach (XElement xHost in xRoot.Elements("hostItem"))
			{
				CachedDataHostItem host = HostItems.Add((string)xHost.Attribute("id"));
				foreach (XElement xItem in xHost.Elements("item"))
					host.CachedData.Add((string)xItem.Attribute("id"), (string)xItem.Attribute("type")).Xml = xItem.Value;
			}
		}
	}

	public sealed class CachedDataHostItemCollection : List<CachedDataHostItem>
	{
		/// <summary>The host item of that id; null when there is none.</summary>
		public CachedDataHostItem this[string sId]
		{
			get { return Find(h => h.Id == sId); }
		}

		public CachedDataHostItem Add(string sId)
		{
			var host = new CachedDataHostItem(sId);
			Add(host);
			return host;
		}
	}

	public sealed class CachedDataHostItem
	{
		internal CachedDataHostItem(string sId)
		{
			Id = sId;
		}

		public string Id { get; private set; }

		public CachedDataItemCollection CachedData { get; } = new CachedDataItemCollection();
	}

	public sealed class CachedDataItemCollection : List<CachedDataItem>
	{
		/// <summary>The item of that id; null when there is none.</summary>
		public CachedDataItem this[string sId]
		{
			get { return Find(i => i.Id == sId); }
		}

		public CachedDataItem Add(string sId, string sDataType)
		{
			var item = new CachedDataItem(sId, sDataType);
			Add(item);
			return item;
		}
	}

	public sealed class CachedDataItem
	{
		internal CachedDataItem(string sId, string sDataType)
		{
			Id = sId;
			DataType = sDataType;
		}

		public string Id { get; private set; }
		public string DataType { get; private set; }
		/// <summary>The value as its serialized text.</summary>
		public string Xml { get; set; }

		public void SerializeDataInstance(object value)
		{
			Xml = value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
