// The thesaurus import as the catchword import job (460) calls it, which no file declares; written from its calls on the
// tables of DornenoCatchwordTerm.cs. ROOT_ITEM_KEY, which the job hands to NewCatchword and DeleteFromItem, is read as
// the key of the thesaurus root (its CATCHWORD row and its ITEM row of type CATCHWORD, as NewCatchwordTerm makes them):
// NEW makes it (a new key when none is given), DELETE takes it away with its terms and makes it anew under the same key.
// No file gives the two file formats; these are guesses, read as UTF-8 (or as the file's byte order mark says):
// - tab-separated: a line is a term, its columns the descriptions from the top of the thesaurus down to it; an empty
//   leading column takes the description of the line before, so "Buildings", "\tSchools" and "Buildings\tSchools" are
//   the same.
// - VNG: a line starting at its first column is a term; the lines below it starting with white space each hold a code
//   and a description (ISO 2788 codes): BT its broader term, NT a narrower one, USE the preferred term it stands for,
//   UF a term that stands for it, RT a related term, SN its scope note. A term without a broader term is at the top.
//   USE, UF and RT become relations (CATCHWORDREL) only when ImportRelations is set; the terms they name are terms anyway.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorneno.EvdaBex
{
	public partial class DornenoCatchwordTerm
	{
		/// <summary>The import also takes the relations between terms (USE, RT) from the file.</summary>
		public bool ImportRelations { get; set; }

		/// <summary>Makes the thesaurus root of that key (a new key when empty) with the name given: its ITEM row (type
		/// CATCHWORD) and its CATCHWORD row (level 0), each made when missing, undeleted and renamed when there; the term
		/// then is that root.</summary>
		public void NewCatchword(string sRootItemKey, string sName)
		{
			string sKey = string.IsNullOrEmpty(sRootItemKey) ? DornenoGlobal.DornenoGetUID() : sRootItemKey.Trim();
			sName = sName ?? string.Empty;
			string sNow = DornenoGlobal.TimestampString();
			if (m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET SUBJECT1 = {0}, ITEM_DELETED = NULL, ITEM_TIMESTAMP = {1} WHERE ITEM_KEY = {2}", sName, sNow, sKey)) == 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ITEM (ITEM_KEY, ITEMTYPE_KEY, IT_PARENT_KEY, SUBJECT1, ITEM_CREATED, ITEM_TIMESTAMP) VALUES ({0}, 'CATCHWORD', 'CATCHWORD', {1}, {2}, {2})",
					sKey, sName, sNow));
			if (m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE CATCHWORD SET CTW_DESC = {0}, CTW_PATH = {1}, CTW_PATH_DESC = {0}, CTW_LEVEL = 0, CTW_DELETED = NULL WHERE ITEM_KEY = {1}", sName, sKey)) == 0)
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO CATCHWORD (ITEM_KEY, CTW_DESC, CTW_PATH, CTW_PATH_DESC, CTW_LEVEL, CTW_OBSOLETE) VALUES ({0}, {1}, {0}, {1}, 0, 0)", sKey, sName));
			Key = sKey;
		}

		/// <summary>Takes the thesaurus root's ITEM row away (marked deleted); its terms go with DeleteMultipleCatchwords.</summary>
		public void DeleteFromItem(string sRootItemKey)
		{
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ITEM SET ITEM_DELETED = {0} WHERE ITEM_KEY = {1} AND ITEMTYPE_KEY = 'CATCHWORD'",
				DornenoGlobal.TimestampString(), (sRootItemKey ?? string.Empty).Trim()));
		}

		/// <summary>Imports the terms of a tab-separated file below the term (the thesaurus root).</summary>
		public void ImportTabSeparatedCatchword(string sFilePath)
		{
			string[] asLines = File.ReadAllLines(sFilePath);
			var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string[] asPrevious = new string[0];
			for (int iLine = 0; iLine < asLines.Length; iLine++)
			{
				string[] asColumns = asLines[iLine].Split('\t').Select(s => s.Trim()).ToArray();
				int iLast = Array.FindLastIndex(asColumns, s => s.Length > 0);
				for (int i = 0; i <= iLast && asColumns[i].Length == 0 && i < asPrevious.Length; i++)
					asColumns[i] = asPrevious[i];
				if (iLast < 0 || asColumns.Take(iLast + 1).Any(s => s.Length == 0))
					continue;
				string sParent = m_sKey, sPath = string.Empty;
				for (int i = 0; i <= iLast; i++)
				{
					sPath += "\t" + asColumns[i];
					string sTerm;
					if (!keys.TryGetValue(sPath, out sTerm))
						keys[sPath] = sTerm = NewCatchwordTerm(null, asColumns[i], sParent);
					sParent = sTerm;
				}
				asPrevious = asColumns.Take(iLast + 1).ToArray();
				Progress(asColumns[iLast], iLine + 1, asLines.Length);
			}
		}

		/// <summary>Imports the terms (and with ImportRelations their relations) of a VNG thesaurus file below the term (the thesaurus root).</summary>
		public void ImportVNGCatchword(string sFilePath)
		{
			var broader = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			var notes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			var relations = new List<string[]>();
			var terms = new List<string>();
			string sTerm = null;
			foreach (string sLine in File.ReadAllLines(sFilePath))
			{
				if (sLine.Trim().Length == 0)
					continue;
				if (!char.IsWhiteSpace(sLine[0]))
				{
					terms.Add(sTerm = sLine.Trim());
					continue;
				}
				string[] asPart = sLine.Trim().Split(new[] { ' ', '\t' }, 2);
				string sOther = asPart.Length > 1 ? asPart[1].Trim() : string.Empty;
				if (sTerm == null || sOther.Length == 0)
					continue;
				switch (asPart[0].ToUpperInvariant())
				{
					case "BT": broader[sTerm] = sOther; terms.Add(sOther); break;
					case "NT": broader[sOther] = sTerm; terms.Add(sOther); break;
					case "SN": notes[sTerm] = sOther; break;
					case "USE": relations.Add(new[] { sTerm, sOther, "USE" }); terms.Add(sOther); break;
					case "UF": relations.Add(new[] { sOther, sTerm, "USE" }); terms.Add(sOther); break;
					case "RT": relations.Add(new[] { sTerm, sOther, "RT" }); terms.Add(sOther); break;
				}
			}
			var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			var making = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			Func<string, string> make = null;
			make = s =>
			{
				string sKey, sBroader;
				if (keys.TryGetValue(s, out sKey))
					return sKey;
				making.Add(s);
				// A broader term that is being made already (a loop in the file) leaves the term at the top.
				string sParent = broader.TryGetValue(s, out sBroader) && !making.Contains(sBroader) ? make(sBroader) : m_sKey;
				making.Remove(s);
				return keys[s] = NewCatchwordTerm(null, s, sParent);
			};
			List<string> lstTerms = terms.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
			for (int i = 0; i < lstTerms.Count; i++)
			{
				make(lstTerms[i]);
				Progress(lstTerms[i], i + 1, lstTerms.Count);
			}
			foreach (KeyValuePair<string, string> note in notes)
				UpdateCatchword(keys[note.Key], null, null, null, null, null, null, note.Value);
			if (!ImportRelations)
				return;
			var done = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string[] asRelation in relations)
			{
				string sFrom = keys[asRelation[0]], sTo = keys[asRelation[1]];
				// A related term is listed at both terms in a file: the relation is kept once.
				if (done.Add(sFrom + "|" + sTo + "|" + asRelation[2]) && (asRelation[2] != "RT" || done.Add(sTo + "|" + sFrom + "|RT")))
					InsertRelation(sFrom, sTo, asRelation[2]);
			}
		}

		private void Progress(string sStatus, int iDone, int iTotal)
		{
			m_App.Item.Status = sStatus;
			m_App.Item.SetProgress(iDone * 100 / Math.Max(iTotal, 1));
		}
	}
}
