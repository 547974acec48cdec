using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;
using System.IO.Compression;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Globalization;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.BZip2;



namespace Dorneno.DornenoApp
{
	/// <summary>
	/// The WordList object manages multilingual XML stytled string translation dictionaries. These dictionaries are made up of 'name-value' pairs, where 'name' is the original Dorneno STRING_RESOURCE text value, and 'value' is an unlimited length alternative string. These dictionaries are comonly used to customize a Dorneno module, for instance Mainwindow.exe (left is Dutch, right shows MainWindow.exe using the english customized word list):<br>
	///<img src="images/PribeRel_MainWindow1.gif" alt="drawing" border="0" /><img src="images/PribeRel_MainWindow2.gif" alt="drawing" border="0" />
	/// <br><br>
	/// The WordList object can maintain a globally used global 'name-value' dictionary, which is shared by all 'user' dictionaries in the form of a text file or Database resource. The global dictionary key is "GLOBAL", for instance: 
	/// <font color="#0000ff">
	/// <pre>
	/// <b><Strings Name="&lt;Global word list.best&gt;" TransflitXslt="DornenoTransflit_wordlist2word.xsl" 
	///   OrganizationId="staff," EntityId="dispatch," CategoryId="all">
	///     <String>
	///        <Original>ADD STAFF</Original><Customized>Voeg persoon toe</Customized><Remark>&amp;QA</Remark>
	///     </String>  
	///     <String>
	///        <Original>ADD DOCUMENT</Original><Customized>Voeg document bestand toe</Customized><Remark>&amp;Ofp</Remark>
	///     </String> 
	///     <String>
	///        <Original>ADDED  BY </Original><Customized>door </Customized><Remark>&amp;N</Remark>
	///     </String> 
	/// </Strings></b> </pre> </font>
	/// 
	/// Customized (e.g. by MainWindow.exe) 'name-value' dictionary pairs are 'merged' into the global dictionary: if the pair is not in the global dictionary, it will be added automatically. Also, the WordList object sorts 'name-value' pair dictionaries on the length of the 'name' strings: the Dorneno MainWindow executable uses the string equivalence of this feature in order to determine what string it will translate its UI label or message box (translating the longest match it can find). This is important since MainWindow translates, for instance, e-form names on the fly, making sure Document window updates get translated instantly. Also this prevents ambiguous grammar after translation.
	/// <br><br>
	/// Please note that XSL Stylesheets may be used to transform XML Word List document into other formats. The most used stylesheet is supplied with the MainWindow.exe application 'Run -> Advanced -> Transflit'. This stylesheet converts, for instance, the XML dictionary into an MS Word .doc file, which can be used to fill-in for translation the blank wordform values(DornenoWord.exe, from the Menu File -> Import)<br><br>
	///
	/// </summary>
	public class WordList
	{
		#region Enums
		#endregion

		#region Const members
		/// <summary>
		/// Key of the shared list; it is written to a file name without a key part and its Name is
		/// always GLOBALNAME.
		/// </summary>
		public const string GLOBALKEY			= "GLOBAL";
		public const string GLOBALNAME			= "<Global word list>";
		public const string CUSTOMITEMTYPE		= "CUSTOM";
		public const string XSLNAME				= "DornenoStringDic.xsl";
		public const string XMLFILENAMEPREFIX	= "wordlist.";

		/// <summary>
		/// Pipe-separated list of item type keys.
		/// </summary>
		public const string ITEMTYPEKEYS		= "DOCUMENT|ADDRESS|FOLDER|CONTACT|BLOB|SCAN|LBCATALOG|DSPITEM";
		/// <summary>
		/// The order of these codes fixes the slot of each language in m_aLangList, and ZipWrite
		/// walks the same order.
		/// </summary>
		public const string LANGUAGES			= "NL|EN|DE|FR";
		#endregion

		#region Static members
		/// <summary>
		/// Parallel to LANGCODES by index. "Neutral" shares the code "EN", so a code lookup on "EN"
		/// finds "English", the first match.
		/// </summary>
		static string[] LANGNAMES = new string[] {"English", "Dutch", "German", "French", "Neutral" };
		static string[] LANGCODES = new string[] {"EN", "NL", "DE", "FR", "EN"};
		#endregion

		#region Members

		private string   m_sDirectory		= null;
		private string   m_sKey				= string.Empty;
		/// <summary>
		/// Split once per instance. Lookups in LoadLangList use Array.IndexOf, which is
		/// case-sensitive: "nl" finds no slot.
		/// </summary>
		private string[] m_aLanguages		= LANGUAGES.Split(new char[]{'|'});
		private string   m_sLanguage		= string.Empty;
		private LangList[] m_aLangList		= null;
		private LangList m_CurrentLangList	= null;

		public delegate string LoadFromDatabaseDelegate(string sKey, string sLanguage);
		public delegate bool SaveToDatabaseDelegate(string sKey, string sLanguage, string sXmlText);

		public event LoadFromDatabaseDelegate LoadFromDatabase;
		public event SaveToDatabaseDelegate SaveToDatabase;

		#endregion

		#region Properties

		/// <summary>
		/// Retrieves or sets the 'Key' in the currently used language dictionary
		/// </summary>
		public string Key
		{
			get {
				return this.m_sKey;
			}
			set {
				// The key compare is case-sensitive. Setting null always counts as a change.
				if((m_sKey == null) || (value == null) || (string.Compare(m_sKey, value) != 0)) {
					m_sKey = value;
					// A list is only loaded once a language is also known. Otherwise the next
					// access loads it.
					if( (m_sLanguage != null) && (m_sLanguage.Length > 0) ) {
						LoadLangList();
					}
				}
			}
		}

		/// <summary>
		/// Retrieves or sets the language identifier code for te currently used language dictionary
		/// </summary>
		public string Language
		{
			get {
				return this.m_sLanguage;
			}
			set {
				// Unlike Key, the language compare ignores case, so changing only "NL" to "nl"
				// does not reload.
				if((m_sLanguage == null) || (value == null) || (string.Compare(m_sLanguage, value, true) != 0)) {
					m_sLanguage = value;
					if( (m_sKey != null) && (m_sKey.Length > 0) ) {
						LoadLangList();
					}
				}
			}
		}

		/// <summary>
		/// Retrieves or sets the XML CDATA value for te currently used language dictionary
		/// </summary>
		public string Xml
		{
			get {
				// Every read goes through LoadLangList, so a key or language change is picked up
				// here. It returns null when the language has no slot.
				if(LoadLangList()) {
					return m_CurrentLangList.Xml;
				}
				return null;
			}
			set {
				if(LoadLangList()) {
					m_CurrentLangList.Xml = value;
				}
			}
		}

		/// <summary>
		/// Retrieves a DataView of the current language dictionary
		/// </summary>
		public DataView DataView
		{
			get {
				if(LoadLangList()) {
					return m_CurrentLangList.DataView;
				}
				return null;
			}
		}


		/// <summary>
		/// Retrieves or sets the optional 'Name' value of the currently used language dictionary. Notice that the Name property is language-specific and does NOT depend on the setting of 'Language'. Setting this value sets the name of all language-specific dictionaries in the WordList object.
		/// </summary>
		public string Name
		{
			get {
				if(LoadLangList()) {
					return m_CurrentLangList.Name;
				}
				return null;
			}
			set {
				// Loads the current slot first so that at least that list receives the name. Slots
				// never loaded stay null and are skipped.
				if(m_CurrentLangList == null) {
					LoadLangList();
				}
				foreach(LangList L in m_aLangList) {
					if(L != null) {
						L.Name = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Retrieves a booean value indicating whether or not the currently used language dictionary is a global dictionary
		/// </summary>
		public bool IsGlobal
		{
			get {
				// Case-sensitive, so "global" is not treated as the shared list.
				return (string.Compare(this.Key, GLOBALKEY) == 0);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Without a directory there is no file fallback and no merge with the global file.
		/// </summary>
		public WordList() : this(null, GLOBALKEY)
		{
		}
		
		/// <summary>
		/// Concatructs a WordList object from a directory (that should contain XML style .xml files named: wordlist.languagecode.xml), e.g. 'wordlist.NL.xml'.
		/// </summary>
		/// <param name="sDirectory">The file directory</param>
		public WordList(string sDirectory) : this(sDirectory, null) 
		{
		}

		/// <summary>
		/// Creates a WordList object with a default locale or application name
		/// </summary>
		/// <param name="sDirectory">The file directory</param>
		/// <param name="sKey">The default applocation or module name name</param>
		public WordList(string sDirectory, string sKey) 
		{
			m_sDirectory = sDirectory;
			m_sKey = sKey;
		}

		/// <summary>
		/// Changable LangList converter class, which keeps an Xml 'String' viewable dictionary
		/// </summary>
		private class LangList
		{
			#region Members
				/// <summary>
				/// All state is per key and language. The owning WordList replaces the whole object
				/// when the key changes.
				/// </summary>
				private string m_sKey		= null;
				private string m_sLanguageCode = null;
				private string m_sDirectory	= null;
				private string m_sName		= null;
				private string m_sXml		= null;
				private DataView m_dvList	= null;
				private ArrayList m_alSortedValues	= null;
				private bool m_bChanged		= false;

				/// <summary>
				/// Retrieves an ArrayList of 'Original|Customized' element value pairs, sorted on descending length of the 'Original' value
				/// </summary>
				private ArrayList SortedValues
				{
					get {
						// Built once and cached. Each entry is "Original|Customized", trimmed at
						// the end. A '|' inside Original would shift the split done in
						// ReplaceCustomNames.
						if(m_alSortedValues == null) {
							try {
								if(this.DataView != null) {
									m_alSortedValues = new ArrayList();
									foreach(DataRow Row in this.DataView.Table.Rows) {
										string sPair = ConvertNullAndTrim(Row["Original"]) + "|" + ConvertNullAndTrim(Row["Customized"]);
										m_alSortedValues.Add(sPair);
									}
									// Longest Original first, so a phrase such as "ADD DOCUMENT"
									// is claimed before its part "ADD".
									m_alSortedValues.Sort(new DornenoSortByOriginalLength());
								}
							}
							catch {}
						}
						return m_alSortedValues;
					}
				}
			#endregion

			#region Properties
				/// <summary>
				/// Retrieves the Key value
				/// </summary>
				public string Key
				{
					get { return m_sKey; }
				}

				/// <summary>
				/// Retrieves the LanguageCode value
				/// </summary>
				public string LanguageCode
				{
					get { return m_sLanguageCode;}
				}

				/// <summary>
				/// Retrieves the <Stringlist Name="value"> attribute value
				/// </summary>
				public string Name
				{
					get { 
						// The shared list always reports GLOBALNAME, whatever was read from its
						// XML.
						if(string.Compare(m_sKey,GLOBALKEY) == 0) {
							return m_sName = GLOBALNAME;
						}
						return m_sName; 
					}
					set { 
						// Renaming the shared list is ignored and does not mark it changed.
						if(string.Compare(m_sKey,GLOBALKEY) != 0) {
							if((m_sName == null) || (value == null) || (string.Compare(m_sName, value) != 0)) {
								m_sName = value;
								m_bChanged = true;
							}
						}
					}
				}

				/// <summary>
				/// Retrieves whether or not the dictionary is changed since the last save to file action
				/// </summary>
				public bool Changed
				{
					get { return m_bChanged; }
				}

				/// <summary>
				/// Retrieves the <Stringlist> element inner text as XML (use this XML value if need to Get/Set a pure XML CDATA value, which calls the 'clean' and 'merge' methods. To Set a more 'raw' element value, you can also directly set the DataView.Table)
				/// </summary>
				public string Xml
				{
					get { 
						// An empty string counts as not loaded, so an empty list re-reads its file
						// on every access.
						if((m_sXml == null) || (m_sXml.Length == 0)) {
							this.Read();
						}
						return m_sXml; 
					}
					set { 
						if((m_sXml == null) || (value == null) || (string.Compare(m_sXml, value) != 0)) {
							m_sXml = value;
							m_bChanged = true;
							m_dvList = null;
							m_alSortedValues = null;
						}
					}
				}

				/// <summary>
				/// Return a DataView that must match the declared embedded .xsd resource. This .xsd resource contains a schema:
				/// <pre><font color="#FF0000">&lt;xsd:element name=<font color="#0000FF">"Original"</font> type=<font color="#0000FF">"xsd:string"</font> <font color="#FF0000">/&gt;</font><br>
				/// &lt;xsd:element name=<font color="#0000FF">"Customized"</font> type=<font color="#0000FF">"xsd:string"</font> minOccurs=<font color="#0000FF">"0"</font> <font color="#FF0000">/&gt;</font><font color="#0000FF">
				/// &lt;</font>xsd:element name=<font color="#0000FF">"Remark"</font> type=<font color="#0000FF">"xsd:string"</font> minOccurs=<font color="#0000FF">"0"</font> <font color="#FF0000">/&gt;</font><font color="#0000FF">
				/// &lt;</font>xsd:element name=<font color="#0000FF">"DornenoId`"</font> type=<font color="#0000FF">"xsd:integer"</font> minOccurs=<font color="#0000FF">"0"</font> <font color="#FF0000">/&gt;</font></pre>
				/// which translates into this DataView:
				/// 
				/// <table border="1" cellpadding="2" cellspacing="0">
				/// <tr valign="top">
				/// <td> <b> Original </b> </td>
				/// <td> <b> Customized </b> </td>
				/// <td> <b> Remark </b> </td>
				/// <td> <b> DornenoId </b> </td>
				/// </tr>
				/// <tr valign="top">
				/// <td>ADD DOCUMENT</td>
				/// <td>Voeg document bestand toe</td>
				/// <td>&amp;OfF</td>
				/// <td>RECORD("DOCUMENT",234,"BDF")</td>
				/// </tr>
				/// </table>
				/// <br>Remarks: the DataView columns may be extended with additional attribute or element column values, such as 'OrganizationId', 'EntityId', 'CategoryId', etc. This allows the dictionary to include specific grammer keyword translation-to-target-language filtering. 
				/// </summary>
				public DataView DataView
				{
					get { 
						// Built lazily from Xml. UndoChanges clears it so the next access rebuilds
						// it from m_sXml and drops table edits.
						if(m_dvList == null) {
							m_dvList = GetDataView(Xml);
						}
						return m_dvList;
					}
				}

				/// <summary>
				/// Return the FileName of the output XML file
				/// </summary>
				public string FileName
				{
					get { 
						// Derived from this list's own key and language, e.g. key "AppOnBasis"
						// with "EN" gives "wordlist.AppOnBasis.EN.xml".
						return this.XmlFileName(m_sKey);
					}
				}
				#endregion

			#region Methods
				/// <summary>
				/// Constructs an empty LangList
				/// </summary>
				/// <param name="sKey">The Key is either 'GLOBAL' or the program module name, e.g. 'MAINWINDOW'</param>
				/// <param name="sLanguageCode">The LanguageCode is 'NL', 'EN', 'DE' or 'FR', excluding the 'Neutral' language</param>
				/// <param name="sDirectory">The (optional) XML file directory</param>
				public LangList(string sKey, string sLanguageCode,  string sDirectory)
				{
					m_sKey = sKey;
					m_sLanguageCode = sLanguageCode;
					m_sDirectory = sDirectory;
				}

				/// <summary>
				/// Loads a raw XML payload as the dictionary, cleaning it and merging it with the global word list of the directory
				/// </summary>
				/// <param name="sText">The raw XML text</param>
				/// <returns>True if the resulting XML is not empty</returns>
				public bool Load(string sText)
				{
					// Clears the old content first, so a failed load leaves an empty, unchanged
					// list.
					m_sXml = string.Empty;
					m_bChanged = false;
					try {
						// The directory is passed, so text from the database is merged with the
						// global file of that directory. Read passes null and does not merge.
						return this.GetXmlText(sText, m_sDirectory);
					}
					catch(Exception ex) {
						Trace.Write(ex);
					}
					return false;
				}

				/// <summary>
				/// Output the DataView as an XML CDATA field
				/// </summary>
				/// <param name="sText"></param>
				/// <returns></returns>
				public bool Save(out string sText)
				{
					// Dump any changes first
					try {
						// Direct edits made to the DataView table live only in the DataSet. They
						// are written back to m_sXml here before output, or they would be lost.
						if(m_dvList != null) {
							using(System.IO.StringWriter StringWriter = new System.IO.StringWriter()) {
								m_dvList.Table.DataSet.WriteXml(StringWriter, XmlWriteMode.IgnoreSchema);
								m_sXml = StringWriter.ToString();
							}
						}
					}
					catch(Exception ex) {
						Trace.Write(ex);
					}

					// Write XML to string
					try {
						// Unused rows are always pruned on save.
						if(OutputXmlText(out sText, true)) {
							// The changed flag is cleared only on success, so a failed save is
							// retried when LoadLangList next replaces this list.
							m_bChanged = false;
							return true;
						}
					}
					catch(Exception ex) {
						Trace.Write(ex);
					}
					sText = string.Empty;
					return false;
				}

				public bool UndoChanges()
				{
					try {
						// Only the cached view is dropped. m_sXml keeps any value set through Xml,
						// and the method always returns false.
						m_dvList = null;
					}
					catch {
					}
					return false;
				}

				/// <summary>
				/// Reads an XML native StringList dictionary file
				/// </summary>
				/// <returns>True if file could be read</returns>
				public bool Read()
				{
					return this.Read(m_sDirectory, this.FileName);
				}


				/// <summary>
				/// Reads an XML native StringList dictionary file
				/// </summary>
				/// <param name="sDirectory">The optional file directory</param>
				/// <param name="sXmlFileName">The XML file name</param>
				/// <returns>True if file could be read</returns>
				public bool Read(string sDirectory, string sXmlFileName)
				{
					try {
						if((sDirectory != null) && (sDirectory.Length > 0)) {
							string sPath = Path.Combine(sDirectory, sXmlFileName);
							if(File.Exists(sPath)) {
								// No merge for file reads. Success marks the list changed, so
								// LoadLangList pushes file content to the database when it
								// replaces this list.
								if(GetXmlText(ReadAllText(sPath, Encoding.UTF8), null)) {
									m_bChanged = true;
									return true;
								}
							}
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return false;
				}

				/// <summary>
				/// Writes an XML native StringList dictionary file
				/// </summary>
				/// <param name="sDirectory">The file directory</param>
				/// <returns>True if file could be written</returns>
				public bool Write(string sDirectory)
				{
					try {
						if(this.OutputXmlText(out string sText, true)) {
							string sPath = Path.Combine(sDirectory, this.FileName);
							// The file is overwritten (append is false) in UTF-8.
							return WriteText(sPath, sText, false, Encoding.UTF8);
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return false;
				}

				/// <summary>
				/// Replaces 'Original' strings with their 'Customized' counter part
				/// </summary>
				/// <param name="sText">The text to translate</param>
				public string ReplaceCustomNames(string sText)
				{
					try {
						string sResultLanguageAccelerator = string.Empty;
						// Only the first '&' is taken as the accelerator marker. It is removed
						// before matching so "&Add" can match "Add". An '&' as the last character
						// is left in place.
						int i = sText.IndexOf('&');
						int iAccelIndex = -1;
						if(i >= 0 && i < sText.Length-1)
						{
							iAccelIndex = i;
							sResultLanguageAccelerator = sText.Substring(i+1, 1);
							sText = sText.Substring(0, i) + sText.Substring(i+1);
						}

						if(SortedValues != null) {
								// First pass: each match becomes a numbered token, e.g. index 7
								// gives "~0007". A later, shorter Original then cannot match
								// inside text already claimed, nor inside inserted translations.
								for(int iIndex=0; iIndex < SortedValues.Count; iIndex++) {
									string [] Names = ((string)SortedValues[iIndex]).Split(new char[]{'|'});
									// Three spellings are tried: exact, first letter upper, and
									// each word upper. A different marker per spelling lets the
									// second pass restore the same casing on the translation.
									sText = sText.Replace(Names[0], "~" + iIndex.ToString("0000"));
									sText = sText.Replace(WordList.FirstUpper(Names[0]), "^" + iIndex.ToString("0000"));
									sText = sText.Replace(WordList.TitleCase(Names[0]), "`" + iIndex.ToString("0000"));
								}

							// Second replacement
							for(int iIndex=0; iIndex < SortedValues.Count; iIndex++) {
								string [] Names = ((string)SortedValues[iIndex]).Split(new char[]{'|'});
								string sReplacement = Names[1];
								// An empty Customized value puts the Original back, so the entry
								// still blocks shorter matches without changing the text.
								if(sReplacement.Length == 0)
									sReplacement = Names[0];
							
								// Second pass: the tokens are swapped for translations only after
								// all matching is done, so translated text is never translated
								// again.
								sText = sText.Replace("~" + iIndex.ToString("0000"), sReplacement);
								sText = sText.Replace("^" + iIndex.ToString("0000"), WordList.FirstUpper(sReplacement));
								sText = sText.Replace("`" + iIndex.ToString("0000"), WordList.TitleCase(sReplacement));
							}
						}
						// Puts the accelerator back at its old position if the same letter is
						// still there. Otherwise it goes before the first occurrence of that
						// letter. If the letter is gone, the text keeps no accelerator.
						if(sResultLanguageAccelerator.Length > 0)
						{
							if(sText.Length > iAccelIndex && sText[iAccelIndex] == sResultLanguageAccelerator[0])
							{
								// E.g. "&Add" with Add→Voeg: the stripped text "Add" becomes
								// "Voeg", 'A' is not at 0 and not in "Voeg", so no '&' is added.
								sText = sText.Substring(0, iAccelIndex) + "&" + sText.Substring(iAccelIndex);
							}
							else if((i = sText.IndexOf(sResultLanguageAccelerator)) >= 0)
							{
								sText = sText.Substring(0, i) + "&" + sText.Substring(i);
							}
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					// Strips every '~', including left-over tokens and any '~' in the input. If
					// the input is null, this line throws past the catch.
					return sText.Replace("~", string.Empty);
				}

				/// <summary>
				/// Cleans the raw XML text, stores its 'Name' attribute and merges it with the global word list when a directory is given
				/// </summary>
				/// <param name="sRawText">The raw XML text</param>
				/// <param name="sGlobalXmlDirectory">The (optional) directory of the global word list file</param>
				/// <returns>True if the resulting XML is not empty</returns>
				private bool GetXmlText(string sRawText, string sGlobalXmlDirectory)
				{
					try {
						if(m_dvList != null) {
							m_dvList.Dispose();
							m_dvList = null;
						}
						m_alSortedValues = null;
						// Captures Name before attributes are stripped. The output re-adds Name,
						// Language and LanguageCode.
						m_sXml = CleanXml(sRawText, out m_sName);
						if((sGlobalXmlDirectory != null) && (sGlobalXmlDirectory.Length > 0)) {
							m_sXml = MergeXmlWithGlobalWordList(m_sXml, sGlobalXmlDirectory);
						}
						// Throws on null XML, and the catch turns that into false.
						return m_sXml.Length > 0;
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return false;
				}

				private string CleanXml(string sRawXmlText)
				{
					string sName;
					return CleanXml(sRawXmlText, out sName);
				}

				/// <summary>
				/// Removes all attributes from the document element and returns its outer XML
				/// </summary>
				/// <param name="sRawXmlText">The raw XML text</param>
				/// <param name="sName">The value of the 'Name' attribute, if any</param>
				/// <returns>The cleaned XML, or the raw text if it could not be parsed</returns>
				private string CleanXml(string sRawXmlText, out string sName)
				{
					string sResult = sRawXmlText;
					sName = string.Empty;
					if((sRawXmlText != null) && (sRawXmlText.Length > 0)) {
						try {
							XmlDocument xd = new XmlDocument();
							// No resolver, so external entities and DTDs are not fetched while
							// parsing.
							xd.XmlResolver = null;
							xd.LoadXml(sRawXmlText);
							try {
								// A missing Name attribute throws and leaves the name empty.
								sName = xd.DocumentElement.Attributes["Name"].Value;
							}
							catch {}
							// Clears all root attributes, so stale Language/LanguageCode values
							// from another file do not survive into the output.
							xd.DocumentElement.Attributes.RemoveAll();
							sResult = xd.DocumentElement.OuterXml;
						}
						catch(Exception e) {
							Trace.Write(e);
						}
					}
					return sResult;
				}

				/// <summary>
				/// Outputs the dictionary as an XML document with a stylesheet reference and the language and name attributes
				/// </summary>
				/// <param name="sText">The resulting XML text</param>
				/// <param name="bRemoveUnusedNodes">Removes entries without a customized value that are not part of a customized entry</param>
				/// <returns>True if there was XML to output</returns>
				private bool OutputXmlText(out string sText, bool bRemoveUnusedNodes)
				{
					sText = string.Empty;
					try {
						if((Xml != null) && (Xml.Length > 0)) {
							XmlDocument xd = new XmlDocument();
							xd.XmlResolver = null;
							if(bRemoveUnusedNodes) {
								// Works on a fresh copy of the XML, so pruning does not touch the
								// cached DataView or m_sXml.
								DataView dv = GetDataView(CleanXml(Xml));
								// Runs backwards so RemoveAt does not shift rows not yet visited.
								for(int i = dv.Table.Rows.Count - 1; i >= 0; i--) {
									DataRow Row = dv.Table.Rows[i];
									if(ConvertNullAndTrim(Row["Customized"]).Length == 0) {
										string sOriginal = ConvertNullAndTrim(Row["Original"]);
										bool bRemove = true;
										if(sOriginal.Length > 0) {
											try {
												// A row without a translation is kept while some
												// translated row's Original contains it, e.g. "ADD"
												// is kept because "ADD STAFF" has a translation. The
												// value is escaped and quoted so '%', '*', brackets
												// and apostrophes match literally.
												dv.RowFilter = "Original LIKE " + SqlEncode("%" + EscapeLikeValue(sOriginal) + "%") + " AND Len(Customized) > 0";
												bRemove = (dv.Count == 0);
											}
											catch {
												bRemove = false;
											}
										}
										// The filter must be cleared before RemoveAt(i). The index
										// refers to the table, not the filtered view.
										dv.RowFilter = null;
										if(bRemove) {
											dv.Table.Rows.RemoveAt(i);
										}
									}
								}
								xd.LoadXml(dv.Table.DataSet.GetXml());
							}
							else {
								xd.LoadXml(Xml);
							}
							// Returns true once XML existed, even if adding the stylesheet failed
							// and sText stays empty.
							if((xd.OuterXml.Length > 0) && AddEmbeddedXslReference(xd, XSLNAME)) {
								xd.DocumentElement.SetAttribute("Language", GetLanguageNameFromCode(LanguageCode));
								xd.DocumentElement.SetAttribute("LanguageCode", LanguageCode);
								xd.DocumentElement.SetAttribute("Name", Name);
								sText = xd.OuterXml;
							}
							return true;
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return false;
				}

				/// <summary>
				/// Escapes the wildcard and bracket characters of a value used in a LIKE filter expression
				/// </summary>
				private static string EscapeLikeValue(string sValue)
				{
					// Wraps LIKE wildcards in brackets, e.g. "50%" becomes "50[%]" and "[x]"
					// becomes "[[]x[]]".
					StringBuilder sb = new StringBuilder(sValue.Length);
					foreach(char ch in sValue) {
						if(ch == '*' || ch == '%' || ch == '[' || ch == ']')
							sb.Append('[').Append(ch).Append(']');
						else
							sb.Append(ch);
					}
					return sb.ToString();
				}

				/// <summary>
				/// Merges the given XML into the global word list of the directory: new entries are added, existing entries get the customized value
				/// </summary>
				/// <param name="sXml">The cleaned XML text</param>
				/// <param name="sGlobalXmlDirectory">The directory of the global word list file</param>
				/// <returns>The merged XML, or the given XML if there is no global word list</returns>
				private string MergeXmlWithGlobalWordList(string sXml, string sGlobalXmlDirectory)
				{
					string sResult = sXml;
					try {
						// The global file always has the name without a key part for this
						// language, e.g. "wordlist.NL.xml".
						string sGlobalPath = Path.Combine(sGlobalXmlDirectory, XmlFileName(GLOBALKEY));
						string sGlobalXml = ReadAllText(sGlobalPath, Encoding.UTF8);
						// A missing or empty global file leaves the given XML unmerged.
						if(sGlobalXml.Length > 0) {
							DataView dvGlobal = GetDataView(CleanXml(sGlobalXml));
							if((sXml != null) && (sXml.Length > 0)) {
								DataView dvList = GetDataView(sXml);
								foreach(DataRow Row in dvList.Table.Rows) {
									try {
										// Relies on the primary key GetDataView puts on column 0
										// (Original). Column 1 is assumed to be Customized by the
										// schema order.
										DataRow GlobalRow = dvGlobal.Table.Rows.Find(Row[0]);
										if(GlobalRow == null) {
											// New entries are added to the global table. Existing
											// ones only get Customized overwritten, and their
											// Remark stays global.
											dvGlobal.Table.ImportRow(Row);
										}
										else {
											GlobalRow[1] = Row[1];
										}
									}
									catch(Exception e) {
										// One failing row does not stop the merge of the rest.
										Trace.Write(e);
									}
								}
							}
							// The result holds the whole global list plus this list's entries, so
							// every saved list is a superset of the global one.
							sResult = dvGlobal.Table.DataSet.GetXml();
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return sResult;
				}

				/// <summary>
				/// Reads the XML into a DataSet based on the embedded .xsd schema and returns a DataView keyed on the first column
				/// </summary>
				/// <param name="sXml">The XML text</param>
				/// <returns>The DataView, or null</returns>
				private DataView GetDataView(string sXml)
				{
					try {
						if((sXml != null) && (sXml.Length > 0)) {
							DataSet ds = new DataSet();
							DataView dv;
							// The schema is read before the data, so column order and types come
							// from the embedded .xsd and elements outside it are dropped.
							using(Stream XsdStream = GetEmbeddedXsdResource()) {
								ds.ReadXmlSchema(XsdStream);
							}
							XmlReaderSettings Settings = new XmlReaderSettings();
							Settings.DtdProcessing = DtdProcessing.Ignore;
							Settings.XmlResolver = null;
							using(XmlReader Reader = XmlReader.Create(new StringReader(sXml), Settings)) {
								ds.ReadXml(Reader, XmlReadMode.IgnoreSchema);
							}
							dv = new DataView(ds.Tables[0]);
							// Duplicate Original values make this throw, and null is returned for
							// the whole list.
							dv.Table.PrimaryKey = new DataColumn[]{dv.Table.Columns[0]};
							return dv;
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
					return null;
				}

				/// <summary>
				/// Returns the XML file name (e.g. 'wordlist.NL.xml') for the given key and the current LanguageCode of this LangList
				/// </summary>
				/// <param name="sKey">E.g. the full name of a Dorneno module, either the exact application .exe name or its .assembly name, e.g. DornenoOutlook, QuanoBexistrator, AppOnBasis, etc</param> 
				/// <returns>The XML file name of the key/language, e.g. 'wordlist.AppOnBasis.EN.xml'</returns>
				public string XmlFileName(string sKey)
				{
					string sXmlFileName = XMLFILENAMEPREFIX;
					// The shared key, null or empty adds no key part, e.g. "wordlist.EN.xml".
					if((sKey != null) && (sKey.Length > 0) && (string.Compare(sKey, WordList.GLOBALKEY) != 0)) {
						sXmlFileName += sKey + ".";
					}
					sXmlFileName += m_sLanguageCode + ".xml";
					return sXmlFileName;
				}

				/// <summary>
				/// Sorts 'Original|Customized' pairs on descending length of the 'Original' part
				/// </summary>
				private class DornenoSortByOriginalLength : IComparer
				{
					int System.Collections.IComparer.Compare(object x, object y)
					{
						int iX = 0;
						int iY = 0;
						try {
							iX = x.ToString().Split(new char[]{'|'})[0].Length;
							iY =  y.ToString().Split(new char[]{'|'})[0].Length;
						}
						catch {}
						// Descending by length. Lengths are never negative, so the subtraction
						// cannot overflow. Equal lengths keep no defined order.
						return iY - iX;
					}
				}
			#endregion
		}

		public bool Load(string sText)
		{
			// Acts only on the current list. Without a loaded key and language it does nothing and
			// returns false.
			if(m_CurrentLangList != null) {
				return m_CurrentLangList.Load(sText);
			}
			return false;
		}

		public bool Save(out string sText)
		{
			if(m_CurrentLangList != null) {
				return m_CurrentLangList.Save(out sText);
			}
			sText = string.Empty;
			return false;
		}

		public bool UndoChanges()
		{
			if(m_CurrentLangList != null) {
				return m_CurrentLangList.UndoChanges();
			}
			return false;
		}

		public string ZipRead(string sZipFile)
		{
			string sDirectory = string.Empty;
			try {
				// Create a /zipfilename-like/ directory in the application current directory
				string sPath		= Path.GetDirectoryName(sZipFile);
				// The folder is named after the zip file and created under the process current
				// directory, not next to the zip. sPath is not used.
				sDirectory			= Path.GetFileNameWithoutExtension(sZipFile);
			
				DirectoryInfo di = Directory.CreateDirectory(sDirectory);
				sDirectory = di.FullName;

				using(ZipInputStream zis = new ZipInputStream(File.OpenRead(sZipFile))) 
				{
					ZipEntry theEntry;
					while(((theEntry = zis.GetNextEntry()) != null))
					{
						// Folder entries are skipped. Each file is read in chunks until the entry
						// ends, and is created from its name only, so folders inside the zip are flattened.
						if(theEntry.IsDirectory)
							continue;
						byte[] buffer		= new byte[4096];

						using(FileStream streamWriter = File.Create(Path.Combine(sDirectory, Path.GetFileName(theEntry.Name))))
						{
							int iRead;
							while((iRead = zis.Read(buffer, 0, buffer.Length)) > 0)
								streamWriter.Write(buffer, 0, iRead);
							streamWriter.Close();
						}
					}
					zis.Close();
				}
			}
			catch(Exception e) {
				Trace.WriteLine(e);
			}
			return sDirectory;
		}

		public bool ZipWrite(string sZipFile)
		{
			try {
				// Kept so the loop's language switches can be undone at the end.
				string sLanguage = this.Language;

				string sDirectory = Path.GetDirectoryName(sZipFile);
				if(!Directory.Exists(sDirectory)) {
					Directory.CreateDirectory(sDirectory);
				}

				using(ZipOutputStream zipStream = new ZipOutputStream(File.Create(sZipFile))) {
					zipStream.SetLevel(9); // 9 = Compress most, 0 = compress least
					int index = 0;
					for(int i = 0; i < m_aLanguages.Length; i++) {
						// Switching the language loads that slot, so m_aLangList[i] is filled before
						// Write. The indices match because both come from m_aLanguages.
						this.Language = m_aLanguages[i];
						m_aLangList[i].Write(sDirectory);
						ZipAddFile(zipStream, Path.Combine(sDirectory, m_aLangList[i].FileName), ref index);
					}
					// The stylesheet is added only if it already exists in the target folder.
					// ZipAddFile skips missing files.
					ZipAddFile(zipStream, Path.Combine(sDirectory, XSLNAME), ref index);

					zipStream.Finish();
					zipStream.Close();
				}

				// Restores the caller's language. After an exception it stays on the last language
				// tried.
				this.Language = sLanguage;
				return true;
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return false;
		}

		private bool ZipAddFile(ZipOutputStream zos, string sFilePath, ref int iZipFileIndex)
		{
			try {
				if(File.Exists(sFilePath)) {
					using(FileStream fileStream = File.OpenRead(sFilePath)) {
						// Entry numbering starts at 1 for the first file added.
						iZipFileIndex++;
					

						// Allocate buffer and read file
						byte[] buffer = new byte[fileStream.Length];
						fileStream.Read(buffer, 0, buffer.Length);
					
						ZipEntry entry = new ZipEntry(Path.GetFileName(sFilePath));
						entry.DateTime	= DateTime.Now;
						// The comment names the language current at the time of the call.
						entry.Comment	= GetLanguageNameFromCode(this.Language) + " word list";
						entry.ZipFileIndex = iZipFileIndex;
						entry.Size		= fileStream.Length;
						fileStream.Close();

						// The CRC and size are set before PutNextEntry, from the whole file
						// buffer.
						Crc32 crc = new Crc32();
						crc.Reset();
						crc.Update(buffer);
						entry.Crc	 = crc.Value;

						zos.PutNextEntry(entry);
						zos.Write(buffer, 0, buffer.Length);
					}
					return true;
				}
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Replaces matching contents of 'Original' elements with the equivalent 'Customized' contents
		/// </summary>
		/// <param name="sText">The text to translate</param>
		/// <param name="sLanguage">The language code of the dictionary to use</param>
		/// <returns>The translated text</returns>
		public virtual string ReplaceCustomNames(string sText, string sLanguage)
		{
			// Loads a list only when none is current or the language differs, ignoring case.
			if((m_CurrentLangList == null) || (string.Compare(this.Language, sLanguage, true) != 0)) {
				this.Language = sLanguage;
				this.LoadLangList();
			}

			if(m_CurrentLangList != null) {
				return m_CurrentLangList.ReplaceCustomNames(sText);
			}
			return sText;
		}

		/// <summary>
		/// Load the XML data fromt the database...
		/// </summary>
		/// <returns></returns>
		private bool LoadLangList()
		{
			try {
				if(m_aLangList == null) {
					// One slot per language in LANGUAGES. It is allocated once and reused across
					// key changes.
					m_aLangList = new LangList[m_aLanguages.Length];
				}

				m_CurrentLangList = null;
				if(this.Language.Length > 0) {
					int i;
					if((i = Array.IndexOf(m_aLanguages, this.Language)) >= 0) {
						// A slot is replaced only when it is empty or belongs to another key. The
						// same key and language reuse the loaded list.
						if((m_aLangList[i] == null) || (string.Compare(this.Key, m_aLangList[i].Key) != 0)) {
							// Must dump current language dictionary to database first, if it has been been saved (so other applications can benefit)
							string sXmlText;
							if(m_aLangList[i] != null) {
								// Only changed lists are pushed, and only when a handler is
								// attached, and only after a successful save.
								if(m_aLangList[i].Changed && (SaveToDatabase != null)) {
									if(m_aLangList[i].Save(out sXmlText)) {
										SaveToDatabase(m_aLangList[i].Key, m_aLangList[i].LanguageCode, sXmlText);
									}
								}
							}

							// Create new or re-load new current language dictionary
							m_aLangList[i] = new LangList(this.Key, this.Language, m_sDirectory);
							// Without a LoadFromDatabase handler the new list stays empty here and
							// its Xml getter falls back to reading its own file lazily.
							if(LoadFromDatabase != null) {

								// Try hitting database first..
								sXmlText = LoadFromDatabase(this.Key, this.Language);
								if((sXmlText != null) && (sXmlText.Length > 0)) {
									m_aLangList[i].Load(sXmlText);
								}

								// Backup option: try reading from file
								else if((m_sDirectory != null) && (m_sDirectory.Length > 0)) {
									// The fallback reads the shared file name, not the
									// key-specific one, and without a merge.
									m_aLangList[i].Read(m_sDirectory, m_aLangList[i].XmlFileName(WordList.GLOBALKEY));
								}
							}
						}
						// The current list is set only for a known language. Otherwise it stays
						// null and false is returned.
						m_CurrentLangList = m_aLangList[i];
						return true;
					}
				}
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Returns the language name that belongs to the TwoLetterISOLanguageCode code, either 'NL', 'EN', 'DE', 'FR' or 'NEUTRAL' (English)
		/// </summary>
		/// <param name="sLanguageCode"></param>
		/// <returns></returns>
		public static string GetLanguageNameFromCode(string sLanguageCode)
		{
			try {
				// An unknown or null code gives index -1 or a null dereference. Both are caught
				// and yield an empty string.
				return LANGNAMES[Array.IndexOf(LANGCODES, sLanguageCode.ToUpper())];
			}
			catch {}
			return string.Empty;
		}

		public static string GetLanguageCodeFromName(string sLanguageName)
		{
			try {
				// Lowercases and then raises the first letter, so "DUTCH" matches "Dutch".
				// "Neutral" gives "EN".
				return LANGCODES[Array.IndexOf(LANGNAMES, FirstUpper(sLanguageName.ToLower()))];
			}
			catch {}
			return string.Empty;
		}

		///    <?xml-stylesheet type="text/xsl" href="DornenoStringDic.xsl" ?> 
		public static bool AddEmbeddedXslReference(XmlDocument xd, string sXslName)
		{
			try {
				// Both are inserted before the root, giving the order: declaration, stylesheet
				// instruction, root. A document that already has a declaration makes this throw
				// and return false.
				xd.InsertBefore(xd.CreateXmlDeclaration("1.0", "UTF-8", "yes"), xd.DocumentElement);
				XmlProcessingInstruction pi = xd.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='" + sXslName + "'");
				xd.InsertBefore(pi, xd.DocumentElement);
				return true;
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return false;
		}

		/// <summary>
		/// Retrieves an embedded .xsd resource as a Stream, e.g. for an XML Schema to be used with an XML DataSet object definition when being read from an XML stream
		/// </summary>
		/// <returns>A Schema stream object, e.g. from and embedded resource .xml file</returns>
		public static Stream GetEmbeddedXsdResource()
		{
			try {
				// The resource name is fixed. A missing resource yields null, and ReadXmlSchema
				// then throws inside GetDataView's catch.
				return Assembly.GetExecutingAssembly().GetManifestResourceStream("PribeRel.DornenoStringDic.xsd"); 
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return null;
		}

		/// <summary>
		/// Makes the first letter of a sentence capital, skips control characters
		/// </summary>
		/// <param name="sInput">The input string</param>
		/// <returns>The new string with first capital</returns>
		private static string FirstUpper(string sInput)
		{
			// Keeps a leading '&' and raises the letter after it, e.g. "&add" gives "&Add". A null
			// input throws.
			if(sInput.StartsWith("&") && sInput.Length >= 2)
				return sInput.Substring(0,2).ToUpper() + sInput.Substring(2);
			if(sInput.Length > 0)
				return sInput.Substring(0,1).ToUpper() + sInput.Substring(1);
			return sInput;
		}

		/// <summary>
		/// Converts a Field value to string, and in the case of a floating point numbers, returns the number without decimals
		/// </summary>
		/// <param name="o">A Field value object</param>
		/// <returns>A string presentation of the value</returns>
		private static string ConvertNullAndTrim(object o)
		{
			if(o != null) {
				string s;
				Type t = o.GetType();

				s = o.ToString().TrimEnd();
				// Only non-string, non-date values are trimmed of trailing zeros in the current
				// culture's separator, e.g. 12.50 gives "12.5" and 3.000 gives "3".
				if(t != typeof(System.String) && t != typeof(System.DateTime))
				{
					int iSep = s.LastIndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					if(iSep > 0) {
						for(int i=s.Length-1; i >= iSep; i--) {
							// The separator itself is removed once all the digits after it are
							// zeros.
							if(s[i] != '0' && i != iSep)
								break;
							s = s.Substring(0, i);
						}
					}
				}
				return s;
			}
			return "";
		}

		private static string ReadAllText(string sFile)
		{
			// Windows-1252 when no encoding is given. The word list files are read as UTF-8.
			return ReadAllText(sFile, Encoding.GetEncoding(1252));
		}

		private static string ReadAllText(string sFile, Encoding Encoding)
		{
			string sResult = string.Empty;
			try {
				// A missing file or a read error yields an empty string, never null.
				if(File.Exists(sFile))
				{
					try {
						using(StreamReader streamReader = new StreamReader(sFile, Encoding)) {
							sResult = streamReader.ReadToEnd();
						}
					}
					catch(Exception e) {
						Trace.Write(e);
					}
				}
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return sResult;
		}

		private static bool WriteText(string sFile, string sText, bool bAppend, Encoding Encoding)
		{
			try {
				StreamWriter streamWriter = new StreamWriter(sFile, bAppend, Encoding);
				// A failure during Write closes the file and returns false.
				try {
					streamWriter.Write(sText);
					streamWriter.Close();
				}
				catch(Exception e) {
					Trace.Write(e);
					streamWriter.Dispose();
					return false;
				}
				return true;
			}
			catch(Exception e) {
				Trace.Write(e);
			}
			return false;
		}

		private static string SqlEncode(object oData)
		{
			string sDataType = oData.GetType().Name ;
			try
			{
				switch(sDataType.ToUpper())
				{
				case "INT":      // SQL int: A 32-bit signed integer.
				case "INT32":    // SQL int: A 32-bit signed integer.
				case "INT64":    // SQL bigint: A 64-bit signed integer.
				case "INT16":    // SQL smallint: A 16-bit signed integer.
				case "DECIMAL":  // Decimal value will be mapped to SQL decimal
				case "LONG":     //
				case "DOUBLE":   // SQL specific value: D decimal value.
					string s = oData.ToString();
					s = s.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
					return s;
				
				case "BOOL":     // SQL bit: An integral type that can take values 1, 0, or NULL.
					bool bData = (bool) oData;
					if (bData)
						return SqlEncode("1");
					else
						return SqlEncode("0");

				case "DBNULL":      // A SQL NULL.
					return "NULL";

				default:
					// Strings and other types are single-quoted with apostrophes doubled, e.g.
					// "don't" gives 'don''t'.
					return "'" + oData.ToString().Replace("'", "''") + "'" ;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine(e);
			}
			return "";
		}

		private static string TitleCase(string s)
		{
			try {
				// Lowercases everything and raises each word's first letter, e.g. "ADD STAFF"
				// gives "Add Staff". Runs of spaces are kept, and only trailing spaces are
				// trimmed.
				string[] aWords = s.ToLower().Split(new char[]{' '});
				string sResult = string.Empty;
				foreach(string w in aWords) {
					if(w != null && w.Length > 0)
						sResult += FirstUpper(w);
					sResult += " ";
					s = sResult.TrimEnd();
				}
			}
			catch {}
			return s;
		}
		#endregion
	}
}
