/*
 * Interfaces for a set of file attachments, each with a name, data, a CID and an index, which can
 * be looked up by either CID or index.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Summary description for IIxviDexAttachment.
    /// </summary>
    public interface IIxviDexAttachment
    {
        string FileName { get; }
        byte[] FileData { get; }
        string CID { get; }
        int Index { get; }
        bool IsRelated { get; }
    }

    /// <summary>
    /// Summary description for IIxviDexAttachmentList
    /// </summary>
    public interface IIxviDexAttachmentList
    {
        int Count { get; }
        ListItem[] List { get; }
        string Names { get; }
        /// <summary>
        /// There are two lookups: this one by CID, the next one by Index.
        /// </summary>
        IIxviDexAttachment this[string CID] { get; }
        IIxviDexAttachment this[int Index] { get; }
    }
}
