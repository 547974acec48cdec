/*
 * Builds e-mail text for an item in plain-text and HTML forms, works out file names from item
 * profile macros, and edits ITEMREL link rows by removing cross links, renumbering sequences and
 * merging children or parents into this item. SendAsEmail fills a parameter object and always
 * passes it on with the Summary layout. PrepareEmailDataInternal picks a layout from
 * IncludeItemFieldType and calls PrepareEmailField once per field, which opens each table row
 * through PrepareEmailFieldHtmlDescription. CalculateFileNameMacro gets the macro text through
 * GetFileNameMacro, evaluates it with DornenoMacro, strips illegal characters and caps the length.
 * ReArrangeRelatedItems and the two merge methods append an inverse UPDATE before each SqlExec
 * while an undo transaction is in progress.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Db = Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System.Collections;
using IncludeItemFieldType = Dorneno.GaltaNia.GaltaNia.IncludeItemFieldType;

namespace Dorneno.GaltaNias
{
	public partial class OGaltaNia : IGaltaNia
	{
		/* PRIVATE */
		private string GetFriendlyUrlForHTMLBodyText(string sItemData,IncludeItemFieldType FieldType)
		{
			// For a null input StartsWith throws, and the catch then returns this empty string.
			string __ret = string.Empty;
			try
			{
				// For any field type other than HTML, this original value with its brackets is the
				// result.
				__ret = sItemData;
				// Only the outer brackets of the whole block are stripped, and TrimStart and
				// TrimEnd remove every consecutive one; brackets on inner lines stay.
				if (sItemData.StartsWith("<"))
                    sItemData = sItemData.TrimStart(new char[]{'<'});
				if (sItemData.EndsWith(">"))
                    sItemData = sItemData.TrimEnd(new char[]{'>'});
				
				if (FieldType==IncludeItemFieldType.HTML)
				{
					// CRLF is collapsed to CR so that splitting on '\r' gives one entry per line
					// with no empty pieces; lines broken by a lone '\n' are not split.
					__ret = sItemData.Replace("\r\n","\r");
					string[] lines = __ret.Split('\r');
					__ret = string.Empty;
					for(int x=0;x<lines.Length;x++)
					{
						string s = lines[x];
						if (s.Length > 0)
						{
							string sLink = string.Empty;
							// The search runs on the lowercased line, so "I=" matches too; a match
							// at position 0 is ignored.
							int i = s.ToLower().IndexOf("i=");
							if (i > 0)
							{
								// Everything after "i=" becomes the key candidate, with every '>'
								// removed, then trimmed and passed through SQLStrip; a bracketed
								// line ending in "i=" plus 32 characters plus ">" yields exactly
								// those 32 characters.
								sLink = s.Substring(i+2);
								sLink = sLink.Replace(">",string.Empty);
								sLink = DornenoGlobal.SQLStrip(sLink.Trim());
							}
							// Only lines whose key candidate is exactly 32 characters become
							// links, and all other lines are dropped, so an HTML block with no
							// such line returns an empty string.
							if (sLink.Length == 32)
							{
								// Links are separated by <BR>, with none before the first link.
								if (__ret.Length > 0)
									__ret += "<BR>";
								// The href is the whole line with surrounding '<' and '>' trimmed,
								// and the visible text comes from GetFriendlyUrlDisplayText for
								// the key.
								__ret += "<a href='" + s.Trim(new char[]{'<','>'}) + "'>" + Application.Email.GetFriendlyUrlDisplayText(sLink) + "</a>";
							}
						}
					}
				}
			}
			catch(System.Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
			return __ret;
		}

		/// <summary>
		/// Send an e-mail to a recipient,including item data.
		/// </summary>
		/// <param name="sTo">
		/// String containing recipients (multiple recipients must be semi colon separated (';') without spaces)
		/// </param>
		/// <param name="sCC">
		/// String containing cc recipients (multiple recipients must be semi colon separated (';') without spaces)
		/// </param>
		/// <param name="bSendCopy">
		/// server always sends a copy to the sender of the e-mail to copy address if this flag variable true.
		/// </param>
		/// <param name="sSubject">String containing the subject</param>
		/// <param name="sBodyText">String containg the e-mail body text</param>
		public bool SendAsEmail(string sTo,string sCC,bool bSendCopy,string sSubject,string sBodyText)
		{
			try
			{
                // Initialize runs on the new parameter object before the five caller values are
                // assigned to it.
                Dorneno.DornenoApp.Email.SendEmailParameter emailParam = new Dorneno.DornenoApp.Email.SendEmailParameter();
                emailParam.Initialize();
                emailParam.To = sTo;
                emailParam.Cc = sCC;
                emailParam.SendCopy = bSendCopy;
                emailParam.Subject = sSubject;
                emailParam.BodyText = sBodyText;
                // The body is always built with the Summary layout, and an exception from building
                // or sending is traced and reported as false.
                return SendAsEmail(emailParam,IncludeItemFieldType.Summary);
            }
			catch(System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}
		
		/// <summary>
		/// Returns a string rep. of an item's subject for an email
		/// </summary>
		public string GetEmailSubject()
		{
			string sRet = string.Empty;
			try
			{				
				string		sMainDesc;
				DataRow		dr = ItemDataRow;
				string sType = ItemType;
				// Activities and workflow link instances take their subject from the TEXT9,
				// SUBJECT1 and TEXT7 columns; every other type uses the book path, IT_SEQUENCE and
				// DornenoString.
				switch(sType)
				{
					case "ACTIVITY":
					case "WORKFLOWLINKINSTANCE":
					{
						string	seq		= DornenoGlobal.ConvertNullAndTrim(dr["TEXT9"]);
						// Example: TEXT9 "3", SUBJECT1 "Review" and TEXT7 "Plan" give "3 Review
						// [Plan]"; the bracket part is left out when TEXT7 is empty.
						sRet = seq + " " + DornenoGlobal.ConvertNullAndTrim(dr["SUBJECT1"]);
						sMainDesc = DornenoGlobal.ConvertNullAndTrim(dr["TEXT7"]);
						if (sMainDesc.Length>0)
							sRet += " [" + sMainDesc + "]";
					}
						break;
					default:
						// The result is the book name, '/', the sequence, a space, and then the
						// item's DornenoString text.
						sRet = Application.Item.FullBookName(ParentItem,ItemKey) + "/" + DornenoGlobal.ConvertNullAndTrim(dr["IT_SEQUENCE"]) + " ";
						sRet += DornenoString();
						break;
				}
				
			} 
			catch(System.Exception e)
			{
				// On any failure, such as a missing column, the subject built so far or an empty
				// string is returned.
				Trace.WriteLine(e);
			}
			return sRet;
		}

		/// <summary>
		/// The HTML output and the success flag are discarded, a shortcut link is never added, and
		/// after a failure the plain text is whatever was built before the exception.
		/// </summary>
		public string PrepareEmailData(IncludeItemFieldType FieldsToEmail)
		{
			string sPlain,sHTML;
			PrepareEmailDataInternal(FieldsToEmail,false,out sPlain,out sHTML);
			return sPlain;
		}

		/// <summary>
		/// Prepare this galtania's text to send as an email.
		/// </summary>
		/// <param name="FieldsToEmail">an IncludeItemFieldType value detailing the form of the item's contents</param>
		/// <returns>True when the plain text and HTML versions were prepared</returns>
		private bool PrepareEmailDataInternal(IncludeItemFieldType FieldsToEmail, bool bSendShortcut,out string sPlainText,out string sHtmlText)
		{
			// Both outputs start empty, so every path leaves them assigned, including an unhandled
			// enum value or an exception.
			sPlainText = string.Empty;
			sHtmlText = string.Empty;

			try
			{
				switch(FieldsToEmail)
				{
					case IncludeItemFieldType.HTML:
					{
						// preparation for body HTML
						sPlainText = Application.Email.GetMailURLText(ItemKey,true,true,out sHtmlText,true);
						if (sPlainText.Length == 0)
						{
							string sUrl = Application.Config.ItemPageFullUrl;
							// The '|' delimiters force a match on the whole type name, so
							// "|ACTIVITY|" matches but a partial name such as "ACT" does not.
							if ("|ACTIVITY|WORKFLOWLINKINSTANCE|".IndexOf("|"+ItemType+"|")>=0)
								sUrl = sUrl.Replace("/item.aspx", "/DornenoPendingItem.aspx");
							string sLink = sUrl + ItemKey;
							// The plain form wraps the URL in angle brackets, the shape that
							// GetFriendlyUrlForHTMLBodyText strips again.
							sPlainText = "<" + sLink + ">";
							// The anchor text is the HTML-encoded DornenoString, and the raw URL
							// is used when that encoding is empty.
							sHtmlText = "<a href=\"" + sLink + "\">" + 
								((DornenoGlobal.HtmlEncode(DornenoString()).Length>0)?
								DornenoGlobal.HtmlEncode(DornenoString()):sLink) +
								"</a>";
						}
					}
						break;
					case IncludeItemFieldType.Full:
					{
						// preparation for body HTML
						sHtmlText = "<table border='0' style='font-family: Arial, Tahoma, Helvetica, sans-serif; font-size: 10pt'>";

						// The Full layout shows only SEQUENCE and SUBJECT1, and PrepareEmailField
						// skips a field that is null.
						PrepareEmailField(FormFields.FindField("SEQUENCE"),
							ref sPlainText,
							ref sHtmlText);
						PrepareEmailField(FormFields.FindField("SUBJECT1"),
							ref sPlainText,
							ref sHtmlText);
				
						sHtmlText = sHtmlText + "</table>";
					}
						break;
					case IncludeItemFieldType.Summary:
					{
						// preparation for body HTML
						sHtmlText = GetEmailSubject();
						// The subject heads the plain text and is followed by a blank line before
						// the fields are appended.
						sPlainText = sHtmlText + System.Environment.NewLine + System.Environment.NewLine;						

						// The subject is encoded before any markup is wrapped around it, so the
						// link and bold tags added next are not escaped.
						sHtmlText = DornenoGlobal.HtmlEncode(sHtmlText);
						// With bSendShortcut the subject becomes a link to ItemPageFullUrl
						// followed by the item key after SQLStrip.
						if (bSendShortcut)
							sHtmlText = "<a href='" + Application.Config.ItemPageFullUrl + DornenoGlobal.SQLStrip(ItemKey) + "'>" + sHtmlText + "</a>";

						sHtmlText = "<b>" + sHtmlText + "</b><br>"+
							"<table border='0' style='font-size:1em'>";

						// Each form field is appended in FormFields order, except the one matching
						// "SEQUENCE" by exact, case-sensitive comparison.
						foreach(DornenoField df in FormFields)
						{
							if (string.Compare(df.Field,"SEQUENCE") == 0)
								continue;
							PrepareEmailField(df,ref sPlainText,ref sHtmlText);
						}
				
						sHtmlText = sHtmlText + "</table>";

						// The default font is applied to the field table before the memo is added,
						// so the memo part gets its own font call on its heading only.
						sHtmlText = DornenoGlobal.AddDefaultFontToMemoHtml(sHtmlText, "Arial", 10);

						// prep memo
						string memo = Memo;
						// The memo section appears only when Memo is non-empty; plain text gets
						// the raw memo, while HTML gets the memo data from GetMemoDataFromXml for
						// the item's Timestamp.
						if (memo.Length>0)
						{
							sPlainText = sPlainText + System.Environment.NewLine +
								FormFields.MemoField.Description  + ":" + System.Environment.NewLine +
								memo + System.Environment.NewLine;
							sHtmlText = sHtmlText + 
								DornenoGlobal.AddDefaultFontToMemoHtml(
								"<br><b>" + FormFields.MemoField.Description  + ":</b><br>", "Arial", 10) + 
								System.Environment.NewLine + 
								Application.Item.GetMemoDataFromXml(ItemKey, Dorneno.DornenoApp.Item.MemoNode.DisplayData, Timestamp);
						}
					}
						break;
					case IncludeItemFieldType.None:
					{
						sHtmlText = string.Empty;
						sPlainText = string.Empty;
					}
						break;
				}
				// True means the switch finished, which also covers None and unhandled values
				// where both outputs stay empty.
				return true;
			}
			catch(System.Exception e)
			{
				Trace.WriteLine(e);
			}
			return false;
		}

		/// <summary>
		/// Prepare a single email field, add its HTML and plain text representations to the supplied variables that are already filled.
		/// </summary>
		private bool PrepareEmailField(DornenoField df,	ref string	sPlainText,	ref string sHtmlText)
		{
			try
			{
				// A null field adds nothing and still returns true.
				if (df!=null)
				{
					string svalue;
					string slink;
					bool bLink;
					bool bDocLink;
					
					// When FormatDisplayTextAndLink returns true, the value is written as a link,
					// or as plain text for template parents; otherwise it is encoded, passed
					// through FixTextLinks and written only when non-empty.
					if (df.FormatDisplayTextAndLink(ItemDataRow,out svalue,out slink,out bLink,out bDocLink))
					{
						sHtmlText = sHtmlText + PrepareEmailFieldHtmlDescription(df);
						// For items whose m_sParentItem is one of the three template book names,
						// the encoded value is written without an anchor.
						if ("|DOCUMENTTEMPLATE|XSDSCHEMATEMPLATE|PDFDOCUMENTTEMPLATE|".IndexOf("|"+m_sParentItem+"|")>=0)
							sHtmlText = sHtmlText + 
								DornenoGlobal.HtmlEncode(svalue) + "</td></tr>" + System.Environment.NewLine;
						else
						{
							if (bDocLink && !slink.StartsWith(Application.Config.AspxSite))
							{
								// if we must use the full link, and the configured Aspx site is not the one in the proposed link
								// just assemble the string.
								slink = DornenoGlobal.AssembleURL(Application.Config.AspxSite,slink);
							}
							sHtmlText = sHtmlText + 
								"<a href='" + slink + "'>" +
								DornenoGlobal.HtmlEncode(svalue) + "</a></td></tr>" + System.Environment.NewLine;
						}
					}
					else
						if(svalue.Length>0)
							sHtmlText = sHtmlText + 
								PrepareEmailFieldHtmlDescription(df) + 
								DornenoGlobal.FixTextLinks(DornenoGlobal.HtmlEncode(svalue),string.Empty) + "</td></tr>" + System.Environment.NewLine;

					// A "Description: value" line is added to the plain text whenever the value is
					// non-empty, whichever HTML branch ran.
					if(svalue.Length>0)
						sPlainText = sPlainText + df.Description + ": " + svalue + System.Environment.NewLine;
				}
				return true;
			}
			catch(System.Exception e)
			{
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Opens a two-cell row: a non-wrapping label cell holding the encoded description and a
		/// colon, then an open value cell that callers close with &lt;/td&gt;&lt;/tr&gt;.
		/// </summary>
		private string PrepareEmailFieldHtmlDescription(DornenoField df)
		{
			return "<tr><td nowrap valign='top'>" + "&nbsp;" + DornenoGlobal.HtmlEncode(df.Description) + ":&nbsp;"+"</td>" + 
				"<td valign='top'>";
		}

		/// <summary>
		/// Creates a unique galtania filename.
		/// </summary>
		protected string MakeUniqueFileName(string sFileName)
		{
			// The name is returned unchanged if it is free; otherwise numbering starts at 1 and
			// rises until DornenoFso.FileExists reports no file.
			int nSeq=0;
			string sExt = Path.GetExtension(sFileName);
			// The base is the name without its extension, so "a\report.doc" tries
			// "a\report_1.doc", then "a\report_2.doc", and so on.
			string sBasePath = sFileName.Substring(0,sFileName.Length-sExt.Length);
			// get a unique file name.
			while (DornenoFso.FileExists(sFileName))
			{
				nSeq ++;
				sFileName = sBasePath + "_" + nSeq.ToString();
				// A name with no extension gets only the suffix, so "notes" becomes "notes_1".
				if (sExt.Length>0)
					sFileName += sExt;
			}

			return sFileName;
		}

		/// <summary>
		/// Removes any linked item that has the OWNER_KEY of the face in the list of item keys and has also this item linked.
		/// </summary>
		protected void RemoveClashedLinks(string sItemKeys)
		{
			// sOwnerKeys holds the SQL-encoded keys from the '|'-separated input, and
			// sItemkeys_all is those keys plus this item's key.
			string	sOwnerKeys = string.Empty;
			string	sItemkeys_all = string.Empty;
			string	sql = string.Empty;

			DataSet	dataset	= new DataSet();
			// Special case of CONTACT and ADDRESS, to prevent cross links.
			if (sItemKeys.Length == 0)
				return;
			try
			{
				// Only ADDRESS and CONTACT items run the three passes; other types finish without
				// any query.
				if (string.Compare(ItemType,"ADDRESS") == 0 || string.Compare(ItemType,"CONTACT") == 0)
				{
					// Example: "K1|K2" gives sOwnerKeys of the two encoded keys joined by a comma.
					foreach(string str in sItemKeys.Split('|'))
						sOwnerKeys += (sOwnerKeys.Length>0?",":"") + m_App.DataConn.SqlEncode(str);

					sItemkeys_all = sItemkeys_all + sOwnerKeys + "," + m_App.DataConn.SqlEncode(ItemKey);
					
					// The first pass finds children of a listed key that are also live children of
					// another listed key or of this item, with the same parent type and child
					// type.
					sql =	"SELECT A.PARENT_KEY, A.CHILD_KEY, A.RELTYPE_KEY " +
						"FROM ITEMREL A, ITEMREL B  " +
						"WHERE A.PARENT_KEY IN (" +	sOwnerKeys	+ ") " +
						"AND A.PARENT_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND A.ITEMREL_DELETED IS NULL  " +
						"AND B.CHILD_KEY = A.CHILD_KEY " +
						"AND B.PARENT_KEY IN (" + sItemkeys_all + ") " +
						"AND B.PARENT_KEY <> A.PARENT_KEY  " +
						"AND B.PARENT_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND B.CHILD_TYPE = A.CHILD_TYPE " +
						"AND B.ITEMREL_DELETED IS NULL";
					m_App.DataConn.SqlQuery(sql, dataset, "ITEMREL",Db.Index.ITEMREL_PARENT_KEY_I,"A");
					if(dataset.Tables["ITEMREL"].Rows.Count > 0)
					{
						foreach(DataRow row in dataset.Tables["ITEMREL"].Rows)
						{
							IGaltaNia	linkedGaltaNia	= Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(row["CHILD_KEY"]), Application, null);
							// Each such child is unlinked from its listed parent A.PARENT_KEY,
							// with true as the last argument.
							linkedGaltaNia.UnlinkItemByKey(DornenoGlobal.ConvertNullAndTrim(row["PARENT_KEY"]),DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]),true);
						}
					}
					// The second pass finds parents that have two or more of the listed keys as
					// live children of this type.
					sql =	"SELECT A.PARENT_KEY, A.CHILD_KEY, A.RELTYPE_KEY " +
						"FROM ITEMREL A, ITEMREL B  " +
						"WHERE A.CHILD_KEY IN (" +	sOwnerKeys	+ ") " +
						"AND A.CHILD_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND A.ITEMREL_DELETED IS NULL  " +
						"AND B.PARENT_KEY = A.PARENT_KEY " +
						"AND B.CHILD_KEY IN (" + sOwnerKeys + ") " +
						"AND B.CHILD_KEY <> A.CHILD_KEY  " +
						"AND B.CHILD_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND B.PARENT_TYPE = A.PARENT_TYPE " +
						"AND B.ITEMREL_DELETED IS NULL";
					// The dataset is cleared before each reuse so that rows from the previous
					// query do not mix in.
					dataset.Clear();
					m_App.DataConn.SqlQuery(sql, dataset, "ITEMREL",Db.Index.ITEMREL_CHILD_KEY_I,"A");
					// The first row seen for each parent is kept, and each later row for that
					// parent unlinks its child, so row order decides which link survives; for
					// example, rows P-K1 and P-K2 remove only K2 from P.
					Hashtable distinctParents = new Hashtable();
					if(dataset.Tables["ITEMREL"].Rows.Count > 0)
					{
						foreach(DataRow row in dataset.Tables["ITEMREL"].Rows)
						{
							string sParent = DornenoGlobal.ConvertNullAndTrim(row["PARENT_KEY"]);
							if (distinctParents.ContainsKey(sParent))
							{
								IGaltaNia	linkedGaltaNia	= Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParent, Application, null);
								linkedGaltaNia.UnlinkItemByKey(DornenoGlobal.ConvertNullAndTrim(row["CHILD_KEY"]),DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]),false);
							}
							else
								distinctParents[sParent]=0;
						}
					}
					// The third pass is like the second, but this item also counts as the other
					// child, and every row found is unlinked with no first-row exception.
					sql =	"SELECT A.PARENT_KEY, A.CHILD_KEY, A.RELTYPE_KEY " +
						"FROM ITEMREL A, ITEMREL B  " +
						"WHERE A.CHILD_KEY IN (" +	sOwnerKeys	+ ") " +
						"AND A.CHILD_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND A.ITEMREL_DELETED IS NULL  " +
						"AND B.PARENT_KEY = A.PARENT_KEY " +
						"AND B.CHILD_KEY IN (" + sItemkeys_all + ") " +
						"AND B.CHILD_KEY <> A.CHILD_KEY  " +
						"AND B.CHILD_TYPE = " + m_App.DataConn.SqlEncode(ItemType) + " " +
						"AND B.PARENT_TYPE = A.PARENT_TYPE " +
						"AND B.ITEMREL_DELETED IS NULL";
					dataset.Clear();
					m_App.DataConn.SqlQuery(sql, dataset, "ITEMREL",Db.Index.ITEMREL_CHILD_KEY_I,"A");
					if(dataset.Tables["ITEMREL"].Rows.Count > 0)
					{
						foreach(DataRow row in dataset.Tables["ITEMREL"].Rows)
						{
							IGaltaNia	linkedGaltaNia	= Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(DornenoGlobal.ConvertNullAndTrim(row["PARENT_KEY"]), Application, null);
							linkedGaltaNia.UnlinkItemByKey(DornenoGlobal.ConvertNullAndTrim(row["CHILD_KEY"]),DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]),false);
						}
					}
				}
			}
			catch(System.Exception e)
			{
				// A failure in any query or unlink stops the remaining passes, and changes already
				// made are not reverted here.
				Trace.WriteLine(e);
			}
		}

		protected void ReArrangeRelatedItems(string sItemType)
		{
			string sql = string.Empty;
			try
			{
				// An empty type returns at once.
				if (sItemType.Length ==0)
					return;
				// Rows are read in SEQUENCE order and renumbered 1, 2, 3 and onward, so sequences
				// 2, 5 and 9 become 1, 2 and 3; only rows whose value differs are updated.
				sql = "SELECT * FROM ITEMREL WHERE PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
					" AND CHILD_TYPE = " + m_App.DataConn.SqlEncode(sItemType) +
					" AND ITEMREL_DELETED IS NULL ORDER BY SEQUENCE";
				DataSet	dataset	= new DataSet("ITEMREL");
				Application.DataConn.SqlQuery(sql, dataset, "ITEMREL",Db.Index.ITEMREL_PARENT_KEY_I);
				long i=0;
				string sItemRelKey;
				if(dataset.Tables["ITEMREL"].Rows.Count > 0)
				{
					i=1;
					foreach(DataRow row in dataset.Tables["ITEMREL"].Rows)
					{
						if (DornenoGlobal.ConvertNullToInt32(row["SEQUENCE"]) != i)
						{
							sItemRelKey = DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]);
							sql = "UPDATE ITEMREL SET SEQUENCE = " + i.ToString() + " WHERE ITEMREL_KEY = " + Application.DataConn.SqlEncode(sItemRelKey);
							// The undo statement that restores the old sequence is appended before
							// the change is executed.
							if(Application.DataConn.UndoTransactionInProgress)
							{
								string sUndoUpdateSQL = "UPDATE ITEMREL SET SEQUENCE = " + DornenoGlobal.ConvertNullAndTrim(row["SEQUENCE"]) +
									" WHERE ITEMREL_KEY = " + Application.DataConn.SqlEncode(sItemRelKey);
								Application.DataConn.AppendUndoTransaction(sUndoUpdateSQL);
							}
							Application.DataConn.SqlExec(sql);
						}
						// sequentially next one.
						i++;
					}
				}
			}
			catch(System.Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		/// <summary>
		/// Expects at least four entries in asValues: key, type, book and profile key; it acts only
		/// when entry 0 equals ItemKey exactly.
		/// </summary>
		public bool SetItemParams(string[] asValues)
		{
			try
			{
				//if item key same as in request, initialize Type via the params supplied.
				if(string.Compare(ItemKey,asValues[0]) == 0)
				{
					// CONTAINER sets only the type and its own profile key and leaves ParentItem
					// as it is; BLOB stores the profile in m_sItemProfileKey; DOCUMENT, ADDRESS,
					// FOLDER and any other type store it as the parent profile.
					switch(asValues[1])
					{
						case "DOCUMENT"		:	
						case "ADDRESS"		:	
						case "FOLDER"		:	
							m_sItemType = asValues[1];
							ParentItem = asValues[2];			// book
							m_sParentItemProfileKey = asValues[3];	// book profile
							break;
						case "CONTAINER"	:	
							m_sItemType = asValues[1];
							m_sItemProfileKey = asValues[3];
							break;
						case "BLOB"			:	
							m_sItemType = asValues[1];
							ParentItem	= asValues[2];			// book
							m_sItemProfileKey = asValues[3];		// book profile
							break;
						default:
							m_sItemType = asValues[1];
							ParentItem = asValues[2];			// book
							m_sParentItemProfileKey = asValues[3];	// book profile
							break;
					}
					return true;
				}
				//if not all the same! error
				System.Diagnostics.Trace.WriteLine("GaltaNia.SetItemParams: Invalid values passed for item: " + ItemKey);
			}
			catch(System.Exception e)
			{
				Trace.WriteLine(e);
			}
			// A key mismatch returns false, and so does a short array, whose exception is caught.
			return false;
		}

		/// <summary>
		/// True only when PROCESSED is Y, J or 1 after trimming and uppercasing; a null row or any
		/// other value gives false.
		/// </summary>
		public bool IsProcessed
		{
			get
			{
				string sProcessed = string.Empty;
				if (ItemDataRow!=null)
				{
					// Check Processed flag: Y is written if it concerns an item that is handled by server 
					// (null = fresh, local wks has not yet picked up item)
					sProcessed = DornenoGlobal.ConvertNullAndTrim(ItemDataRow["PROCESSED"]).ToUpper();
					if (sProcessed=="Y" || sProcessed=="J" || sProcessed=="1")
						return true;
					else
						return false;
				}
				else return false;
			}
		}
		/// <summary>
		/// Calculates the file name from this item's own profile macro.
		/// </summary>
		public string CalculateFileNameMacro()
		{
			return CalculateFileNameMacro(string.Empty);
		}

		/// <summary>
		/// Returns the FILENAME_MACRO of the profile to use and passes back the item it was
		/// resolved for; di is set to null when that item is null or does not exist, or on an
		/// exception.
		/// </summary>
		protected string GetFileNameMacro(string sDocItemKey,out IGaltaNia di)
		{
            try
            {
                // get proper filename macro, and item profile of parent when not explicitly specified
                IGaltaNia reldi;
                // An empty key or this item's own key uses this instance, and any other key is
                // loaded through the expiring cache.
                if (sDocItemKey.Length > 0 && string.Compare(sDocItemKey, ItemKey)!=0)
                    reldi = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sDocItemKey, Application, null);
                else
                    reldi = this;
                di = reldi;

                if (di != null && di.Exists)
                {
                    // if the calculating item is a document in a container, the profile of the parent container must be used.
                    string sItemProfileKey = string.Empty;
                    // The ITEMPROFILE_KEY2 column of the container row is used only for a
                    // Temporary container whose row has that column; every other case uses the
                    // item's own ItemProfileKey.
                    if (di.Container != null && di.Container.BookProperties == App.BookProperty.Temporary && ((DataRow)((IGaltaNia)di.Container).ItemDataRow).Table.Columns.Contains("ITEMPROFILE_KEY2"))
                    {
                        // temporary records has itemprofile key in 2nd position.
                        sItemProfileKey = DornenoGlobal.ConvertNullAndTrim(((IGaltaNia)di.Container).ItemDataRow["ITEMPROFILE_KEY2"]);
                    }
                    else
                    {
                        sItemProfileKey = di.ItemProfileKey;
                    }
                    // Only the part after the last '|' is used, so "A|B" gives "B", and a value
                    // without '|' is kept whole.
                    int nPos = sItemProfileKey.LastIndexOf('|');
                    if (nPos >= 0)
                        sItemProfileKey = sItemProfileKey.Substring(nPos + 1);

                    return Application.DataConn.SqlFirstString("SELECT FILENAME_MACRO FROM ITEMPROFILE WHERE ITEMPROFILE_KEY = " + 
                        Application.DataConn.SqlEncode(sItemProfileKey));
                }
            }
            catch(System.Exception e)
            {
                Trace.Write(e);
            }
            di = null;
            return string.Empty;
        }

		/// <summary>
		/// Allows you to calculate the filename based on the FILENAME-MACRO of the item profile of the supplied item (if empty, default to this item).
		/// </summary>
		public string CalculateFileNameMacro(string sDocItemKey)
		{
			string sReturn = string.Empty;
			string sMacro = string.Empty;
			double dblParameter = 0;
			try
			{
				IGaltaNia di;
				string sMacroItem = GetFileNameMacro(sDocItemKey,out di);
				// An empty macro, which includes the case where no item was found, yields an empty
				// name.
				if (sMacroItem.Length>0)
				{
					// A single leading '=' is removed before evaluation.
					if (sMacroItem.StartsWith("="))
						sMacroItem = sMacroItem.Substring(1);
				

					// evaluate the macro
					((DornenoMacro) new DornenoMacro(m_App)).EvalFileNameMacro(sMacroItem,di,ref sMacro,ref dblParameter);

					sMacro = sMacro.Trim();
					if (sMacro.Length>0)
					{
						// StripIlligalDirChars removes characters invalid for directories plus
						// '*', '?' and '+', following the EnableUnicodeFilenames setting of the
						// resolved item's application.
						sReturn = DornenoGlobal.StripIlligalDirChars(sMacro,"","*?+".ToCharArray(),di.Application.Config.EnableUnicodeFilenames);
						// The result is cut to its first 100 characters.
						if (sReturn.Length>100)
							sReturn = sReturn.Substring(0,100);
					}
				}
			}
			catch(System.Exception e)
			{
				Trace.WriteLine(e);
			}
			return sReturn;
		}

		/// <summary>
		/// Merges child items (with same Item type and relation type) from soure proj to target proj preserving
		/// the sequence.
		/// </summary>
		protected void MergeChildItemsPreserveSequence(string sItemtype,string sToMerge,bool bResequenceNewLinks)
		{
			// Every input is SQL-encoded once here and reused in each statement below.
			sItemtype = Application.DataConn.SqlEncode(sItemtype);
			sToMerge = Application.DataConn.SqlEncode(sToMerge);
			string sTargetKey = Application.DataConn.SqlEncode(ItemKey);

			// Fetch all the reltype keys from current item (target). 
			// This is important to determine maximum seq. for relation type .
			string sql;
			// For each relation type, this query gets the target's highest SEQUENCE among its live
			// child links of the given type.
			sql = "SELECT RELTYPE_KEY, MAX(SEQUENCE) AS MAXSEQ FROM ITEMREL WHERE CHILD_TYPE = " + sItemtype + 
				" AND PARENT_KEY = " + sTargetKey +
				" AND ITEMREL_DELETED IS NULL GROUP BY RELTYPE_KEY";

			string sqlMerge;
			sqlMerge = "SELECT ITEMREL_KEY, PARENT_KEY, RELTYPE_KEY, SEQUENCE FROM ITEMREL WHERE CHILD_TYPE = " + sItemtype + 
				" AND PARENT_KEY = " + sToMerge + 
				" AND ITEMREL_DELETED IS NULL";

			
			DataSet dataset = new DataSet();
			// The maximum query runs only when resequencing.
			if (bResequenceNewLinks)
			{
				Application.DataConn.SqlQuery(sql,dataset,"ITEMREL",Db.Index.ITEMREL_PARENT_KEY_I);
			}

			// When resequencing and the target has no child links of this type, nothing is merged;
			// without resequencing, the links are always moved.
			if ((dataset.Tables.Count>0 && dataset.Tables[0].Rows.Count>0)||!bResequenceNewLinks)
			{
				Hashtable max = new Hashtable();

				if (bResequenceNewLinks)
				{
					// while resequencing, new sequences starting point per reltype must be filled-in in Hashtable "max"
					foreach (DataRow row in dataset.Tables[0].Rows)
					{
						string sReltypeKey = DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]);
						max[sReltypeKey] = DornenoGlobal.ConvertNullToInt32(row["MAXSEQ"]);
					}
				}


				DataSet mergedataset = new DataSet();
				Application.DataConn.SqlQuery(sqlMerge,mergedataset,"ITEMREL",Db.Index.ITEMREL_PARENT_KEY_I);
				if(mergedataset.Tables.Count>0 && mergedataset.Tables[0].Rows.Count>0)
				{
					foreach(DataRow row in mergedataset.Tables[0].Rows)
					{
						string sReltypeKey = DornenoGlobal.ConvertNullAndTrim(row["RELTYPE_KEY"]);
						string sCurItemRelKey = Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]));
						string sql2 = string.Empty;
						int nCurSequence=0;
						if (bResequenceNewLinks)
						{
							// does current (target) item already contains linked item(s) with same reltype?
							// If so, start sequence from next
							if (max[sReltypeKey] == null)
							{
								// if not, start sequence from 1
								nCurSequence = 1;
							}
							else
							{
								// Example: a target maximum of 4 for a relation type gives the
								// moved links of that type 5, 6 and 7, in the order the rows are
								// read.
								nCurSequence = ((int) max[sReltypeKey])+1;
							}
							sql2 = "UPDATE ITEMREL SET SEQUENCE = " + Application.DataConn.SqlEncode(nCurSequence) +
								", PARENT_KEY = " + sTargetKey + " WHERE ITEMREL_KEY = " + sCurItemRelKey;
						}
						else
						{
							sql2 = "UPDATE ITEMREL SET PARENT_KEY = " + sTargetKey + " WHERE ITEMREL_KEY = " + sCurItemRelKey;
						}

						// The undo statement moves the link back to sToMerge and, when
						// resequencing, also restores its old SEQUENCE.
						if(Application.DataConn.UndoTransactionInProgress)
						{
							string sql3 = string.Empty;
							if (bResequenceNewLinks)
							{
								sql3 = "UPDATE ITEMREL SET SEQUENCE = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["SEQUENCE"])) +
									", PARENT_KEY = " + sToMerge + " WHERE ITEMREL_KEY = " + sCurItemRelKey;
							}
							else
							{
								sql3 = "UPDATE ITEMREL SET PARENT_KEY = " + sToMerge + " WHERE ITEMREL_KEY = " + sCurItemRelKey;
							}
							Application.DataConn.AppendUndoTransaction(sql3);
						}
  
						Application.DataConn.SqlExec(sql2);
						
						// save current sequence for specific reltype, so that next link can continue on to the next sequence nr.
						if (bResequenceNewLinks)
							max[sReltypeKey] = nCurSequence;
					}
				}
			}
		}

		/// <summary>
		/// Merges parent items with specified parent item type from Source table to this item.
		/// </summary>
		protected void MergeParentItems(string sParentItemType,string sKey)
		{

			// Finds live links in which sKey is the child of a parent of the given type, and each
			// one is repointed to this item.
			string sql = "SELECT ITEMREL_KEY, PARENT_KEY, CHILD_KEY FROM ITEMREL WHERE PARENT_TYPE = " + Application.DataConn.SqlEncode(sParentItemType) + 
				" AND CHILD_KEY = " + Application.DataConn.SqlEncode(sKey) +
				" AND ITEMREL_DELETED IS NULL";
			string sql2 = string.Empty;
			DataSet dataset = new DataSet();

			try 
			{	
				Application.DataConn.SqlQuery(sql,dataset,"ITEMREL",Db.Index.ITEMREL_CHILD_KEY_I);
				if(dataset.Tables.Count>0 && dataset.Tables[0].Rows.Count>0)
				{
					foreach(DataRow row in dataset.Tables[0].Rows)
					{
                        if (Application.DataConn.UndoTransactionInProgress)
                        {
                            // The undo statement writes back the CHILD_KEY read from the row
                            // before the change.
                            string sql3 = "UPDATE ITEMREL SET CHILD_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["CHILD_KEY"])) +
                              " WHERE ITEMREL_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]));
                            Application.DataConn.AppendUndoTransaction(sql3);
                        }
                        sql2 = "UPDATE ITEMREL SET CHILD_KEY = " + Application.DataConn.SqlEncode(ItemKey) +
							" WHERE ITEMREL_KEY = " + Application.DataConn.SqlEncode(DornenoGlobal.ConvertNullAndTrim(row["ITEMREL_KEY"]));
						
                        Application.DataConn.SqlExec(sql2);
					}
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
		}

		#region Update Folder Table field with FOLDERTABLEFIELD parameter, if field links to a folder's 'current' methodology field.

        /// <summary>
        /// Acts only for FOLDER or DOCUMENT items linked to a FOLDER, taking the field name and the
        /// folder table column from FolderTableField.
        /// </summary>
        public void CorrectFolderTableFieldValue(IGaltaNia diLinkedItem)
        {
            try
            {
                switch (ItemType)
                {
                    case "FOLDER":
                    case "DOCUMENT":
                        {
                            // check if file is linked to folder and correct value if current (possibly incorrect) folder table field value
                            // does not match link target FOLDERTABLEFIELD value.
                            if (string.Compare(diLinkedItem.ItemType, "FOLDER") == 0)
                            {
                                string sFolderTable;
                                string sFolderField = FolderTableField(out sFolderTable);
                                if (sFolderField.Length > 0)
                                {
                            
                                    // Both values have spaces removed from each end, and the row
                                    // is overwritten only when the remaining difference vanishes
                                    // under Trim(), which also removes other whitespace.
                                    string sCurrentValue = ItemDataRow[sFolderField].ToString().Trim(' ');
                                    string sGaltaNiaValue = diLinkedItem.ItemDataRow[sFolderTable].ToString().Trim(' ');
                                    if (string.Compare(sCurrentValue, sGaltaNiaValue) != 0)
                                    {
                                        if (string.Compare(sCurrentValue.Trim(), sGaltaNiaValue.Trim()) == 0)
                                            // only correct when trailing spaces caused the mismatch
                                            ItemDataRow[sFolderField] = sGaltaNiaValue;
                                    }

                                }
                            }
                        }
                        break;
                }
            }
            catch(System.Exception e)
            {
                Trace.Write(e);
            }
        }
		#endregion

        public ArrayList GetRelatedDocumentItems()
        {
            try
            {
                // The "RelDocOrder" entry of DisplayContext sets the order, and when it is set the
                // item's filter is applied as well.
                string sOrderBy = (string)DisplayContext["RelDocOrder"];
                IGaltaNia iparent = null;
                // Link instances hand the work to their main item and pass the order along.
                if (this is IGaltaNiaWFLinkInstance)
                {
                    iparent = ((IGaltaNiaWFLinkInstance)this).MainItem;
                }
                if (this is IGaltaNiaActionLinkInstance)
                {
                    iparent = ((IGaltaNiaWFLinkInstance)this).MainItem;
                }
                if (iparent != null)
                {
                    iparent.DisplayContext["RelDocOrder"] = sOrderBy;
                    return iparent.GetRelatedDocumentItems();
                }
                // Contacts whose document relation is CONTACTDOC1 search both CONTACTDOC1 and
                // CONTACTDOC2.
                string sRelType = m_App.Item.GetRelType(ItemType, "DOCUMENT");
                if (string.Compare(ItemType, "CONTACT", true) == 0 && string.Compare(sRelType, "CONTACTDOC1", true) == 0)
                    sRelType = "CONTACTDOC1|CONTACTDOC2";

                GetRelItemKeysParameters gparam = new GetRelItemKeysParameters();
                if (!string.IsNullOrEmpty(sOrderBy))
                {
                    gparam.OrderBy = sOrderBy;
                    // A GLOBALFILTER_VALUE filter is replaced by one global filter per field from
                    // GetGlobalFilterFields, all with the same value, before the SQL for alias "I"
                    // is built; this changes Filter itself.
                    int nGlobalFilterIndex = Filter.FilterFields==null ? -1 : Array.IndexOf<string>(Filter.FilterFields, "GLOBALFILTER_VALUE");
                    if (nGlobalFilterIndex >= 0)
                    {
                        string sOldGlobalFilterValue = Filter.FilterValues[nGlobalFilterIndex];
                        Filter.RemoveFilter("GLOBALFILTER_VALUE");
                        Dorneno.DornenoApp.App.FieldType ft;
                        DataTable gfields = m_App.Item.GetGlobalFilterFields(sOldGlobalFilterValue, out ft);
                        foreach (DataRow dr in gfields.Rows)
                            Filter.AddGlobalFilter(dr["FIELD"].ToString(), sOldGlobalFilterValue);
                    }

                    gparam.ItemFilterCondition = Filter.GetFilterSQL("I");
                }
                else
                {
                    // Without an order, results are sorted by parent key and then item key, and no
                    // filter condition is set.
                    gparam.OrderBy = "I.IT_PARENT_KEY,I.ITEM_KEY";
                }
                int nMaxRelDocs = m_App.Config.MaxRelatedDocumentItems;
                gparam.IncludeBookNameAndSequence = true;
                // Up to twice the configured maximum is requested, because keys the user may not
                // view are skipped below and the extra keys can take their place.
                gparam.MaxKeys = nMaxRelDocs*2;
                string sBookNameOrSubjectFilter = (string)DisplayContext["BookNameOrSubjectFilter"];
                if (!string.IsNullOrEmpty(sBookNameOrSubjectFilter))
                    gparam.BookNameOrSubjectFilter = sBookNameOrSubjectFilter;
                // Each entry is "book|sequence|key"; when the call with true returns null,
                // DOCUMENT items retry with false.
                string[] items = GetRelItemKeys("DOCUMENT", sRelType, true, gparam);
                if (items == null)
                {
                    if (string.Compare(ItemType, "DOCUMENT", true)==0)
                        items = GetRelItemKeys("DOCUMENT", sRelType, false, gparam);
                }
                if (items != null && items.Length > 0)
                {
                    string[] sp;
                    GaltaNia.GaltaNia.RelatedDocument rd;
                    ArrayList ar = new ArrayList();
                    // User rights are cached once, before the MayView check on each document.
                    m_App.Cache.Rights.CacheAllUserRights();
                    foreach (string s in items)
                    {
                        sp = s.Split('|');
                        if (sp.Length >= 3)
                        {
                            IGaltaNiaDocument di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sp[2],m_App,"DOCUMENT") as IGaltaNiaDocument;
                            di.DisplayContext.CopyFrom(DisplayContext);
                            if (di.Rights.MayView)
                            {
                                rd = new GaltaNia.GaltaNia.RelatedDocument();
                                rd.ItemKey = sp[2];
                                rd.BookName = sp[0];
                                rd.Sequence = sp[1];
                                rd.DocumentItem = di;
                                // If a viewable document turns up after the list is full,
                                // DisplayContext "MaxRelatedDocumentItems" is set to true and the
                                // loop stops, so the flag means more viewable documents exist.
                                if (ar.Count < nMaxRelDocs)
                                    ar.Add(rd);
                                else
                                {
                                    DisplayContext["MaxRelatedDocumentItems"] = true;
                                    break;
                                }
                            }
                        }
                    }
                    // An empty list returns null, the same result as a failure.
                    if (ar.Count > 0)
                        return ar;
                }
            }
            catch(System.Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }
    }
}
