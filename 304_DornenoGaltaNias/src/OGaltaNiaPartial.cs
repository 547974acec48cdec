/*
 * Manages an item's notes, its localized string list, file checkout alerts and case deadline
 * dates. Local notes come from the item's ItemNotes memo node, then from the ItemNotes element of
 * the item's own XmlData, and as a last resort from a one-time conversion of old HTML notes in the
 * ITEMMEMO field. ItemNotes merges these local notes with cached KCS notes when the
 * EnableExternalNotes display-context setting is on, sorted newest first. Adding or updating a
 * note sets LocalItemNotesChanged, which drops the merged list so the next read rebuilds it.
 * StringList is cached in memory per item key and can be inherited from a parent container, and
 * LoadString searches it before the application strings.
 */
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace Dorneno.GaltaNias
{
    public partial class OGaltaNia : IGaltaNia
    {
        /// <summary>
        /// Sets a message that specifies the name of the archive folder of the opened document
        /// and the file name of the document for which the current employee has insufficient rights to unarchive.
        /// This information is required when the user is trying to open, activate or check out a document.
        /// <param name="diItem">Current item.</param>
        /// <param name="sRight">The insufficient right.</param>
        /// </summary>
        /// <returns>Insufficient rights message.</returns>
        private string GetInsufficientUnArchiveRightsMessage(IGaltaNia diItem, string sRight)
        {
            // Starts empty, so a null item, a missing right name or any exception gives the caller
            // an empty string rather than null.
            string result = string.Empty;
            try
            {
                // Both the item and a non-empty right name are needed; otherwise no message is
                // built.
                if (diItem != null && sRight != null && sRight.Length > 0)
                {
                    // Message for ArchiveFolderAndLinkedDocuments
                    string sOperation = Application.LoadString(sRight);

                    // insert archive folder title in the operation as the folder containing the link
                    if (diItem.Container != null)
                    {
                        // The loaded operation text may hold a "%1" placeholder for the archive
                        // folder title; with no container the placeholder is left in the text.
                        sOperation = sOperation.Replace("%1", diItem.Container.Title);
                    }

                    // The INSUFFICIENTRIGHTS format gets three arguments: {0} the current user
                    // name, {1} the fixed right name, and {2} the operation text built above.
                    result = string.Format(Application.LoadString("INSUFFICIENTRIGHTS"), Application.User.UserName, "ArchiveFolderAndLinkedDocuments", sOperation);
                }
            }
            catch (Exception ex)
            {
                // The exception is only traced; result is assigned last in the try block, so it is
                // still empty here.
                Trace.WriteLine(ex);
            }

            return result;
        }

        /// <summary>
        /// Holds only the item's own notes, without external ones, and loads them lazily once per
        /// instance. If GetItemNotes returns null after an exception, the getter returns null and
        /// tries again on the next access. UpdateNote replaces the cached list directly to force a
        /// reload.
        /// </summary>
        BindingList<Note> LocalItemNotes
        {
            get
            {
                // NB: we assume an item will be fully loaded before we're changing notes,
                // so we can rely on this getter to initialise local data
                if (m_LocalNotes == null)
                {
                    m_LocalNotes = GetItemNotes();
                }
                return m_LocalNotes;
            }
        }

        /// <summary>
        /// Marks the local notes as modified. Setting it to true also discards the merged list, so
        /// ItemNotes rebuilds it from LocalItemNotes on its next read; setting it to false keeps
        /// the merged list.
        /// </summary>
        bool LocalItemNotesChanged
        {
            get { return m_bNotesChanged; }
            set
            {
                m_bNotesChanged = value;
                if (m_bNotesChanged)
                {
                    // Flush merged notes
                    m_AllNotes = null;
                }
            }
        }

        /// <inheritdoc/>
        public System.ComponentModel.BindingList<Dorneno.GaltaNia.Note> ItemNotes
        {
            // The external-notes setting is read from DisplayContext on every access. A missing
            // key counts as false, and a present key is converted with ConvertNullToBool.
            get
            {
                // Load external notes if setting is enabled
                bool bLoadExternalNotes = ((IDictionary)DisplayContext).Contains("EnableExternalNotes")
                    && Dorneno.EvdaBex.DornenoGlobal.ConvertNullToBool(((IDictionary)DisplayContext)["EnableExternalNotes"]);
                // The list is rebuilt when none is cached or the setting differs from the one the
                // cached list was built with. Example: the list was built with the setting off and
                // the setting is now on, so true != false and the list is rebuilt with KCS notes
                // included.
                if (m_AllNotes == null || bLoadExternalNotes != m_bPreviousEnableExternalNotes)
                {
                    m_AllNotes = GetAllItemNotes(bLoadExternalNotes);
                    // The handler is attached once to each newly built list. It sets
                    // LocalItemNotesChanged, which also flushes m_AllNotes.
                    if (m_AllNotes != null)
                    {
                        // Any change raised by the returned list, such as an add, a remove or an
                        // item change, marks the local notes changed and discards this merged
                        // list. The handler is attached only to the list just built, so each list
                        // gets it once.
                        m_AllNotes.ListChanged += m_AllNotes_ListChanged;
                    }
                }
                return m_AllNotes;
            }
        }

        private void m_AllNotes_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Setting the property rather than the field keeps the merged list from being reused
            // after a change.
            LocalItemNotesChanged = true;
        }

        /// <summary>
        /// Builds the merged list by copying the local notes, adding KCS notes if asked, recording
        /// the setting used, and sorting newest first. It returns null on any exception; ItemNotes
        /// then caches null and tries again on its next read.
        /// </summary>
        private BindingList<Note> GetAllItemNotes(bool bLoadExternalNotes)
        {
            BindingList<Note> notes = null;
            try
            {
                // First load local notes
                var allNotes = new List<Note>(LocalItemNotes);

                if (bLoadExternalNotes)
                {
                    // KCS notes come from a short-lived cache, so repeated rebuilds do not query
                    // the external service every time.
                    var kcsNotes = GetCachedKcsItemNotes();
                    if (kcsNotes != null)
                    {
                        // append kcs notes (we will sort later)
                        allNotes.AddRange(kcsNotes);
                    }
                }

                // Recorded only after loading succeeds, so ItemNotes compares against the setting
                // the current list was really built with.
                this.m_bPreviousEnableExternalNotes = bLoadExternalNotes;

                // Sort on newest date
                allNotes.Sort(new SortNotesByDatesDesc());

                // Create merged list from local and KCS notes
                notes = new BindingList<Note>(allNotes);

                // Makes sure list events are raised, so the ListChanged handler attached in
                // ItemNotes fires.
                notes.RaiseListChangedEvents = true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return notes;
        }

        /// <summary>
        /// Sources are tried in order: the ItemNotes memo node, read with the item timestamp; then
        /// the ItemNotes element inside XmlData; then, only if neither gave any text and no
        /// conversion was tried yet in this instance, the old HTML notes. It returns an empty list
        /// when nothing is found and null only when an exception escapes.
        /// </summary>
        BindingList<Note> GetItemNotes()
        {
            // NB: item notes are (for now) stored in the XML data field of the item itself
            // this means, most of the time the XML data has been loaded already when we arrive here
            // however, in case of item archives, the xmldata DOES get reloaded after completing the archive operation
            try
            {
                // well, in case loadXMLData is false, we still might have the xml data, but just to be sure:
                bool bXmlLoaded = false;
                // Passing Timestamp lets the memo layer return data that matches the loaded
                // version of the item.
                string sXmlData = this.Application.Item.GetMemoDataFromXml(this.ItemKey, DornenoApp.Item.MemoNode.ItemNotes, this.Timestamp);
                if (sXmlData == null || sXmlData.Length == 0)
                {
                    // A fallback used when the memo node is empty, for example when the notes
                    // still sit only in the item's XmlData.
                    sXmlData = GetNotesFromXmlData();
                }
                if (sXmlData != null && sXmlData.Length > 0)
                {
                    // Set as soon as any text is found, even if parsing fails later. In that case
                    // the old-format conversion is skipped and an empty list is returned.
                    bXmlLoaded = true;
                    try
                    {
                        // A parse failure is caught by the inner handler, so it falls through to
                        // the empty-list result rather than null.
                        ItemNotes notes = Dorneno.GaltaNia.ItemNotes.FromXml(sXmlData);
                        if (notes != null)
                        {
                            // Convert ItemNotes value to BindingList
                            var bindingNotes = new BindingList<Note>();
                            // Events are turned off while the list is filled, then turned back on
                            // before it is returned.
                            bindingNotes.RaiseListChangedEvents = false; // do not propagate events while filling
                            if (notes.Notes != null)
                            {
                                // Sorts the deserialized array in place, newest first, so the
                                // local list has the same order as the merged one.
                                Array.Sort(notes.Notes, new SortNotesByDatesDesc());
                                foreach (var n in notes.Notes)
                                {
                                    bindingNotes.Add(n);
                                }
                            }
                            bindingNotes.RaiseListChangedEvents = true;
                            return bindingNotes;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.Write(ex);
                    }
                }
                // m_bNotesConverted is set by ConvertOldNotes itself, so the old HTML is parsed at
                // most once per instance, even when it yields no notes.
                if (m_bNotesConverted == false && bXmlLoaded == false)
                {
                    // we failed to load xml data, so presumably there are no notes in it
                    // let's check to see if there are notes there in the old format
                    BindingList<Note> oldNotes = ConvertOldNotes();
                    if (oldNotes != null)
                    {
                        return oldNotes;
                    }
                }
                // An empty but event-raising list, so callers can add notes to it and get change
                // notifications.
                return new BindingList<Note>() { RaiseListChangedEvents = true };
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // Reached only after an unexpected exception; LocalItemNotes then returns null and
            // tries again on its next access.
            return null;
        }

        /// <summary>
        /// Gets notes from XML data.
        /// </summary>
        /// <returns>XML notes data.</returns>
        private string GetNotesFromXmlData()
        {
            // Returns the whole ItemNotes element, including its own tag, from XmlData, which is
            // the form ItemNotes.FromXml is given in GetItemNotes. It returns an empty string when
            // the element is missing or the XML fails to parse.
            try
            {
                string xmlData = XmlData.Trim();
                // Parsing is only tried when the trimmed text has at least two characters and
                // looks like markup, starting with '<' and ending with '>'.
                if (xmlData != null && xmlData.Length > 1 && xmlData.StartsWith("<") && xmlData.EndsWith(">"))
                {
                    XmlDocument xsDoc = new XmlDocument();
                    xsDoc.LoadXml(xmlData);
                    // An absolute path, so the root element must be xmldata; ItemNotes elements at
                    // other depths are ignored.
                    var itemNotesNode = xsDoc.SelectSingleNode("/xmldata/ItemNotes");
                    if (itemNotesNode != null)
                    {
                        return itemNotesNode.OuterXml;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns old-style notes in the ITEMMEMO HTML into Note objects and stores them in the
        /// ItemNotes memo node. It returns null when no note could be converted.
        /// </summary>
        private BindingList<Note> ConvertOldNotes()
        {
            BindingList<Note> notes = null;
            // Set before the try block, so a failed or empty conversion is still not tried again
            // for this instance.
            m_bNotesConverted = true;
            try
            {
                // NB: notes are (for now) stored in the html of the ITEMMEMO memo field
                // notes are formatted as below:
                // [header] note_text_1
                // [header] note_text_2
                // updated note_text_1_1
                // etc
                // The header consists of the note user and the note date:
                // [subUser@dd-MM-yyyy hh:mm]
                // For historical reasons the html in the note text containing links is encoded.
                StringBuilder sbMemo = new StringBuilder(HttpUtility.HtmlDecode(Application.Item.GetMemoDataFromXml(this.ItemKey, DornenoApp.Item.MemoNode.ItemMemo, this.Timestamp)));
                // An empty memo skips all parsing and returns null.
                if (sbMemo.Length > 0)
                {
                    // Line breaks are normalized to "\n". "<br />\n" is replaced before "<br />",
                    // so a break tag followed by a newline becomes one newline rather than two;
                    // for example "a<br />\nb" becomes "a\nb".
                    sbMemo.Replace("\r\n", "\n");
                    sbMemo.Replace("<br />\n", "\n");
                    sbMemo.Replace("<br>", "\n");
                    sbMemo.Replace("<br/>", "\n");
                    sbMemo.Replace("<br />", "\n");
                    // Anchor tags are replaced with the CONVASTART/CONVAEND markers. This keeps
                    // the later search for '<', which ends the notes block, from stopping at a
                    // link, and lets ConvertNextNote find and unwrap links.
                    sbMemo.Replace("<a ", CONVASTART);
                    sbMemo.Replace("</a>", CONVAEND);

                    string sMemo = sbMemo.ToString();
                    string[] pars = null;
                    int first = -1;
                    int last = -1;
                    // Scans every '[' and records the positions of the first and last valid note
                    // headers; brackets that do not parse as headers are skipped.
                    int pos = sMemo.IndexOf('[');
                    while (pos >= 0)
                    {
                        int endpos;
                        pars = ParseNoteHeader(ref sMemo, pos, out endpos);
                        if (pars != null)
                        {
                            if (first < 0)
                            {
                                first = pos;
                            }
                            last = pos;
                        }
                        // ParseNoteHeader moves endpos past the closing ']' on success or one
                        // character past the '[' on failure, so each step moves forward and the
                        // loop ends.
                        if (endpos >= sMemo.Length)
                        {
                            break;
                        }
                        pos = sMemo.IndexOf('[', endpos);
                    }

                    int start = first;
                    if (start >= 0)
                    {
                        // The notes block runs from the first valid header to the first '<' after
                        // the last header, meaning the first remaining HTML tag; with no tag it
                        // runs to the end. Example: "<p>[x@d] hi</p>" gives "[x@d] hi".
                        int end = sMemo.IndexOf('<', last);
                        string sNotes;
                        if (end < 0)
                        {
                            sNotes = sMemo.Substring(start);
                        }
                        else
                        {
                            sNotes = sMemo.Substring(start, end - start);
                        }
                        Note nextNote;
                        // ConvertNextNote consumes sNotes by reference. The loop stops at the end
                        // of the text or at the first note that cannot be converted, so notes
                        // after that one are not converted.
                        while ((nextNote = ConvertNextNote(ref sNotes)) != null)
                        {
                            // The list is created lazily, so the method returns null when no note
                            // converts and GetItemNotes then falls back to an empty list.
                            if (notes == null)
                            {
                                notes = new BindingList<Note>();
                                notes.RaiseListChangedEvents = false; // do not propagate events while filling
                            }
                            notes.Add(nextNote);
                        }
                        if (notes != null)
                        {
                            // Store converted data
                            StoreNotesInMemo(notes);
                            // Also saves the item's XmlData into the memo, using the item's schema
                            // and XSL file names.
                            Application.Item.AppendXmlDataInToMemo(this.ItemKey, this.XmlData, this.m_sXsdSchema, this.m_sXslFileName);
                            notes.RaiseListChangedEvents = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return notes;
        }

        /// <summary>
        /// Parse the header of the next note in the string.
        /// Optional output of starting location of the note text.
        /// </summary>
        /// <param name="sHtml">See ConvertNextNote() function for format details.</param>
        /// <param name="iPos">Start position of the header to parse.</param>
        /// <param name="iNoteTextPos">The position of the text of the note within the string, or returns iPos if the header could not be properly decoded.</param>
        /// <returns>Array of 2 string entries: [0] - username, [1] - date (in unconverted format as stringified DateTime.ToString()).
        /// Returns null if the header could not be decoded, in which case iNoteTextPos will be set to the iPos passed in.</returns>
        private string[] ParseNoteHeader(ref string sHtml, int iPos, out int iNoteTextPos)
        {
            // Defaults to one past the '['. A caller that scans with this value after a failed
            // parse therefore moves past the bracket instead of stopping on it.
            iNoteTextPos = iPos + 1;
            if (sHtml != null && iPos >= 0 && iPos < sHtml.Length && sHtml[iPos] == '[')
            {
                int iClosePos = sHtml.IndexOf(']', iPos);
                // The closing bracket must exist and must not be the last character, so text can
                // follow the header.
                if (iClosePos > 0 && iClosePos < sHtml.Length - 1)
                {
                    // The text between the brackets must split on '@' into exactly two parts, so a
                    // user name that contains '@' makes the header invalid.
                    string[] pars = (sHtml.Substring(iPos + 1, iClosePos - iPos - 1)).Split('@');
                    // The date part, with leading spaces trimmed, must parse in CONVNOTEDATEFORMAT
                    // to something later than DateTime.MinValue; otherwise the bracket is ordinary
                    // note text.
                    if (pars.Length == 2 && DornenoDate.StringToDate(pars[1].TrimStart(), CONVNOTEDATEFORMAT) > DateTime.MinValue)
                    {
                        iNoteTextPos = iClosePos + 1; // skip the closing ']'
                        return pars;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Converts next note. Links in the note text are encoded as CONVASTART ... CONVAEND and are replaced by their title.
        /// </summary>
        /// <param name="sHtml">HTML notes string contains notes. For the format of the notes see ConvertOldNotes(). </param>
        /// <returns>Converted note.</returns>
        private Note ConvertNextNote(ref string sHtml)
        {
            // Each call removes one note from the front of sHtml and converts it. Text that does
            // not start with '[' returns null, which ends the caller's loop.
            if (sHtml != null && sHtml.StartsWith("["))
            {
                int iNoteTextPos;

                // Searches for the next '[' that starts a valid header. Brackets inside the note
                // text stay in the current note; for example "[a@d] see [ref]\n[b@d] x" splits
                // only at "[b@d]".
                int iNextPos = sHtml.IndexOf('[', 1);
                while (iNextPos > 0 && ParseNoteHeader(ref sHtml, iNextPos, out iNoteTextPos) == null)
                {
                    iNextPos = sHtml.IndexOf('[', iNextPos + 1);
                }
                string sNote;
                if (iNextPos > 0)
                {
                    // sHtml now starts at the next header. When no further header exists it
                    // becomes null, so the next call returns null.
                    sNote = sHtml.Substring(0, iNextPos);
                    sHtml = sHtml.Substring(iNextPos);
                }
                else
                {
                    sNote = sHtml;
                    sHtml = null;
                }
                string[] pars = ParseNoteHeader(ref sNote, 0, out iNoteTextPos);
                // Needs at least two characters after the closing ']'; a header with an empty or
                // one-character body produces no note.
                if (pars != null && iNoteTextPos > 0 && iNoteTextPos < sNote.Length - 1 && pars.Length == 2)
                {
                    DateTime dtNote = DornenoDate.StringToDate(pars[1].TrimStart(), CONVNOTEDATEFORMAT);
                    if (dtNote > DateTime.MinValue)
                    {
                        // The header's user name is HTML-decoded and trailing spaces are removed.
                        // It is mapped to a user key and back to a login name; an unknown name is
                        // kept in single quotes, such as "'abc'".
                        string sUserName = HttpUtility.HtmlDecode(pars[0].TrimEnd());
                        if (sUserName.Length > 0)
                        {
                            string sUserKey = Application.User.ItemKeyFromFullName(sUserName);
                            string sUser = Application.User.UserNameFromItemKey(sUserKey);
                            if (sUser.Length == 0)
                            {
                                sUser = string.Format("'{0}'", sUserName);
                            }
                            // Non-breaking space entities become plain spaces before the tags are
                            // removed.
                            string sText = sNote.Substring(iNoteTextPos).Replace("&nbsp;", " ");
                            // Remove HTML from note text
                            try
                            {
                                // Each marker-wrapped link is replaced by its title, the text
                                // between the first '>' after the start marker and the end marker.
                                // Example: "see " + CONVASTART + "href=\"x\">Doc" + CONVAEND
                                // becomes "see Doc". The search resumes at the same position
                                // because the shorter title now sits there.
                                int iStartPos = 0;
                                do
                                {
                                    iStartPos = sText.IndexOf(CONVASTART, iStartPos);
                                    if (iStartPos >= 0)
                                    {
                                        int iEndPos = sText.IndexOf(CONVAEND, iStartPos);
                                        int iHrefPos = sText.IndexOf('>', iStartPos);

                                        // Without a '>' or with the end marker not after it, the
                                        // link cannot be unwrapped and any remaining links are
                                        // left for RemoveTags.
                                        if (iHrefPos <= 0 || iEndPos <= iHrefPos)
                                        {
                                            // no closing tag, nothing to parse
                                            break;
                                        }

                                        string sHrefTitle = sText.Substring(iHrefPos + 1, iEndPos - iHrefPos - 1);
                                        sText = sText.Substring(0, iStartPos) + sHrefTitle + sText.Substring(iEndPos + CONVAEND.Length);
                                    }
                                }
                                while (iStartPos >= 0);
                            }
                            catch (Exception ex)
                            {
                                Trace.Write(ex);
                            }
                            // XML entities are decoded, the remaining tags are stripped and the
                            // text is trimmed. Then each run of three newlines becomes two in a
                            // single pass; for example four newlines become three.
                            sText = DornenoGlobal.RemoveTags(DornenoGlobal.XmlDecode(sText)).Trim().Replace("\n\n\n", "\n\n");
                            if (sText.Length > 0)
                            {
                                // Converted notes always become user notes with a new random key.
                                // Text that is empty after cleanup returns null, which also ends
                                // the conversion loop.
                                return new Note() { NoteType = Note.enNoteType.UserNote, UserName = sUser, Date = dtNote, Text = sText, Key = Guid.NewGuid() };
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Serializes the notes and writes them to the item's ItemNotes memo node. Script is
        /// removed first when RemoveScriptNeeded reports it is required.
        /// </summary>
        private void StoreNotesInMemo(BindingList<Note> lstNotes)
        {
            try
            {
                ItemNotes notes = new ItemNotes();
                notes.Notes = new Note[lstNotes.Count];
                // The array holds the same Note objects as lstNotes, since Note is a class; the
                // script removal below therefore also changes the notes in memory.
                lstNotes.CopyTo(notes.Notes, 0);
                string sNotes = notes.ToXml();
                // When script must be removed, each note's text is cleaned and the XML is
                // serialized again from the cleaned notes.
                if (DornenoGlobal.RemoveScriptNeeded(ref sNotes))
                {
                    // turns out we're failing the SecurityRequestFilter
                    // so we need to remove scripts
                    foreach (var note in notes.Notes)
                    {
                        note.Text = DornenoGlobal.RemoveScript(note.Text, false);
                    }
                    sNotes = notes.ToXml();
                }

                // An empty serialization is not written, so the memo node keeps its old content.
                if (sNotes != null && sNotes.Length > 0)
                {
                    Application.Item.SetMemoDataInXml(this.ItemKey, DornenoApp.Item.MemoNode.ItemNotes, sNotes);
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Passing null makes AddNoteInternal create a new Guid key.
        /// </summary>
        public int AddNote(string sNote, Note.enNoteType nt)
        {
            return AddNoteInternal(sNote, nt, null /* let it autocreate key by passing null */);
        }

        /// <summary>
        /// Appends a note by the current user, dated now, to the end of LocalItemNotes and returns
        /// its index there, or -1. Null or empty text and the localized placeholder text
        /// WORKFLOWCOMMENTS_ADD_COMMENT, compared case-insensitively, are rejected. The note is not
        /// committed here.
        /// </summary>
        private int AddNoteInternal(string sNote, Note.enNoteType nt, string sNoteKey)
        {
            try
            {
                if (sNote != null && sNote.Length > 0 && string.Compare(sNote, m_App.LoadString("WORKFLOWCOMMENTS_ADD_COMMENT"), true) != 0)
                {
                    Note newNote = new Note();
                    newNote.Date = DateTime.Now;
                    newNote.UserName = m_App.User.UserName;
                    newNote.Text = sNote;
                    newNote.NoteType = nt;

                    Guid guidNoteKey;
                    // A caller-supplied key is used only if it parses as a Guid; otherwise a new
                    // Guid is created, so every note has a key.
                    if (!string.IsNullOrEmpty(sNoteKey) && Guid.TryParse(sNoteKey, out guidNoteKey))
                    {
                        newNote.Key = guidNoteKey;
                    }
                    else
                    {
                        newNote.Key = Guid.NewGuid();
                    }

                    LocalItemNotes.Add(newNote);

                    // The add is audited only after the note is in the list.
                    if (ShouldAudit)
                    {
                        newNote.Audit(this, DornenoApp.App.AuditType.AddUserEntry);
                    }

                    // Discards the merged list, so ItemNotes includes the new note on its next
                    // read.
                    LocalItemNotesChanged = true;

                    // The index refers to the unsorted local list, where the note was appended
                    // last, not to the date-sorted merged list.
                    return LocalItemNotes.Count - 1;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            // Returned for rejected text or any exception.
            return -1;
        }

        /// <summary>
        /// Commits the memo whenever the note changes.
        /// </summary>
        public String UpdateNote(string sNoteKey, string sNote)
        {
            return UpdateNote(sNoteKey, sNote, true);
        }

        /// <summary>
        /// Returns "OK" or "FAILED". The key is an existing note's Guid, or "NEWNOTE_" followed by
        /// a Guid, optionally with "RESULTREMARK_" or "MANUALDECISIONREMARK_" in between to choose
        /// a workflow note type. Empty or whitespace text deletes the note.
        /// </summary>
        public String UpdateNote(string sNoteKey, string sNote, bool bCommit)
        {
            string ret = "FAILED";
            try
            {
                // Null text or the placeholder text fails. An empty string passes this check,
                // because it means "delete".
                if (sNote != null && string.Compare(sNote, m_App.LoadString("WORKFLOWCOMMENTS_ADD_COMMENT"), true) != 0)
                {
                    bool bChanged = false;

                    // Line endings are normalized before the comparison with the stored text
                    // below, so text that differs only in its line breaks counts as unchanged.
                    sNote = DornenoGlobal.NormalizeEndOfLine(sNote);

                    // A null key throws here; the catch below turns that into "FAILED".
                    bool bIsNewNote = sNoteKey.StartsWith("NEWNOTE_");
                    bool bNewNoteResultRemark = false;
                    bool bNewNoteManualDecisionRemark = false;
                    if (bIsNewNote)
                    {
                        // The marker must appear after position 0, which it does once the
                        // "NEWNOTE_" prefix is present. The whole prefix is then removed, so
                        // "NEWNOTE_RESULTREMARK_abc" becomes "abc".
                        if (sNoteKey.IndexOf("RESULTREMARK", StringComparison.InvariantCultureIgnoreCase) > 0)
                        {
                            string s = "NEWNOTE_RESULTREMARK_";
                            bNewNoteResultRemark = true;
                            sNoteKey = sNoteKey.Substring(s.Length);
                        }
                        else if (sNoteKey.IndexOf("MANUALDECISIONREMARK", StringComparison.InvariantCultureIgnoreCase) > 0)
                        {
                            string s = "NEWNOTE_MANUALDECISIONREMARK_";
                            bNewNoteManualDecisionRemark = true;
                            sNoteKey = sNoteKey.Substring(s.Length);
                        }
                        else
                        {
                            sNoteKey = sNoteKey.Substring("NEWNOTE_".Length);
                        }
                    }

                    // workaround for item notes issue. Always reload data from the database to ensure most recent data exists, also when this item is used in a workflow
                    m_App.Item.MemoCache.RemoveByKey(ItemKey);
                    // The memo cache entry was just removed, so this reloads the notes from
                    // storage and replaces the local list, dropping any in-memory notes that were
                    // not saved. m_AllNotes is flushed only if a change is made below.
                    m_LocalNotes = GetItemNotes();

                    // Matches against Guid.ToString(), the lowercase hyphenated form, so the key
                    // must be in that form. Two notes with the same key make SingleOrDefault
                    // throw, which gives "FAILED".
                    Note noteToUpdate = LocalItemNotes.SingleOrDefault(n => n.Key.ToString() == sNoteKey);
                    // Only the note's author, compared case-sensitively with the current user
                    // name, can delete or edit it. Other users fall through to the new-note
                    // branch.
                    if (noteToUpdate != null && noteToUpdate.UserName == m_App.User.UserName)
                    {
                        bChanged = true;
                        
                        // Whitespace-only text removes the note; the removal is audited after it
                        // happens.
                        if (string.IsNullOrWhiteSpace(sNote))
                        {
                            // empty note = delete note
                            LocalItemNotes.Remove(noteToUpdate);
                            if (ShouldAudit)
                            {
                                noteToUpdate.Audit(this, DornenoApp.App.AuditType.DeleteUserEntry);                               
                            }
                        }
                        else if (noteToUpdate.Text == sNote)
                        {
                            // Ignore update if note wasn't changed
                            bChanged = false;
                            // Unchanged text counts as success, but nothing is marked changed or
                            // committed.
                            ret = "OK";
                        }
                        else
                        {
                            // update existing note (but we don't allow changing type)
                            noteToUpdate.Text = sNote;
                            if (ShouldAudit)
                            {
                                noteToUpdate.Audit(this, DornenoApp.App.AuditType.ModifyUserEntry);
                            }
                        }
                        // Set only when a delete or edit happened, so an unchanged note keeps the
                        // merged list cache.
                        LocalItemNotesChanged = bChanged;
                    }
                    else if (bIsNewNote && sNote.Length > 0)
                    {
                        // Reached for "NEWNOTE_" keys that match no note owned by the current
                        // user. An existing key owned by another user returns "FAILED".
                        Note.enNoteType nt;
                        if (bNewNoteResultRemark)
                        {
                            nt = Note.enNoteType.WfInternalNoteResultRemark;
                        }
                        else if (bNewNoteManualDecisionRemark)
                        {
                            nt = Note.enNoteType.WfInternalNoteManualDecisionRemark;
                        }
                        else
                        {
                            nt = Note.enNoteType.UserNote;
                        }
                        // The stripped client-supplied key is passed on, so the new note keeps
                        // that Guid and a later UpdateNote with the same Guid finds it.
                        bChanged = (AddNoteInternal(sNote, nt, sNoteKey) >= 0);
                    }

                    if (bChanged)
                    {
                        ret = "OK";
                        // The memo is committed only when something changed and the caller asked
                        // for a commit.
                        if (bCommit)
                        {
                            this.CommitMemo();
                        }
                    }
                    // The external search index is updated for every accepted input, even when
                    // nothing changed.
                    AddOrUpdateExternalSearchIndex();
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return ret;
        }

        public string LoadString(string sStringID)
        {
            // Uses the current user's language.
            return LoadString(sStringID, Application.User.Language);
        }

        public string LoadString(string sStringID, string sLanguage)
        {
            try
            {
                // A null language throws here and the outer catch returns an empty string.
                // Otherwise the upper-case value is used as the attribute name.
                sLanguage = sLanguage.ToUpper();
                string sStringList = StringList;
                if (sStringList != null && sStringList.Length > 0)
                {
                    //<string_list><string ID="NewString" EN="en string" NL="nl string"/></string_list>
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(sStringList);
                        // Example: ID "Title" with language "nl" selects string[@ID='Title']/@NL
                        // from the item's string list.
                        XmlNode strNode = doc.DocumentElement.SelectSingleNode("string[@ID='" + sStringID + "']/@" + sLanguage);
                        // A missing translation falls back to the EN attribute and is traced,
                        // unless EN was the language asked for.
                        if (strNode == null && string.Compare(sLanguage, "EN", true) != 0)
                        {
                            strNode = doc.DocumentElement.SelectSingleNode("string[@ID='" + sStringID + "']/@EN");
                            if (strNode != null)
                            {
                                Trace.WriteLine(ItemKey + ".LoadString(" + sStringID + "," + sLanguage + ") - missing translation");
                            }
                        }
                        if (strNode != null)
                        {
                            return strNode.Value;
                        }
                    }
                    catch (XmlException ex)
                    {
                        // Malformed string-list XML is only traced, and the lookup goes on to the
                        // application-wide strings.
                        Trace.Write(ex);
                    }
                }
                // Used when the item has no string list or the string is not in it.
                return Application.LoadString(sStringID);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets and sets value
        /// </summary>
        public string StringList
        {
            get
            {
                // The string list is cached per item key. An empty result is cached too, and it is
                // not null, so the memo and parent lookups are not repeated for items without
                // strings.
                string sKey = STRINGLISTCACHEPREFIX + ItemKey;
                string sStringList = (string)Application.Cache.InMemoryCache[sKey];
                if (sStringList == null)
                {
                    sStringList = Application.Item.GetMemoDataFromXml(ItemKey, DornenoApp.Item.MemoNode.StringList, this.Timestamp);
                    // An empty own list triggers inheritance. The memo call must return a string,
                    // not null, for this length check.
                    if (sStringList.Length == 0)
                    {
                        // this items does not have an own stringlist
                        // if it's a container it may inherit strings from a parent (hierarchical) book container (via its MetaDataBook)
                        // if it's another item type, it may inherit from its parent container
                        IGaltaNiaContainer dicParentContainer = null;
                        // Non-containers inherit from their parent container. Containers inherit
                        // only from the hierarchical root book container, and only when the
                        // hierarchical book property is set.
                        if (string.Compare(ItemType, "CONTAINER", true) != 0)
                        {
                            // get parent container key and open this
                            string sParentContainerKey = Application.Item.GetParentContFromKey(ItemKey, ItemType);
                            if (sParentContainerKey.Length > 0)
                            {
                                dicParentContainer = (IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sParentContainerKey, Application, "CONTAINER");
                            }
                        }
                        // Workitems and some other types of item do not have a metadata book available.
                        // Skip lookup of parent book container stringlist for these items, avoiding an error.
                        else if (this is IGaltaNiaContainer && ((IGaltaNiaContainer)this).CheckBookProperty(DornenoApp.App.BookProperty.HierarchicalBook))
                        {
                            // Get hierarchical root book container
                            dicParentContainer = (IGaltaNiaContainer)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(((IGaltaNiaContainer)this).HierarchicalRootBookKey, Application, "CONTAINER");
                        }

                        // Skipped when the parent is the item itself, so an item that is its own
                        // root does not read its own string list again.
                        if (dicParentContainer != null && string.Compare(dicParentContainer.ItemKey, ItemKey) != 0)
                        {
                            // The parent's getter applies the same rules, so inheritance can pass
                            // through several levels.
                            sStringList = dicParentContainer.StringList;
                        }
                    }
                    // Caches whatever was found: the item's own list, an inherited list or an
                    // empty string.
                    Application.Cache.InMemoryCache[sKey] = sStringList;
                }
                return sStringList;
            }
            set
            {
                // Writes the memo and then removes only this item's cache entry; items that cached
                // an inherited copy of this list keep their own entries.
                Application.Item.SetMemoDataInXml(ItemKey, DornenoApp.Item.MemoNode.StringList, value);
                string sKey = STRINGLISTCACHEPREFIX + ItemKey;
                if (Application.Cache.InMemoryCache.Contains(sKey))
                {
                    Application.Cache.InMemoryCache.Remove(sKey);
                }
            }
        }

        /// <summary>
        /// AlertMsg
        /// </summary>
        /// <returns></returns>
        public virtual string GetCheckOutAlert()
        {
            // By default only the list of files checked out by others is returned, without the
            // heading or the hard errors.
            return GetCheckOutAlert(true);
        }

        /// <summary>
        /// AlertMsg
        /// </summary>
        /// <returns></returns>
        public string GetCheckOutAlert(bool bOnlyList)
        {
            // Builds an alert from the lock state of each related BLOB item. Files locked by a
            // real other user each add a FILE_CHECKOUT_LIST line, with %1 the file name and %2 the
            // lock owner's full name. "~DMD" locks add a list line when bOnlyList is true and
            // otherwise return an error at once. "~COLLABORATION" locks are ignored if the item is
            // shared by the current user and otherwise return an error.
            string sResult = string.Empty;
            try
            {
                // The keys of the BLOB items related to this item through its BLOB relation type;
                // with no relations the result is empty.
                string[] rel = GetRelItemKeys("BLOB", GetRelTypeInfo(ItemKey, "BLOB").RelTypeKey, true);

                if (rel.Length > 0)
                {
                    IGaltaNiaBlob lses_di = null;
                    string sLockUser;
                    StringBuilder alertResult = new StringBuilder();

                    bool bIsCollaboration = false;
                    bool bIsOtherCoworker = false;
                    Collaboration collaboration = new Collaboration(Application);
                    
                    foreach (string s in rel)
                    {
                        if (s.Length > 0)
                        {
                            lses_di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(s, Application, "BLOB") as IGaltaNiaBlob;

                            sLockUser = lses_di.LockedBy;
                            
                            // The special lock owners are compared case-insensitively, as is the
                            // current user below.
                            bIsCollaboration = sLockUser.Length > 0 && string.Compare(sLockUser, "~COLLABORATION", true) == 0;
                            bIsOtherCoworker = sLockUser.Length > 0 && string.Compare(sLockUser, "~DMD", true) == 0;

                            if (sLockUser.Length > 0 // is locked but...
                                && string.Compare(sLockUser, Application.User.UserName, true) != 0 // it's not locked by current user...
                                && !bIsCollaboration // or by global collaboration user ...
                                && !bIsOtherCoworker // or by global other coworker user ...
                            )
                            {
                                alertResult.Append(Application.LoadString("FILE_CHECKOUT_LIST", Application.User.Language));
                                alertResult.Replace("%1", Path.GetFileName(lses_di.GetFileName()));
                                alertResult.Replace("%2", Application.Item.GetFullNameFromUserName(sLockUser));
                                alertResult.Append(Environment.NewLine);
                            }
                            else if (sLockUser.Length > 0 & bIsOtherCoworker & bOnlyList) // Put the other coworker error into the list if onlylist = true
                            {
                                alertResult.Append(Application.LoadString("ITEM_CHECKED_OUT_BY_DMD_ERROR_ONLY_LIST", Application.User.Language));
                                alertResult.Replace("%1", Path.GetFileName(lses_di.GetFileName()));
                                alertResult.Append(Environment.NewLine);
                            }
                        }

                        if (bIsCollaboration)
                        {
                            // continue skips the result update below, so sResult keeps the value
                            // from the earlier blobs.
                            if (collaboration.SharedByCurrentUser(this.ItemKey))
                            {
                                // do nothing
                                continue;
                            }
                            else
                            {
                                // The collaboration error replaces any list built so far and ends
                                // the scan.
                                sResult = Application.LoadString("ITEM_CHECKED_OUT_ERROR", Application.User.Language);
                                break;

                            }
                        }
                        else if (bIsOtherCoworker & !bOnlyList)
                        {
                            // When the full alert is wanted, a "~DMD" lock also replaces the list
                            // and ends the scan.
                            sResult = Application.LoadString("ITEM_CHECKED_OUT_BY_DMD_ERROR", Application.User.Language);
                            break;
                        }

                        // sResult is rebuilt after each blob from the whole list so far. In full
                        // mode it is prefixed by the RESTRICT_FILE_CHECKOUT heading and a newline.
                        if (alertResult.Length > 0 && !bOnlyList)
                        {
                            sResult = Application.LoadString("RESTRICT_FILE_CHECKOUT", Application.User.Language) + Environment.NewLine + alertResult.ToString();
                        }
                        else
                        {
                            sResult = alertResult.ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            // Empty when there are no BLOB relations, no foreign locks, or an exception occurred.
            return sResult;
        }

        /// <summary>
        /// Calculates the planned legal end date (legal term + extension + postponements), whenever the item is a case.
        /// </summary>
        /// <param name="bExtendCase">Indicates if the calculation should take into account the extension term.</param>
        /// <param name="iExtendUntilDays">Relative extension from original deadline, if greater than -1.</param>
        /// <returns>bool</returns>
        public bool CalculatePlannedLegalEndDate(bool bExtendCase, int iExtendUntilDays = -1)
        {
            // Writes DATE2 as the start date plus the legal term (NUM1 of the container's metadata
            // item), plus the extension when BOL8 is set on the item or bExtendCase is true, plus
            // completed and active postponements. Example: NUM1 = 42, extension from NUM3 = 14,
            // completed postponements 7, active 0 gives the start date plus 63 days.
            bool res = false;
            try
            {
                // DOCUMENT_DATE is the start date. When it is empty, ConvertNullToDate gives
                // MinValue, which is replaced by the current date and time.
                DateTime dtPlannedEndDate = DornenoGlobal.ConvertNullToDate(this.ItemDataRow["DOCUMENT_DATE"]);
                if (dtPlannedEndDate == DateTime.MinValue)
                {
                    dtPlannedEndDate = DateTime.Now;
                }

                // Without a container or metadata book, only the postponements are added to the
                // start date.
                if (this.Container != null && this.Container.MetaDataBook != null && this.Container.MetaDataBook.ItemDataRow != null)
                {
                    // Get legal response term 
                    int iLegalResponseTerm = DornenoGlobal.ConvertNullToInt32(this.Container.MetaDataItem.ItemDataRow["NUM1"]);
                    dtPlannedEndDate = dtPlannedEndDate.AddDays(iLegalResponseTerm);

                    // Extension in case of cases
                    if (DornenoGlobal.ConvertNullToBool(this.ItemDataRow["BOL8"]) || bExtendCase)
                    {
                        // iExtendUntilDays 0 is used as given and adds nothing; only a negative
                        // value falls back to NUM3.
                        iLegalResponseTerm = iExtendUntilDays > -1 ? iExtendUntilDays : DornenoGlobal.ConvertNullToInt32(this.Container.MetaDataItem.ItemDataRow["NUM3"]);
                        dtPlannedEndDate = dtPlannedEndDate.AddDays(iLegalResponseTerm);
                    }
                }

                // Postponement term
                dtPlannedEndDate = dtPlannedEndDate.AddDays(GetSumOfCompletedPostponements(this.ItemKey));

                // Postponement term
                dtPlannedEndDate = dtPlannedEndDate.AddDays(this.Application.WorkFlow.GetActivePostponementTerm(this.ItemKey));


                // Set default planned legal end date
                this.ItemDataRow["DATE2"] = dtPlannedEndDate;

                // Returns false after an exception; DATE2 is then not set, because the write is
                // the last step.
                res = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return res;
        }

        /// <summary>
        /// Calculates service deadline (service term + postponement), whenever the item is a case.
        /// </summary>
        /// <param name="bExtendCase">Indicates if the calculation should take into account ExtensionUntil.</param>
        /// <param name="iExtendUntilDays">Relative extension from original deadline, if greater than -1.</param>
        /// <returns>bool</returns>
        public bool CalculatePlannedServiceEndDate(bool bExtendCase, int iExtendUntilDays = -1)
        {
            // Same calculation as the legal end date, but uses the service term NUM2 and writes
            // DATE1. The extension is added only when bExtendCase is true; BOL8 is not checked.
            // Example: NUM2 = 10, bExtendCase with iExtendUntilDays = 5, postponements 0 gives the
            // start date plus 15 days.
            bool res = false;
            try
            {
                DateTime dtPlannedEndDate = DornenoGlobal.ConvertNullToDate(this.ItemDataRow["DOCUMENT_DATE"]);
                if (dtPlannedEndDate == DateTime.MinValue)
                {
                    dtPlannedEndDate = DateTime.Now;
                }

                if (this.Container != null && this.Container.MetaDataBook != null && this.Container.MetaDataBook.ItemDataRow != null)
                {
                    // Get service response term 
                    int iServiceResponseTerm = DornenoGlobal.ConvertNullToInt32(this.Container.MetaDataItem.ItemDataRow["NUM2"]);
                    dtPlannedEndDate = dtPlannedEndDate.AddDays(iServiceResponseTerm);

                    // Extension in case of cases
                    if (bExtendCase)
                    {
                        iServiceResponseTerm = iExtendUntilDays > -1 ? iExtendUntilDays : DornenoGlobal.ConvertNullToInt32(this.Container.MetaDataItem.ItemDataRow["NUM3"]);
                        dtPlannedEndDate = dtPlannedEndDate.AddDays(iServiceResponseTerm);
                    }
                }

                // Postponement term
                dtPlannedEndDate = dtPlannedEndDate.AddDays(GetSumOfCompletedPostponements(this.ItemKey));

                // Postponement term
                dtPlannedEndDate = dtPlannedEndDate.AddDays(this.Application.WorkFlow.GetActivePostponementTerm(this.ItemKey));


                // Set only when every earlier step succeeds; otherwise false is returned and DATE1
                // is left as it was.
                this.ItemDataRow["DATE1"] = dtPlannedEndDate;

                res = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return res;
        }

        /// <summary>
        /// Updates the 'Afgehandelddatum' field based on this.IsProcessed
        /// </summary>
        public void CalculateHandledDate()
        {
            // Sets DATE5 to today when it is empty and the item is processed. It passes
            // DateTime.MinValue when DATE5 is filled and the item is not processed. In the other
            // two cases it writes nothing.
            try
            {
                DateTime? dateHandled = null; // initially, no update

                if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["DATE5"])) && this.IsProcessed)
                {
                    dateHandled = DateTime.Today;
                }
                else if (!string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(this.ItemDataRow["DATE5"])) && !this.IsProcessed)
                {
                    dateHandled = DateTime.MinValue;
                }

                if (dateHandled.HasValue)
                {
                    // Writes straight to the ITEM table with SQL, so this item's in-memory
                    // ItemDataRow["DATE5"] is not changed by this method.
                    string sql = "UPDATE ITEM SET DATE5 = " + m_App.DataConn.DateToSql(dateHandled.Value, true) + " WHERE ITEM_KEY =" + m_App.DataConn.SqlEncode(ItemKey);
                    m_App.DataConn.SqlExec(sql);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }

        /// <summary>
        /// For FOLDERFOLD relations, turns a role of the form "key|relationType" into a relation
        /// key. OptionalMutuallyExclusive roles map to the standard relation under STDCRELATIONS
        /// with NUM1 = '3'; other roles map to their first part. Other relation types and roles
        /// found in "|ALL|UNKNOWN|" come back unchanged.
        /// </summary>
        private string GetUpdatedCaseRelationKey(string sSelectedRole, string sItemRelType)
        {
            string sRelationTypeRoot = "|ALL|UNKNOWN|";
            // This is a substring test, so an empty role, "ALL", "UNKNOWN" or "|" all count as
            // root values and come back unchanged.
            if (String.Compare(sItemRelType, "FOLDERFOLD", true) == 0 && sRelationTypeRoot.IndexOf(sSelectedRole) == -1)
            {
                string[] sSelectedRoleArr = sSelectedRole.Split('|');
                if (sSelectedRole.Length > 0 && sSelectedRoleArr.Length > 1)
                {
                    // Parsed case-insensitively. A name that is not a member of the enum throws,
                    // and this method has no handler for it.
                    Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType ct = (Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType)Enum.Parse(typeof(Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType), sSelectedRoleArr[1], true);
                    if (sSelectedRole.Length > 0 && ct == Dorneno.EvdaBex.Ztc.CaseTypeRelation.CaseTypeRelationType.OptionalMutuallyExclusive)
                    {
                        // Haal de standaard defintitie op
                        string sStdCaseTypeRelKey = "SELECT ITEM_KEY FROM ITEM WHERE IT_PARENT_KEY='STDCRELATIONS' AND ITEM_DELETED IS NULL AND NUM1 ='3'";
                        // Uses the first matching standard relation key returned by the query.
                        sSelectedRole = Application.DataConn.SqlFirstString(sStdCaseTypeRelKey);
                    }
                    else
                    {
                        sSelectedRole = sSelectedRoleArr[0];
                    }
                }
            }
            return sSelectedRole;
        }

        /// <summary>
        /// Returns the keys of non-deleted ITEMREL rows of the given relation type. With bIsParent
        /// true, this item is the parent and sRelItemType filters the child type; otherwise this
        /// item is the child and sRelItemType filters the parent type. It returns an empty array
        /// when no rows match.
        /// </summary>
        private string[] GetItemRelKeys(string sRelItemType, string sRelType, bool bIsParent)
        {
            DornenoApp.Db.Index qSearchIndex;

            string sSql = "SELECT R.ITEMREL_KEY FROM ITEMREL R WHERE";
            if (bIsParent)
            {
                sSql += " R.PARENT_KEY = " + Application.DataConn.SqlEncode(ItemKey);
                sSql += " AND R.CHILD_TYPE = " + Application.DataConn.SqlEncode(sRelItemType);
                // The index hint and table alias passed with the query match the column this
                // item's key is filtered on.
                qSearchIndex = DornenoApp.Db.Index.xifitemrel_childkey;
            }
            else
            {
                sSql += " R.CHILD_KEY = " + Application.DataConn.SqlEncode(ItemKey);
                sSql += " AND R.PARENT_TYPE = " + Application.DataConn.SqlEncode(sRelItemType);
                qSearchIndex = DornenoApp.Db.Index.xifitemrel_parentkey;
            }
            sSql += "  AND R.RELTYPE_KEY = " + Application.DataConn.SqlEncode(sRelType);
            sSql += " AND R.ITEMREL_DELETED IS NULL";

            DataSet q = new DataSet();
            Application.DataConn.SqlQuery(q, "ITEMREL", new DornenoApp.SqlCommandParam() { Sql = sSql, IndexHint = qSearchIndex, TableAlias = "R" });

            // for local data allocation
            List<string> arrList = new List<string>();

            if (q.Tables.Count > 0 && q.Tables[0].Rows.Count > 0)
            {
                // Sized to the row count, since every row adds one key.
                arrList = new List<string>(q.Tables[0].Rows.Count);
                foreach (DataRow dr in q.Tables[0].Rows)
                {
                    arrList.Add(DornenoGlobal.ConvertNullAndTrim(dr["ITEMREL_KEY"]));
                }
            }

            return arrList.ToArray();
        }

        private KCS.Client.IKcsService KcsService
        {
            get
            {
                // Without a configured URL the service is cleared and null is returned, so callers
                // must allow for no service.
                if (string.IsNullOrEmpty(m_App.Config.KCSContactHistoryUrl))
                {
                    kcsService = null;
                }
                else
                {
                    // Reuses the client while the configured URL stays the same and creates a new
                    // one when the URL changes.
                    if (kcsService == null || kcsService.Url != m_App.Config.KCSContactHistoryUrl)
                    {
                        kcsService = new KCS.Client.KcsService(m_App.Config.KCSContactHistoryUrl);
                    }
                }
                return kcsService;
            }

        }

        String KcsSystemKey
        {
            get
            {
                // Cached per KCS system code, so a change of code uses a different cache entry.
                string sKey = string.Format("KCSSYSTEMKEY_{0}", m_App.Config.KCSSystemCode);
                string sSystemKey = Application.Cache.InMemoryCache[sKey] as string;
                // Empty or missing keys are not cached, so the dictionary lookup is repeated until
                // a key is found.
                if (string.IsNullOrEmpty(sSystemKey))
                {
                    var systemDict = Application.Item.GetSystemDictionaryByCode(m_App.Config.KCSSystemCode);
                    if (systemDict != null)
                    {
                        sSystemKey = systemDict["SYSTEM_KEY"];
                        Application.Cache.InMemoryCache[sKey] = sSystemKey;
                    }
                }
                return sSystemKey;
            }
        }

        /// <summary>
        /// Returns the item's KCS notes from the expiring cache, fetching them on a miss. Null
        /// results are not cached, so a failed fetch is tried again on the next call. It returns
        /// null after an exception.
        /// </summary>
        List<KcsNote> GetCachedKcsItemNotes()
        {
            List<KcsNote> externalNotes = null;
            try
            {
                string key = string.Format("KCSNOTES_{0}", ItemKey);
                externalNotes = Application.Cache.ExpiringCache.Get(key) as List<KcsNote>;
                if (externalNotes == null)
                {
                    externalNotes = GetKcsItemNotes();
                    if (externalNotes != null)
                    {
                        // Sliding expiration of one minute with no absolute expiry: the notes stay
                        // cached as long as they are read at least once a minute.
                        Application.Cache.ExpiringCache.Insert(key, externalNotes, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 1, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return externalNotes;
        }

    }
}
