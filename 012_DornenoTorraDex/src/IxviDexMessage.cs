/*
 * Wraps a stored email item. It loads an EmailMessage by item key, takes its parsed IMessage, and
 * exposes the recipients, sender, subject, date, bodies, raw file and attachments. The first
 * constructor traces and swallows load failures, which can leave the message null. The second
 * constructor lets failures propagate. AttachmentsCount, GetHtml and Attachments check for a null
 * message, but the other message-based getters use it directly. Attachments are wrapped lazily in
 * a nested list that supports lookup by position or by CID/file name. That list also gives display
 * names and ListItem entries for attachments that are not marked related.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.IxviDex;
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    public class IxviDexMessage
    {
        string         m_sItemKey;
        EmailMessage   m_eml;
        IMessage       m_msg;
        /// <summary>
        /// -1 means not yet computed; after the first read the value is cached, including the 0
        /// used on failure.
        /// </summary>
        int            m_AttachmentsCount = -1;
        IxviDexAttachmentList m_Attachments;

        /// <summary>
        /// Uses the shared Common.DornenoApp; any failure is traced, and fields not yet assigned
        /// stay null.
        /// </summary>
        public IxviDexMessage(string sItemKey, HttpContext context, string sPreviewFileGuid = "")
        {
            try
            {
                m_sItemKey  = sItemKey;
                m_eml       = new EmailMessage(Common.DornenoApp, sItemKey, context);
                m_eml.PreviewFileGuid = sPreviewFileGuid;
                m_msg       = m_eml.GetMessage();
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// No HTTP context is passed, and load exceptions reach the caller.
        /// </summary>
        public IxviDexMessage(App oApp, string sItemKey)
        {
            m_sItemKey = sItemKey;
            m_eml = new EmailMessage(oApp, sItemKey, null);
            m_msg = m_eml.GetMessage();
        }

        public string[] TO
        {
            // Two addresses "a" and "b" give ["a","b"]; with no addresses, splitting the empty
            // string gives [""], one empty element.
            get { return GetEmailAddresses(m_msg.To).Split(';'); }
        }

        public string[] CC
        {
            get { return GetEmailAddresses(m_msg.Cc).Split(';'); }
        }

        /// <summary>
        /// Each entry is cast to Address, and double quotes are removed from its text before
        /// joining with ";".
        /// </summary>
        static string GetEmailAddresses(ArrayList alAddresses)
        {
            string s = string.Empty;
            foreach (object o in alAddresses)
            {
                Address addr = o as Address;
                if (s.Length > 0)
                {
                    s += ";";
                }
                s += addr.ToString().Replace("\"", string.Empty);
            }

            return s;
        }

        public string From
        {
            get { return m_msg.From.ToString().Replace("\"", string.Empty); }
        }

        public string Subject
        {
            get { return m_msg.Subject; }
        }

        public System.DateTime ReceivedDate
        {
            get { return m_msg.MessageDate; }
        }

        public string TextBody
        {
            get
            {
                return m_msg.TextMessage;
            }
        }
        
        public int AttachmentsCount
        {
            get
            {
                try
                {
                    if (m_AttachmentsCount == -1)
                    {
                        m_AttachmentsCount = m_msg == null ? 0 : m_msg.Attachments.Count;
                    }
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                    m_AttachmentsCount = 0;
                }
                return m_AttachmentsCount;
            }
        }

        public string FileName
        {
            get { return m_eml.Filename; }
        }

        public bool FileExists
        {
            get { return m_eml.FileExists; }
        }

        public byte[] FileData
        {
            // Fetched through GetEmlData on every read; it is not cached.
            get { return m_eml.GetEmlData(); }
        }

        public string GetHtml(bool bNoBodyTag, bool bInlineImageAsDataURI=false)
        {
            try
            {
                if (m_msg != null)
                {
                    // Returns the corrected HTML, passing the item key, both flags and the message
                    // attachments; the result is an empty string when there is no message or the
                    // call fails.
                    return EmailMessage.CorrectMailHtml(m_msg.HtmlMessage, m_sItemKey, bNoBodyTag, bInlineImageAsDataURI, m_msg.Attachments);
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return string.Empty;
        }

        public IIxviDexAttachmentList Attachments
        {
            get
            {
                try
                {
                    // Built once; while the message is null the field stays null and null is
                    // returned.
                    if (m_Attachments == null && m_msg != null)
                    {
                        m_Attachments = new IxviDexAttachmentList(m_msg.Attachments);
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }

                return m_Attachments;
            }
        }

        internal IMessage Message
        {
            get { return m_msg; }
        }

        class IxviDexAttachmentList : IIxviDexAttachmentList
        {
            class IxviDexAttachment : IIxviDexAttachment
            {
                Attachment  m_att;
                /// <summary>
                /// Position in the list after null entries were removed, matching the int indexer
                /// and the "A=" list values.
                /// </summary>
                int         m_iIndex;

                public IxviDexAttachment(Attachment att, int iIndex)
                {
                    m_att = att;
                    m_iIndex = iIndex;
                }

                #region IIxviDexAttachment Members

                public bool IsRelated 
                {
                    get { return m_att.IsRelated; }
                }

                public string FileName 
            {
                    get { return m_att.FileName; }
                }

                public byte[] FileData 
            {
                    get { return m_att.FileData; }
                }

                public string CID 
            {
                    get{ return m_att.CID; }
                }

                public int Index
                {
                    get { return m_iIndex; }
                }

                #endregion
            }

            IxviDexAttachment[] m_aAttachments;

            public IxviDexAttachmentList(ArrayList att)
            {
                // When the list is null or empty, m_aAttachments stays null, so Count is 0, List
                // is null and Names is empty.
                if (att != null && att.Count > 0)
                {
                    // Null entries are removed from the passed list itself, walking backwards so
                    // RemoveAt does not shift unvisited items; [A,null,B] becomes [A,B] with
                    // indexes 0 and 1.
                    for (int i = att.Count - 1; i >= 0; i--)
                    {
                        if (att[i] == null)
                        {
                            att.RemoveAt(i);
                        }
                    }

                    m_aAttachments = new IxviDexAttachment[att.Count];
                    for (int i = 0; i < att.Count; i++)
                        m_aAttachments[i] = new IxviDexAttachment((Attachment)att[i], i);
                }
            }

            #region IIxviDexAttachmentList Members

            public int Count
            {
                get
                {
                    if (m_aAttachments != null)
                        return m_aAttachments.Length;
                    return 0;
                }
            }

            public ListItem[] List
            {
                get
                {
                    if (m_aAttachments != null)
                    {
                        ArrayList alList = new ArrayList();
                        for (int i = 0; i < m_aAttachments.Length; i++)
                        {
                            // Related attachments are left out, so ListItem values use positions
                            // in the full array and may skip numbers.
                            if (!m_aAttachments[i].IsRelated)
                            {
                                string sName = m_aAttachments[i].FileName;
                                string sValue = m_aAttachments[i].CID;

                                // An attachment at position 2 without a CID gets value "A=2"; one
                                // with CID "img1" gets "CID=img1".
                                if (string.IsNullOrEmpty(sValue))
                                    sValue = "A=" + i.ToString();
                                else
                                    sValue = "CID=" + sValue;

                                alList.Add(new ListItem(sName, sValue));
                            }
                        }

                        // Null, not an empty array, is returned when every attachment is related.
                        if (alList.Count > 0)
                            return (ListItem[])alList.ToArray(typeof(ListItem));
                    }
                    return null;
                }
            }

            public string Names 
            {
                get
                {
                    string s = string.Empty;
                    if (m_aAttachments != null)
                    {
                        for (int i = 0; i < m_aAttachments.Length; i++)
                        {
                            if (!m_aAttachments[i].IsRelated)
                            {
                                // Names are joined with "; ", for example "a.pdf; b.doc".
                                if (s.Length > 0)
                                    s += "; ";
                                s += m_aAttachments[i].FileName;
                            }
                        }
                    }
                    return s;
                }
            }

            public IIxviDexAttachment this[string CID]
            {
                get 
                {
                    if (m_aAttachments != null)
                    {
                        // Each attachment is tested on CID, then on file name, ignoring case, and
                        // the first match wins; an earlier attachment's file name therefore beats
                        // a later attachment's CID.
                        foreach (IxviDexAttachment dma in m_aAttachments)
                        {
                            if (dma.CID != null && string.Compare(dma.CID, CID, true) == 0)
                                return dma;
                            if (dma.FileName != null && string.Compare(dma.FileName, CID, true) == 0)
                                return dma;
                        }
                    }
                    return null;
                }
            }

            public IIxviDexAttachment this[int Index]
            {
                get 
                {
                    // Out-of-range positions return null instead of throwing.
                    if (m_aAttachments != null && Index >= 0 && m_aAttachments.Length > Index)
                        return m_aAttachments[Index];
                    return null;
                }
            }

            #endregion
        }
    }
}
