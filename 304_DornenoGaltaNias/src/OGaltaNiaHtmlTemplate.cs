/*
 * Ties an item to an HTML template file on disk. The file path is DocRoot plus the folder named in
 * SUBJECT1 (or HTMLMAILINGS) plus the file named in SUBJECT2 (or the item key followed by .html).
 * Loading reads the file, and saving writes it through a temporary file. Both pass the content
 * through ParseHTMLContent, which walks the HTML tree and rewrites the src of recognised images to
 * StreamFile.aspx URLs that carry an item key and an ImageID. IsMiraTix decides which images
 * qualify and finds each one's item key, either from an I= parameter or by looking up a BLOB under
 * HTMLMAILINGIMAGES by file name.
 */
namespace Dorneno.GaltaNias
{
	using System;
	using System.Diagnostics;

	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;
	using Dorneno.Html;
	using System.Web;

	public partial class OGaltaNiaHtmlTemplate : OGaltaNia, IGaltaNiaHtmlTemplate
	{
		public OGaltaNiaHtmlTemplate()
		{
		}

		public OGaltaNiaHtmlTemplate(string sItemKey) : this(sItemKey, null)
		{
		}

		public OGaltaNiaHtmlTemplate(string sItemKey, App app) : base(sItemKey, app)
		{
		}

		public string TemplateName
		{
			get
			{
				return DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["TEXT1"]);
			}
			set { this.ItemDataRow["TEXT1"] = value; }
		}

		public bool UseMainItemAddress
		{
			get
			{
				return DornenoGlobal.ConvertNullToBool(ItemDataRow["BOL8"]);
			}
			// The flag is stored as the string "1" or "0".
			set { this.ItemDataRow["BOL8"] = (value ? "1" : "0"); }
		}

		#region IGaltaNiaHtmlTemplate Members

		/// <summary>
		/// Returns an empty string when the file does not exist or reading or parsing throws.
		/// </summary>
		public string GetTemplateContent()
		{
			string sRetVal = string.Empty;

			try
			{
				string sTemplatePath = BuildTemplateFilePath();

				if (DornenoFSO.FileExists(sTemplatePath))
				{
					sRetVal = DornenoFSO.ReadAllText(sTemplatePath);
					// The loading pass never adds the body wrapper that saving may add.
					sRetVal = ParseHTMLContent(sRetVal, true);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sRetVal;
		}

		/// <summary>
		/// Empty content writes nothing yet still returns true. Null content throws on Length and
		/// returns false.
		/// </summary>
		public bool SaveTemplateContent(string sContent)
		{
			bool bReturn = false;
			try
			{
				if (sContent.Length > 0)
				{
					string sTemplatePath = BuildTemplateFilePath();

					// The new content is written to a temporary file first, so a failure in parsing
					// or writing leaves the old file in place.
					sContent = ParseHTMLContent(sContent, false);

					string sTempPath = sTemplatePath + ".tmp";
					if (DornenoFSO.FileExists(sTempPath))
					{
						DornenoFSO.DeleteFile(sTempPath);
					}
					DornenoFSO.WriteText(sTempPath, sContent);

					// File.Move throws when the destination already exists, so the old template is
					// deleted just before the move.
					if (DornenoFSO.FileExists(sTemplatePath))
					{
						DornenoFSO.DeleteFile(sTemplatePath);
					}

					System.IO.File.Move(sTempPath, sTemplatePath);
					// Memo receives the parsed content, the same text that was written to disk.
					this.Memo = sContent;
				}
				bReturn = true;
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return bReturn;
		}

		#endregion

		#region Members

		/// <summary>
		/// Matches case-insensitively, because SUBJECT2 goes through UpperWhenNeeded and is
		/// compared with the upper-cased file name. Returns the first matching BLOB key or an empty
		/// string.
		/// </summary>
		public string GetImageItemKey(string sImageFileName)
		{
			string sReturnValue = string.Empty;

			try
			{
				string sQuery =
					"SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='HTMLMAILINGIMAGES' AND ITEMTYPE_KEY='BLOB' AND " +
					Application.DataConn.UpperWhenNeeded("SUBJECT2") + "=" + Application.DataConn.SqlEncode(sImageFileName.ToUpper()) + " AND ITEM_DELETED IS NULL";

				sReturnValue = Application.DataConn.SqlFirstString(sQuery, Index.IDX_ITEM_F06_PARENT_TYPE_ITEM_TYPE);
			}
			catch (Exception e)
			{
				Trace.Write(e);
			}

			return sReturnValue;
		}

		private string BuildTemplateFilePath()
		{
			string sReturn = string.Empty;

			try
			{
				sReturn = Application.Config.DocRoot;
				// SUBJECT1 chooses the folder, and HTMLMAILINGS is used when it is blank.
				sReturn = DornenoGlobal.AssemblePath(sReturn, DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT1"]) == String.Empty ? "HTMLMAILINGS" : DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT1"]));

				// The folder is created as a side effect, so even reading a template can create a
				// directory.
				if (!DornenoFSO.DirectoryExists(sReturn))
				{
					DornenoFSO.CreateDirectory(sReturn);
				}

				// With SUBJECT1 and SUBJECT2 both blank and item key K, the path is DocRoot,
				// HTMLMAILINGS and K.html joined by AssemblePath.
				sReturn = DornenoGlobal.AssemblePath(sReturn, DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT2"]) == String.Empty ? this.ItemKey + ".html" : DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["SUBJECT2"]));
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sReturn;
		}

		/// <summary>
		/// If parsing throws, the original content is returned unchanged.
		/// </summary>
		private string ParseHTMLContent(string sContent, bool bLoading)
		{
			string sRetVal = sContent;
			try
			{
				HtmlDocument oDocument = HtmlDocument.Create(sContent.ToString(), true);

				this.ParseImageNodes(oDocument.Nodes, bLoading);

				sRetVal = oDocument.HTML;

				// On save, content without a closing body tag (checked ignoring case) is wrapped
				// in an html, head and BODY shell whose body has the id and name editDiv.
				if (!bLoading && sRetVal.ToLower().IndexOf("</body>") < 0)
				{
					sRetVal = "<html><head><title></title></head>" + "\r\n" + "<BODY style=\"BACKGROUND-COLOR: white; FONT-FAMILY: Arial; COLOR: black; FONT-SIZE: 10pt\"  id='editDiv' class='EditorDiv' name='editDiv'>" + sRetVal + "</body></html>";
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}

			return sRetVal;
		}

		/// <summary>
		/// Recurses into every element that is not an image. Image nodes are handled in place and
		/// are not descended into.
		/// </summary>
		private void ParseImageNodes(HtmlNodeCollection oNodes, bool bLoading)
		{
			try
			{
				foreach (HtmlNode oNode in oNodes)
				{
					if (oNode.IsImage())
					{
						HtmlElement oElement = (HtmlElement)oNode;
						HtmlAttribute oSrcAttribute = oElement.Attributes["SRC"];
						HtmlAttribute oIdAttribute = oElement.Attributes["ID"];
						string sItemKey;

						if (IsMiraTix(oNode, out sItemKey))
						{
							// An id is added when missing, so the rewritten URL can carry it as
							// ImageID.
							if (oIdAttribute == null)
							{
								oIdAttribute = new HtmlAttribute("id", "img_" + DornenoGlobal.DornenoGetUID());
								oElement.Attributes.Add(oIdAttribute);
							}

							string imageUrl = oSrcAttribute.Value;

							//This is because somehow the Image might not even have an itemKey.
							if (sItemKey == null || sItemKey.Length == 0)
							{
								if (imageUrl.IndexOf("ImageID=") < 0)
								{
									imageUrl = imageUrl + "&ImageID=" + oIdAttribute.Value;
								}
							}
							else
							{
								// With key K and id img_1, src becomes BaseUrl joined with
								// StreamFile.aspx?I=K&ImageID=img_1.
								imageUrl = DornenoGlobal.AssembleURL(Application.Config.BaseUrl, "StreamFile.aspx?I=" + sItemKey + "&ImageID=" + oIdAttribute.Value);
							}

							oSrcAttribute.Value = imageUrl;
						}
					}
					else
					{
						if (oNode.IsElement())
						{
							HtmlElement oElement = (HtmlElement)oNode;
							this.ParseImageNodes(oElement.Nodes, bLoading);
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// True only when src contains image.asp? or streamfile.aspx? (ignoring case) and a usable
		/// item key is found. The key is passed back through sItemKey.
		/// </summary>
		private bool IsMiraTix(HtmlNode oNode, out string sItemKey)
		{
			bool bReturn = false;
			sItemKey = string.Empty;

			try
			{
				if (oNode == null)
				{
					return bReturn;
				}

				if (oNode.IsImage())
				{
					HtmlAttribute srchtml = ((HtmlElement)oNode).Attributes["SRC"];

					if (srchtml != null)
					{
						string sImageUrl = srchtml.Value;
						if (sImageUrl.Length > 0)
						{
							bReturn =
								sImageUrl.ToLower().IndexOf("image.asp?") >= 0 ||
								sImageUrl.ToLower().IndexOf("streamfile.aspx?") >= 0;

							if (bReturn)
							{
								// The key markers are tried in order &I=, &amp;I= and ?I=, each
								// with its last occurrence. For
								// "StreamFile.aspx?I=K1&ImageID=img_1" only ?I= is found. The
								// substring from there split on '=' gives "K1&ImageID", and
								// splitting that on '&' leaves K1.
								int iIndexOfItemKey = sImageUrl.LastIndexOf("&I=");

								if (iIndexOfItemKey < 0)
								{
									iIndexOfItemKey = sImageUrl.LastIndexOf("&amp;I=");
								}
								if (iIndexOfItemKey < 0)
								{
									iIndexOfItemKey = sImageUrl.LastIndexOf("?I=");
								}

								bReturn = iIndexOfItemKey >= 0;

								if (bReturn)
								{
									sItemKey = (sImageUrl.Substring(iIndexOfItemKey)).Split('=')[1].Split('&')[0];

									// A key found in the URL counts only if ItemExists confirms
									// it.
									if (this.Application.Item.ItemExists(sItemKey))
									{
										bReturn = true;
									}
									else
									{
										bReturn = false;
									}
								}
								else
								{
									//We couldn't find a valid item key. check if its an image name or not.
									if (sImageUrl.IndexOf("T=" + ItemKey) >= 0)
									{
										string sImageName = string.Empty;

										iIndexOfItemKey = sImageUrl.LastIndexOf("&F=");

										if (iIndexOfItemKey < 0)
										{
											iIndexOfItemKey = sImageUrl.LastIndexOf("&amp;F=");
										}
										if (iIndexOfItemKey < 0)
										{
											iIndexOfItemKey = sImageUrl.LastIndexOf("?F=");
										}

										sImageName = iIndexOfItemKey < 0 ? string.Empty : (sImageUrl.Substring(iIndexOfItemKey)).Split('=')[1].Split('&')[0];

										//must be url encoded can't trust the app to pass the explicit filename.
										//UrlEncode => Ascii => UrlDecode
										if (sImageName.Length > 0)
										{
											sItemKey = this.GetImageItemKey(sImageName);

											if (sItemKey.Length == 0)
											{
												// When the raw name does not match, the URL-decoded
												// name is tried. For example, my%20pic.png is
												// retried as "my pic.png".
												sItemKey = this.GetImageItemKey(HttpUtility.UrlDecode(sImageName));
											}

											bReturn = (sItemKey.Length > 0);
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}

			return bReturn;
		}

		#endregion
	}
}
