/*
 * Holds a user's attachment choices for a save and turns byte counts into short KB or MB strings.
 * Each AttachmentSelection formats its own size through the shared static formatter.
 * AttachmentsData re-totals the selected sizes when MailSaveMode is 1 and uses its stored
 * TotalSize otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Dorneno.Office.AddIn.Model
{
    public class AttachmentSelection
    {
        public string FileName;
        public string FileKey;
        public string Extension;
        public string ChangedName;
        public int Size;
        public bool Selected;

        public string GetFormattedSize()
        {
            return " (" + AttachmentsData.GetFormattedSize(this.Size) + ")";
        }

        public string GetFileName()
        {
            // ChangedName wins over FileName, and Extension is appended only when the name does
            // not already end with it, ignoring case: "report" with ".PDF" becomes "report.PDF",
            // while "report.pdf" is left as is.
            string fileName = string.IsNullOrEmpty(this.ChangedName) ? this.FileName : this.ChangedName;
            if (!string.IsNullOrEmpty(this.Extension) && !fileName.EndsWith(this.Extension, StringComparison.InvariantCultureIgnoreCase))
            {
                fileName += this.Extension;
            }
            // Path.GetFileName drops any directory part, so only the bare file name is returned.
            return Path.GetFileName(fileName);
        }
    }

    public class AttachmentsData
    {
        public int MailSaveMode;
        public int FileSaveMode;
        public int FilesCount;
        public int TotalSize;
        public string ItemKey;

        public string FileDescription;

        public AttachmentSelection[] Attachments;

        public string MID;

        /// <summary>
        /// The input is taken as bytes and is always divided by 1024, so small values still show as
        /// KB: 2,621,440 becomes 2560 KB and then 2.5 MB, and 512,000 becomes 500 KB rounded to a
        /// whole number. Values under 100 keep one decimal.
        /// </summary>
        public static string GetFormattedSize(int iSize)
        {
            string unit = "KB";
            double size = iSize;
            try
            {
                size /= 1024;
                if (size >= 1024)
                {
                    size /= 1024;
                    unit = "MB";
                }
                if (size >= 100)
                {
                    size = Math.Round(size);
                }
                else
                {
                    size = Math.Round(size, 1);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return size.ToString() + " " + unit;
        }

        public string GetFormattedSize()
        {
            // In mode 1 the stored TotalSize is overwritten with the sum of the selected
            // attachments' sizes. In other modes it is formatted as stored.
            if (this.MailSaveMode == 1)
            {
                this.TotalSize = 0;
                if (this.Attachments != null)
                {
                    foreach (AttachmentSelection selection in this.Attachments)
                    {
                        if (selection.Selected)
                        {
                            this.TotalSize += selection.Size;
                        }
                    }
                }
            }
            return GetFormattedSize(this.TotalSize);
        }
    }
}
