/*
 * Answers WebDAV PROPFIND by writing a multistatus document that describes a resolved item and, at
 * depth 1, its children. Execute parses the optional request body and sets the allprop or propname
 * flag. GenerateResponse then picks the items and calls WriteElement once per item. WriteElement
 * uses those flags and the shared msWriter to emit a response element with 200 and 404 propstat
 * blocks. LibreOffice folder queries are detected first and answered with fixed XML instead. The
 * per-property writers assume the caller has already opened a DAV prop element.
 */
namespace Dorneno.WebDAV.Server.Handler
{
	using System;
	using System.IO;
	using System.Text;
	using System.Xml;
	using System.Xml.XPath;
	using System.Web;
	using System.Diagnostics;
	using System.ComponentModel;
	using Container = Dorneno.WebDAV.Server.Container;
	using System.Collections;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// Handles PROPFIND requests. Some sample XML exchange:
	/// 
	/// In:
	/// 
	/// <?xml version="1.0" encoding="utf-8" ?> 
	/// <D:propfind xmlns:D="DAV:"> 
	///   <D:allprop/> 
	/// </D:propfind>
	/// 
	/// Out:
	/// 
	/// <?xml version="1.0" encoding="utf-8" ?>
	/// <D:multistatus xmlns:D="DAV:">
	///   <D:response>
	///     <D:href>http://www.foo.bar/container/</D:href>
	///     <D:propstat>
	///       <D:prop xmlns:R="http://www.foo.bar/boxschema/">
	///         <R:bigbox/>
	///         <R:author/>
	///         <D:creationdate/>
	///         <D:displayname/> 
	///         <D:resourcetype>
	///           <D:collection/>
	///         </D:resourcetype>
	///         <D:supportedlock/>
	///       </D:prop>
	///       <D:status>HTTP/1.1 200 OK</D:status>
	///     </D:propstat>
	///   </D:response>
	///   <D:response>
	///     <D:href>http://www.foo.bar/container/front.htm</D:href>
	///     <D:propstat>
	///       <D:prop xmlns:R="http://www.foo.bar/boxschema/">
	///         <R:bigbox/> 
	///         <R:author/> 
	///         <D:creationdate/> 
	///         <D:displayname/>
	///         <D:resourcetype/> 
	///         <D:supportedlock/>
	///       </D:prop> 
	///       <D:status>HTTP/1.1 200 OK</D:status>
	///     </D:propstat>
	///   </D:response> 
	/// </D:multistatus>
	/// </summary>
	class PropfindDAVHandler : BaseDAVHandler
	{
		/// <summary>
		/// Chosen once in Execute before any output and read by WriteElement for every item, so the
		/// root and all children get the same kind of answer.
		/// </summary>
		private bool m_bAllProp = false;
		private bool m_bPropName = false;
		/// <summary>
		/// Parsed request body. WriteElement's named-property branch runs only when neither flag is
		/// set, which only happens after a body was loaded, so this and mgr are non-null there.
		/// </summary>
		private System.Xml.XmlDocument propRequest;
		/// <summary>
		/// Maps the prefix "d" to "DAV:" so the XPath queries match the DAV namespace whatever
		/// prefix the client used.
		/// </summary>
		private System.Xml.XmlNamespaceManager mgr;

		public PropfindDAVHandler(WebDAVHandler handler) : base(handler)
		{
		}

		public override void Execute()
		{
			IWebDavItem item = GetItemFromPath(Context.Request.Path);
			if (item != null)
			{
				// Items keyed "DOCUMENT" are listed even without view rights. Any other item needs
				// MayView, otherwise the client gets 405 and an Allow header.
				if (string.Compare(item.BaseItem.ItemKey, "DOCUMENT") == 0 || item.BaseItem.Rights.MayView)
				{
					StartMultiStatusResponse();
					// An empty body is read as allprop, so a bare PROPFIND returns every property.
					if (Context.Request.InputStream.Length > 0)
					{
						StreamReader reader = new StreamReader(Context.Request.InputStream, System.Text.Encoding.UTF8);
						propRequest = new XmlDocument();
						// With no resolver, DTDs and external entities in the client XML are not
						// fetched while loading.
						propRequest.XmlResolver = null;
						try
						{
							propRequest.Load(reader);
						}
						catch (Exception e)
						{
							Trace.WriteLine(e);
							SetStatus(400, "Bad Request");
							return;
						}
						/* LibreOffice ignores allprop element and generates very strange request. For that reson we need to generate response manually */
						if (LibreOfficeFolderQuery)
						{
							GenerateLibreOfficeFolderResponse(item, propRequest);
							return;
						}
						// Only set on the normal path, because the LibreOffice branch returns
						// before this and never reaches WriteElement.
						mgr = new XmlNamespaceManager(propRequest.NameTable);
						mgr.AddNamespace("d", "DAV:");
						// allprop is checked before propname. If both are present, allprop wins,
						// and if neither is, the named-prop branch in WriteElement is used.
						if (propRequest.SelectSingleNode("/d:propfind/d:allprop", mgr) != null)
						{
							m_bAllProp = true;
						}
						else if (propRequest.SelectSingleNode("/d:propfind/d:propname", mgr) != null)
						{
							m_bPropName = true;
						}
					}
					else
					{
						m_bAllProp = true; // no XML data, use all prop request
					}
					GenerateResponse(item);
					EndMultiStatusResponse();
				}
				else
				{
					SetStatus(405, "Method Not Allowed");
					Context.Response.AppendHeader("Allow", OptionsBuilder(item).ToString());
				}
			}
			else
			{
				SetStatus(404, "Not Found");
			}
		}

		/// <summary>
		/// Writes the whole response directly to the response stream as one string. The requested
		/// URL is the href and the item is always reported as a collection. Failures are only
		/// traced, so a partly written body can remain.
		/// </summary>
		private void GenerateLibreOfficeFolderResponse(IWebDavItem item, XmlDocument propRequest)
		{
			try
			{
				SetStatus(207, "Multi-Status");
				Context.Response.ContentType = "text/xml; charset=\"utf-8\"";
				StringBuilder Xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:multistatus xmlns:D=\"DAV:\"><D:response xmlns:n3=\"http://ucb.openoffice.org/dav/props/\"><D:href>" + HttpUtility.UrlPathEncode(Context.Request.Url.AbsoluteUri) + "</D:href>");
				// A plain substring test on the raw XML: any request naming CreatableContentsInfo
				// gets a 404 for just that property.
				if (propRequest.InnerXml.IndexOf("<CreatableContentsInfo ") >= 0)
				{
					Xml.Append("<D:propstat><D:status>HTTP/1.1 404 Not Found</D:status><D:prop><n3:CreatableContentsInfo/>");
				}
				else
				{
					// Other LibreOffice folder queries get 200 for content type, supportedlock and
					// a collection resourcetype, plus a 404 for IsReadOnly.
					Xml.Append("<D:propstat><D:status>HTTP/1.1 200 OK</D:status><D:prop><D:getcontenttype/><D:supportedlock/><D:resourcetype><D:collection/></D:resourcetype></D:prop></D:propstat><D:propstat><D:status>HTTP/1.1 404 Not Found</D:status><D:prop><n3:IsReadOnly/>");
				}
				Xml.Append("</D:prop></D:propstat></D:response></D:multistatus>");
				Context.Response.Write(Xml.ToString());
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		// 1 or less
		private void GenerateResponse(IWebDavItem item)
		{
			try
			{
				WriteElement(item);
				// Depth "0" stops after the item itself, and depth "1" also lists direct children.
				// Any other value, including infinity, sets 501 after the root element has already
				// been written.
				if (String.Compare(GetDepth(), "0") != 0)
				{
					if (String.Compare(GetDepth(), "1") != 0)
					{
						SetStatus(501, "Not Implemented");
						return;
					}
					// Children are listed only for CONTAINER and DOCUMENT item types; other types
					// produce just the root element.
					switch (item.BaseItem.ItemType)
					{
						case "CONTAINER":
							Container con = item as Container;
							// Each child is wrapped separately so one failing child is traced and
							// skipped while the rest are still listed.
							foreach (IWebDavItem i in con.Children)
								try
								{
									WriteElement(i);
								}
								catch (Exception e)
								{
									Trace.WriteLine(e);
								}
							break;
						case "DOCUMENT":
							Document doc = item as Document;
							foreach (IWebDavItem i in doc.Children)
								try
								{
									WriteElement(i);
								}
								catch (Exception e)
								{
									Trace.WriteLine(e);
								}
							break;
						default:
							break;
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		private void WriteElement(IWebDavItem item)
		{
			msWriter.WriteStartElement("response", "DAV:");
			msWriter.WriteElementString("href", "DAV:", HttpUtility.UrlPathEncode(GetHref(item)));
			msWriter.WriteStartElement("propstat", "DAV:");
			msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 200 OK");
			msWriter.WriteStartElement("prop", "DAV:");
			// In the allprop and propname branches, prop and propstat are closed inside the
			// branch. The named-prop branch closes them itself and may open a second 404 propstat,
			// and only the response end is shared.
			if (true == m_bAllProp)
			{
				// All seven fixed DAV properties are written first, then stored properties, then
				// form fields, all under a single 200 status.
				WriteContentLength(item);
				WriteContentType(item);
				WriteDisplayName(item);
				WriteResourceType(item);
				WriteCreated(item);
				WriteModified(item);
				WriteSupportedLock(item);
				foreach (Property i in item.Properties)
				{
					WriteProperty(i);
				}
				foreach (DornenoField df in item.BaseItem.FormFields)
				{
					WriteFormField(item, df);
				}
				msWriter.WriteEndElement(); // prop
				msWriter.WriteEndElement(); // propstat
			}
			else if (true == m_bPropName)
			{
				// Propname returns the same names as allprop with empty content, so clients learn
				// which names exist without their values.
				msWriter.WriteElementString("getcontentlength", "DAV:", "");
				msWriter.WriteElementString("getcontenttype", "DAV:", "");
				msWriter.WriteElementString("displayname", "DAV:", "");
				msWriter.WriteElementString("resourcetype", "DAV:", "");
				msWriter.WriteElementString("creationdate", "DAV:", "");
				msWriter.WriteElementString("getlastmodified", "DAV:", "");
				msWriter.WriteElementString("supportedlock", "DAV:", "");
				foreach (Property i in item.Properties)
				{
					msWriter.WriteElementString(i.Name, i.NameSpace, "");
				}
				foreach (DornenoField df in item.BaseItem.FormFields)
				{
					// Form fields are listed under the "DORNENO:" namespace by field name,
					// matching what WriteFormField emits in allprop mode.
					msWriter.WriteElementString(df.Field, "DORNENO:", "");
				}
				msWriter.WriteEndElement(); // prop
				msWriter.WriteEndElement(); // propstat
			}
			else
			{
				// Requested names are split three ways: known DAV, Office and OpenOffice names are
				// written at once; unknown ones go to notFoundProperties for the 404 block;
				// OpenOffice names not handled here are dropped.
				XmlNode prop = (XmlNode)propRequest.SelectSingleNode("/d:propfind/d:prop", mgr);
				ArrayList notFoundProperties = new ArrayList();
				ArrayList properties;
				if (prop != null && prop.HasChildNodes)
				{
					foreach (XmlNode node in prop.ChildNodes)
					{
						if (node.NamespaceURI == "DAV:")
						{
							switch (node.LocalName)
							{
								case "creationdate":
									WriteCreated(item);
									break;
								case "displayname":
									WriteDisplayName(item);
									break;
								case "getcontentlength":
									WriteContentLength(item);
									break;
								case "getcontenttype":
									WriteContentType(item);
									break;
								case "getlastmodified":
									WriteModified(item);
									break;
								case "resourcetype":
									WriteResourceType(item);
									break;
								case "supportedlock":
									WriteSupportedLock(item);
									break;
								case "lockdiscovery":
									// One lockdiscovery element is written per lock, so an
									// unlocked item produces nothing for this name.
									foreach (Lock disLock in item.Locks)
									{ // lockdiscovery element maybe with several locks
										WriteLockDiscovery(disLock);
									}
									break;
								default:
									// only if namespace is "DAV:" and local name is not in "DAV:", add into propfind 
									Property addProp = new Property(item.BaseItem.ItemKey, node.Prefix, node.Name, "", node.NamespaceURI);
									notFoundProperties.Add(addProp);
									break;
							}
						}
						else if (node.Prefix == "Office")
						{ // MS Word will send "Office:modifiedby-"
							switch (node.LocalName)
							{
								case "modifiedby":
									WriteModifiedBy(item);
									break;
								default:
									break;
							}
						}
						else if (node.NamespaceURI == "http://ucb.openoffice.org/dav/props/")
						{
							//Writing here properties that are not in XML file nor in DORNENO database
							switch (node.LocalName)
							{
								case "IsReadOnly":
									WriteIsReadOnly(item);
									break;
								case "CreatableContentsInfo":
									WriteCreatableContentsInfo(item);
									break;
								case "ObjectId":
									WriteObjectId(item);
									break;
								default:
									break;
							}

						}
						else
						{
							Property addProp = new Property(item.BaseItem.ItemKey, node.Prefix, node.Name, "", node.NamespaceURI);
							notFoundProperties.Add(addProp);
						}
					}
				}
				else if (propRequest.InnerXml.IndexOf("<propname") >= 0)
				{
					msWriter.WriteElementString("getcontentlength", "DAV:", "");
					msWriter.WriteElementString("getcontenttype", "DAV:", "");
					msWriter.WriteElementString("displayname", "DAV:", "");
					msWriter.WriteElementString("resourcetype", "DAV:", "");
					msWriter.WriteElementString("creationdate", "DAV:", "");
					msWriter.WriteElementString("getlastmodified", "DAV:", "");
					msWriter.WriteElementString("supportedlock", "DAV:", "");
				}
				// write 200 properties
				properties = item.Properties;
				foreach (Property i in properties)
				{
					if (i.Value != null)
					{ // do not write a property which does not exist, value is null
						msWriter.WriteElementString(i.Name, i.NameSpace, i.Value);
					}
				}
				msWriter.WriteEndElement(); // prop
				msWriter.WriteEndElement(); // propstat

				// The 404 propstat is added only when the item has stored properties or a requested
				// property was not recognised, and it is written even if every stored one has a value.
				if (properties.Count > 0 || notFoundProperties.Count > 0)
				{ // found some properties
					// write 404 properties
					msWriter.WriteStartElement("propstat", "DAV:");
					msWriter.WriteElementString("status", "DAV:", "HTTP/1.1 404 Not Found");
					msWriter.WriteStartElement("prop", "DAV:");
					foreach (Property i in properties)
					{
						if (i.Value == null)
						{ // value is null, this property does not exist
							msWriter.WriteElementString(i.Name, i.NameSpace, "");
						}
					}
					foreach (Property i in notFoundProperties)
					{
						// Property was built from node.Name, the qualified name, so the prefix is
						// cut off. For "Z:author", IndexOf(':') is 1 and Substring(2) gives
						// "author". For a name with no colon, IndexOf is -1 and Substring(0) keeps
						// the whole name.
						msWriter.WriteElementString(i.Name.Substring(i.Name.IndexOf(':') + 1), i.NameSpace, "");
					}
					msWriter.WriteEndElement(); // prop
					msWriter.WriteEndElement(); // propstat
				}
			}
			msWriter.WriteEndElement(); // response
		}

		/// <summary>
		/// Case-insensitive user-agent match. Any exception while reading the header is traced and
		/// reported as false.
		/// </summary>
		private bool IsExcel
		{
			get{
				try
				{
					string uagent = DornenoGlobal.ConvertNullAndTrim(Context.Request.UserAgent);
					return uagent.IndexOf("Microsoft Office Excel", StringComparison.InvariantCultureIgnoreCase) >= 0;
				}
				catch(Exception e)
				{
					Trace.Write(e);
				}
				return false;
			}
		}

		/// <summary>
		/// Blob and ExcelReport items report their file size, and every other item reports "0".
		/// </summary>
		private void WriteContentLength(IWebDavItem item)
		{
			msWriter.WriteStartElement("getcontentlength", "DAV:");
			if (item is Blob)
			{
				Blob b = item as Blob;
				if (b != null)
				{
					msWriter.WriteString(b.GetFileSize().ToString());
				}
			}
			else if (item is ExcelReport)
			{
				ExcelReport b = item as ExcelReport;
				if (b != null)
				{
					msWriter.WriteString(b.GetFileSize().ToString());
				}
			}
			else
				msWriter.WriteString("0");
			msWriter.WriteEndElement();
		}

		private void WriteContentType(IWebDavItem item)
		{
			string ct = string.Empty;
			// Blobs get a content type derived from the file name's extension, and Excel reports
			// get the xlsx MIME type. Anything else gets an empty getcontenttype element.
			IGaltaNiaBlob _blob = item.BaseItem as IGaltaNiaBlob;
			if (_blob != null)
			{
				ct = DornenoGlobal.GetContentTypeFromExtension(_blob.FileName, string.Empty);
			}
			else if (item is ExcelReport)
			{
				ct = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
			}
			msWriter.WriteElementString("getcontenttype", "DAV:", ct);
		}

		private void WriteIsReadOnly(IWebDavItem item)
		{
			// Inverts MayEdit: an editable item reports "false" and any other item reports "true".
			msWriter.WriteElementString("IsReadOnly", "http://ucb.openoffice.org/dav/props/", item.BaseItem.Rights.MayEdit ? "false" : "true");
		}
		
		/// <summary>
		/// Reuses the content-type logic of WriteContentType but writes it under the OpenOffice
		/// namespace.
		/// </summary>
		private void WriteCreatableContentsInfo(IWebDavItem item)
		{
			string ct = string.Empty;
			IGaltaNiaBlob _blob = item.BaseItem as IGaltaNiaBlob;
			if (_blob != null)
			{
				ct = DornenoGlobal.GetContentTypeFromExtension(_blob.FileName, string.Empty);
			}
			else if (item is ExcelReport)
			{
				ct = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
			}
			msWriter.WriteElementString("CreatableContentsInfo", "http://ucb.openoffice.org/dav/props/", ct);
		}

		private void WriteObjectId(IWebDavItem item)
		{
			msWriter.WriteElementString("ObjectId", "http://ucb.openoffice.org/dav/props/", item.BaseItem.ItemKey);
		}

		private void WriteDisplayName(IWebDavItem item)
		{
			msWriter.WriteElementString("displayname", "DAV:", item.Name());
		}

		private void WriteResourceType(IWebDavItem item)
		{
			msWriter.WriteStartElement("resourcetype", "DAV:");
			// Both Container and Document items are reported as collections, so a Document appears
			// to clients as a folder with its children.
			if (item is Container || item is Document)
				msWriter.WriteElementString("collection", "DAV:", "");
			msWriter.WriteEndElement();
		}

		private void WriteCreated(IWebDavItem item)
		{
			msWriter.WriteStartElement("creationdate", "DAV:");
			// The current UTC time is the fallback value, used if the lookup below throws, for
			// example when ITEM_CREATED is missing or does not parse.
			DateTime created = DateTime.Now.ToUniversalTime();
			try
			{
				if (item is Blob)
				{
					Blob b = item as Blob;
					if (b != null)
						created = b.GetFileCreatedDate(true);
				}
				else
				{
                    created = Convert.ToDateTime(DornenoGlobal.ConvertNullAndTrim(item.BaseItem.ItemDataRow["ITEM_CREATED"]));
                    created = created.ToUniversalTime();
				}
			}
			catch
			{
			}
            // ISO 8601 in UTC with a literal Z, e.g. 2020-01-31T09:05:00Z; the value was converted
            // to UTC above for non-blob items.
            msWriter.WriteString(created.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"));
			msWriter.WriteEndElement();
		}

		private void WriteModified(IWebDavItem item)
		{
			msWriter.WriteStartElement("getlastmodified", "DAV:");
			// Same fallback as creation: if the timestamp lookup throws, the current UTC time is
			// written instead.
			DateTime modified = DateTime.Now.ToUniversalTime();
			try
			{
				if (item is Blob)
				{
					Blob b = item as Blob;
					if (b != null)
						modified = b.GetFileModifiedDate(true);
				}
				else
				{
                    modified = DornenoGlobal.TimestampToDate(item.BaseItem.Timestamp);
                    modified = modified.ToUniversalTime();
				}
			}
			catch
			{
            }
            msWriter.WriteString(modified.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"));
			msWriter.WriteEndElement();
		}

		private void WriteModifiedBy(IWebDavItem item)
		{
			// Value comes from ITEM_CREATED_BY and is replaced by the full name when the lookup
			// returns one. Non-blob items and an empty column leave the element empty.
			msWriter.WriteStartElement("Office", "modifiedby", null);
			Blob blobItem = item as Blob;
			if (blobItem != null)
			{
                string modifiedByUser = DornenoGlobal.ConvertNullAndTrim(blobItem.ItemDataRow["ITEM_CREATED_BY"]);
                if (!string.IsNullOrEmpty(modifiedByUser))
                {
                    string fullName = blobItem.Application.Item.GetFullNameFromUserName(modifiedByUser);
                    if (!string.IsNullOrEmpty(fullName))
                    {
                        modifiedByUser = fullName;
                    }
                    msWriter.WriteString(modifiedByUser);
                }
			}
			msWriter.WriteEndElement();
		}

		private void WriteSupportedLock(IWebDavItem item)
		{
			// Advertises two lock entries, exclusive write and shared write.
			msWriter.WriteStartElement("supportedlock", "DAV:");
			msWriter.WriteStartElement("lockentry", "DAV:");
			msWriter.WriteStartElement("lockscope", "DAV:");
			msWriter.WriteElementString("exclusive", "DAV:", "");
			msWriter.WriteEndElement(); // lockscope
			msWriter.WriteStartElement("locktype", "DAV:");
			msWriter.WriteElementString("write", "DAV:", "");
			msWriter.WriteEndElement(); // locktype
			msWriter.WriteEndElement(); // lockentry

			msWriter.WriteStartElement("lockentry", "DAV:");
			msWriter.WriteStartElement("lockscope", "DAV:");
			msWriter.WriteElementString("shared", "DAV:", "");
			msWriter.WriteEndElement(); // lockscope
			msWriter.WriteStartElement("locktype", "DAV:");
			msWriter.WriteElementString("write", "DAV:", "");
			msWriter.WriteEndElement(); // locktype
			msWriter.WriteEndElement(); // lockentry
			msWriter.WriteEndElement(); // supportedlock
		}

		private void WriteLockDiscovery(Lock disLock)
		{
			string sOwner = disLock.Owner;
			// LockScope may carry the owner after a '|' separator. For "exclusive|owner-text",
			// scope[0] is "exclusive" and "owner-text" replaces disLock.Owner in the owner
			// element.
			string[] scope = disLock.LockScope.Split(new char[] { '|' });
			string lScope = scope[0];
			if (scope.Length > 1)
			{
				sOwner = scope[1];
			}
			msWriter.WriteStartElement("lockdiscovery", "DAV:");
			msWriter.WriteStartElement("activelock", "DAV:");
			{
				msWriter.WriteStartElement("locktype", "DAV:");
	            if (disLock.LockType.IndexOf("write") > 0)
				{
					msWriter.WriteElementString("write", "DAV:", "");
				}
				else
				{
					msWriter.WriteElementString("read", "DAV:", "");
				}
 				msWriter.WriteEndElement(); // locktype
				msWriter.WriteStartElement("lockscope", "DAV:");
				if (lScope.IndexOf("exclusive") > 0)
				{
					msWriter.WriteElementString("exclusive", "DAV:", "");
				}
				else
				{
					msWriter.WriteElementString("shared", "DAV:", "");
				}
				msWriter.WriteEndElement(); // lockscope
				msWriter.WriteElementString("depth", "DAV:", disLock.LockDepth);
				msWriter.WriteStartElement("locktoken", "DAV:");
				// The stored token is written with the opaquelocktoken: scheme prefix.
				msWriter.WriteElementString("href", "DAV:", "opaquelocktoken:" + disLock.Token);
				msWriter.WriteEndElement(); // locktoken
				msWriter.WriteStartElement("timeout", "DAV:");
				msWriter.WriteString(disLock.TimeOut);
				msWriter.WriteEndElement(); // timeout
				msWriter.WriteStartElement("owner", "DAV:");
				msWriter.WriteString(sOwner);
				msWriter.WriteEndElement(); // owner
			}
			msWriter.WriteEndElement(); // activelock
			msWriter.WriteEndElement(); // lockdiscovery
		}

		private void WriteProperty(Property prop)
		{
			// Stored properties keep their own prefix and namespace, so they round-trip as the
			// client sent them.
			msWriter.WriteStartElement(prop.Prefix, prop.Name,prop.NameSpace);
			msWriter.WriteString(prop.Value);
			msWriter.WriteEndElement(); // prop.Name
		}

		private void WriteFormField(IWebDavItem item, DornenoField df)
		{
			// SEQUENCE is never listed. MEMO is read from the Memo property, and other fields come
			// from the item's data row column of the same name under the "DORNENO:" namespace with
			// prefix "g".
			if (string.Compare(df.Field, "SEQUENCE") != 0)
			{
				msWriter.WriteStartElement("g", df.Field, "DORNENO:");
				// A missing column or a read error is swallowed, leaving an empty element so the
				// document stays well formed.
				try
				{
					if (string.Compare(df.Field, "MEMO") == 0)
						msWriter.WriteString(item.BaseItem.Memo);
					else
						msWriter.WriteString(DornenoGlobal.ConvertNullAndTrim(item.BaseItem.ItemDataRow[df.Field]));
				}
				catch
				{
				}
				msWriter.WriteEndElement();
			}
		}
	}
}
