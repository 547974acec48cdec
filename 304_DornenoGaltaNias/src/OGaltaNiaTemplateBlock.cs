/*
 * Loads a named template block's stored content and uses it for merging. Setting BlockName unbinds
 * any earlier data, and reading BlockContent then looks up the item key by name and loads its
 * memo. GetBlockFields writes that content to a temporary RTF file to list the fields it uses.
 * ParseBlockWithRow hands the block to a parser only when the data row has a matching column.
 * Errors are traced and turned into empty or false results.
 */
namespace Dorneno.GaltaNias {
	using System;
	using System.Data;
	using Dorneno.DornenoApp;
	using Dorneno.DornenoApp.Db;
	using Dorneno.EvdaBex;
	using Dorneno.GaltaNia;

	/// <summary>
	/// Summary description for OGaltaNiaTemplateBlock.
	/// </summary>
	public class OGaltaNiaTemplateBlock : OGaltaNia, IGaltaNiaTemplateBlock {
		string m_sBlockContent      =   string.Empty;
		string m_sBlockName			=	string.Empty;

		public OGaltaNiaTemplateBlock() {
		}

		public OGaltaNiaTemplateBlock(string sBlockName) {
			m_sBlockName	=	sBlockName;			
		}

		public OGaltaNiaTemplateBlock(string sBlockName, App app) {
			m_sBlockName	=	sBlockName;			
			this.Application = app;
		}

		#region Properties

		public string BlockName {
			get {
				return m_sBlockName;
			}
			set {
				// The name comparison ignores case, so "Header" to "HEADER" keeps the loaded key
				// and content.
				if (String.Compare(m_sBlockName, value, true)!=0) {
					this.m_sBlockName = value;
					this.ItemKey = string.Empty;	//both block name and item key must be set to debind from previous data
					this.m_sBlockContent = string.Empty;
				}
			}
		}

		public string BlockContent {
			get {
				// Empty content means not loaded yet, so an empty stored memo is fetched again on
				// every read.
				if (m_sBlockContent.Length == 0) {
					SetBlockItemKey(m_sBlockName);
					m_sBlockContent = this.Memo;
				}
				return m_sBlockContent;
			}
			set {
				this.m_sBlockContent = value;
			}
		}

		#endregion

		#region Block Methods	
		public string GetBlockFields() {
			string sFields = string.Empty;
			try {
				//kind of expensive, but the only way to get the variables that are used inbetween the block
                string sTempFile = SaveContentToFile(this.BlockContent);
                // The path may be empty or point to no file if the write failed, so the field
                // lookup is skipped.
                if (System.IO.File.Exists(sTempFile)) {
                    sFields = App.GetRTFTemplateFields(sTempFile + "\0");
                    System.IO.File.Delete(sTempFile);
				}				
			}
			catch(Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
			return sFields;
		}

		#endregion

		#region Helper Methods	

		/// <summary>
		/// Method to bind the templateblock item with its stored item by block name
		/// </summary>
		private void SetBlockItemKey(string sBlockName) {
			string sSql = string.Empty;
			string	sResult = string.Empty;
			try {
				// A key that is already bound is kept, which is why the BlockName setter has to
				// clear it first.
				if (this.ItemKey.Length == 0) {
					sSql = "SELECT ITEM_KEY FROM ITEM WHERE "+Application.DataConn.UpperWhenNeeded("MARK")+" = "+
						Application.DataConn.SqlEncode(sBlockName.ToUpper()) +
						" AND IT_PARENT_KEY = 'TEMPLATEBLOCKS' AND ITEMTYPE_KEY = 'TEMPLATEBLOCK' AND ITEM_DELETED IS NULL";
					sResult	=	this.Application.DataConn.SqlFirstString(sSql, Index.IDX_MAIN_5);
					// With no matching row the key stays empty, so the next content read queries
					// again.
					if (sResult.Length > 0) {
						this.ItemKey	=	sResult;
					}
				} 
			}
			catch (Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
		}

		private string SaveContentToFile(string sBlockContent) {
			string sFile = string.Empty;
			try {
				// GetTempFileName creates an empty file; its extension is swapped, so "tmp1A2.tmp"
				// becomes "tmp1A2.rtf", and the original is then deleted.
				string sTempFile = System.IO.Path.GetTempFileName();
				int iDot = sTempFile.LastIndexOf(".");
				sFile = sTempFile.Substring(0, iDot) + ".rtf";
				System.IO.DornenoFso.WriteText(sFile, sBlockContent);
				System.IO.DornenoFso.DeleteFile(sTempFile);
			}
			catch(Exception exc) {
				System.Diagnostics.Trace.WriteLine(exc);
			}
			return sFile;
		}

		public bool IsTemplateBlockNameExist(string sBlockName) {
			bool blnExist = false;
			string sSQL = string.Empty;
			try {
				// With no item key set every stored block with this name counts.
				sSQL = "SELECT COUNT(ITEM_KEY) AS TEMPLATE_BLOCK_COUNT FROM ITEM WHERE IT_PARENT_KEY = 'TEMPLATEBLOCKS' AND ITEMTYPE_KEY = 'TEMPLATEBLOCK' AND " + 
					Application.DataConn.UpperWhenNeeded("MARK") + " = " + Application.DataConn.SqlEncode(sBlockName.ToUpper()) + (this.ItemKey.Length > 0 ? " AND ITEM_KEY <> " + Application.DataConn.SqlEncode(this.ItemKey) : "") + " AND ITEM_DELETED IS NULL ";
				// Any failure, including a count that cannot be converted, is traced and reported
				// as false.
				if (Convert.ToInt32(Application.DataConn.SqlFirstString(sSQL, Index.IDX_EXEC_INOBJECT_DATE)) > 0) {
					blnExist = true;
				}
			}
			catch(Exception exc){
				System.Diagnostics.Trace.WriteLine(exc);
			}
			return blnExist;
		}

		public string ParseBlockWithRow(DataRow drMergeData) {
			// A block named "Header" needs a column called "BLOCK_Header" in the row's table.
			string sField = "BLOCK_" + this.BlockName;
			if (drMergeData.Table.Columns.IndexOf(sField) >= 0) {
				EvtaDorlateBlockParser objParser = new EvtaDorlateBlockParser();
				objParser.App = this.Application;
				objParser.DotMerge = false;
				return objParser.ParseBlockItem(this, drMergeData);
			}
			else {
				return string.Empty;
			}
		}	
		#endregion

    }
}
