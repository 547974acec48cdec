/*
 * Wraps one stored template blob, selected by item key, for chunked upload and compressed download
 * through a folder on the web server. Setting Key, which the constructor also does, creates a new
 * BLOB object from GaltaNia and binds it to the key and application; FilePath asks that object for
 * its file name on first use. Upload appends raw chunks to a local file, and EndUpload then
 * gunzips it in place, passes it to UpdateTemplate and deletes it. Download copies a remote
 * template locally if needed, calls DornenoRtf.RemoveTemplate on it and writes a gzip copy into
 * the target folder; EndDownload charges that copy's size to daily usage and deletes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Web.UI.WebControls;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex.WebServices
{
    #region Templates
    public class Template
    {
        private string m_sItemKey;
        /// <summary>
        /// The empty string means the path has not been resolved yet, so FilePath calls
        /// GetFileName; an empty result is looked up again on each access.
        /// </summary>
        private string m_sTemplatePath = String.Empty;
        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Size in bytes of the gzip file written by the last successful Download.
        /// </summary>
        private long m_lDownloadFileSize;
        private IGaltaNiaBlob m_diTemplate;
        public string User;

        public Template(string sItemKey, Dorneno.DornenoApp.App app)
        {
            m_App = app;
            // Assigning through the property rather than the field runs InitObject, which copies
            // m_App, so m_App must be set first.
            Key = sItemKey;
        }

        public string FilePath
        {
            get
            {
                if (m_sTemplatePath.Equals(""))
                {
                    m_sTemplatePath = GetFileName();
                }
                return m_sTemplatePath;
            }
            set
            {
                m_sTemplatePath = value;
            }
        }

        public string Key
        {
            get
            {
                return m_sItemKey;
            }
            set
            {
                m_sItemKey = value;
                // Each key change replaces the blob object, but the cached path in m_sTemplatePath
                // is kept.
                InitObject(m_sItemKey);
            }
        }

        public long DownloadFileSize
        {
            get
            {
                return (m_lDownloadFileSize);
            }
        }

        private void InitObject(string sItemKey)
        {
            try
            {
                m_diTemplate = GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                m_diTemplate.ItemKey = sItemKey;
                m_diTemplate.Application = m_App;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Each chunk is appended to the end of the file, which is created if needed; lOffSet is
        /// not used, so chunks have to arrive in order and only once. Any I/O error returns false.
        /// </summary>
        public bool Upload(string sFilePath, byte[] btFile, long lOffSet)
        {
            try
            {
                using (FileStream fs = new FileStream(sFilePath, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    fs.Write(btFile, 0, btFile.Length);
                    fs.Flush();
                    fs.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string GetFileName()
        {
            return m_diTemplate.GetFileName();
        }

        /// <summary>
        /// The file is decompressed onto itself, so the uploaded chunks must together form one gzip
        /// stream; when the file is missing or decompression fails, nothing is updated and the file
        /// is kept.
        /// </summary>
        public void EndUpload(string sLocalFilePath)
        {
            if (File.Exists(sLocalFilePath))
            {
                if (Decompress(sLocalFilePath, sLocalFilePath))
                {
                    m_diTemplate.UpdateTemplate(sLocalFilePath);
                    File.Delete(sLocalFilePath);
                }
            }
        }

        public string Download(string MapPath, ref string sExeceptionMessage)
        {
            try
            {
                if (!Directory.Exists(MapPath))
                {
                    Directory.CreateDirectory(MapPath);
                }

                string sTemplatePath = FilePath;
                string sShortTemplateFile = Path.GetFileName(sTemplatePath);
                string sTargetFile = DornenoGlobal.AssemblePath(MapPath, sShortTemplateFile);
                try
                {
                    // A missing DotRoot setting or a missing source file ends the download with a
                    // localized message in sExeceptionMessage and an empty result; for
                    // FILENOTFOUND, [%1] in the message is replaced by the path in brackets.
                    if (m_App.Config.DotRoot.Length == 0)
                    {
                        sExeceptionMessage = Resources.LoadString("DOTROOTNOTCONFIGURED");
                        return (String.Empty);
                    }
                    if (!DornenoFSO.FileExists(sTemplatePath))
                    {
                        sExeceptionMessage = Resources.LoadString("FILENOTFOUND");
                        sExeceptionMessage = sExeceptionMessage.Replace("[%1]", "[" + sTemplatePath + "]");
                        return (String.Empty);
                    }
                    if (DornenoFSO.IsRemote(sTemplatePath))
                    {
                        // The remote template is copied to the target path, and Compress later
                        // overwrites that same path with gzip data; this works because Compress
                        // reads the whole source and closes it before creating the target.
                        DornenoFSO.CopyFile(sTemplatePath, sTargetFile);
                        sTemplatePath = sTargetFile;
                    }
                    DornenoRtf.RemoveTemplate(sTemplatePath, "evdabex.dot");
                }
                catch (Exception exc)
                {
                    // Errors in this block are only traced; compression is still attempted on
                    // whichever path sTemplatePath holds at that point.
                    Trace.WriteLine(exc);
                }
                if (Compress(sTemplatePath, sTargetFile))
                {
                    FileInfo fiTarget = new FileInfo(sTargetFile);

                    m_lDownloadFileSize = fiTarget.Length;

                    return (sShortTemplateFile);
                }
                else
                {
                    return ("");
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                return ("");
            }
        }

        public void EndDownload(string MapPath)
        {
            // The size of the compressed copy is counted as a MetaDataDownload; when the usage
            // check refuses it, no usage is recorded, but the file is still deleted.
            long lFileSize = DornenoFSO.FileLength(Path.Combine(MapPath, Path.GetFileName(FilePath)));
            
            if (Dorneno.TorraDex.CommonShared.DornenoApp.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.MetaDataDownload, lFileSize))
            {
                m_App.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.MetaDataDownload, lFileSize);
            }

            string sShortTemplateFile = Path.GetFileName(FilePath);
            File.Delete(Path.Combine(MapPath, sShortTemplateFile));
        }

        public bool Compress(String sSourceFile, String sTargetFile)
        {
            bool bSucceeded = false;

            FileStream SourceFile = null;
            FileStream TargetFile = null;
            GZipStream Compressor = null;

            try
            {
                SourceFile = File.OpenRead(sSourceFile);
                byte[] Buffer;
                // The whole source is held in memory, and a single Read call is relied on to fill
                // the buffer.
                Buffer = new byte[SourceFile.Length];

                SourceFile.Read(Buffer, 0, Buffer.Length);
                SourceFile.Close();

                TargetFile = new FileStream(sTargetFile, FileMode.Create, FileAccess.Write, FileShare.Write);
                // With leaveOpen set to true, closing Compressor flushes the gzip trailer but
                // leaves TargetFile open, so TargetFile is closed on its own afterwards.
                Compressor = new GZipStream(TargetFile, CompressionMode.Compress, true);
                Compressor.Write(Buffer, 0, Buffer.Length);
                Compressor.Close();
                TargetFile.Close();
                bSucceeded = true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                if (Compressor != null) Compressor.Close();
                if (SourceFile != null) SourceFile.Close();
                if (TargetFile != null) TargetFile.Close();
            }
            return (bSucceeded);
        }

        public bool Decompress(String sSourceFile, String sTargetFile)
        {
            bool bSucceeded = false;

            FileStream SourceFile = null;
            FileStream TargetFile = null;
            GZipStream Decompressor = null;

            try
            {
                SourceFile = File.OpenRead(sSourceFile);
                byte[] Buffer;
                byte[] BufferLength = new byte[4];
                Decompressor = new GZipStream(SourceFile, CompressionMode.Decompress, false);
                // The last four bytes of a gzip file hold the uncompressed length, stored
                // little-endian, and BitConverter reads them in machine byte order. Example:
                // trailer bytes 00 10 00 00 give 4096 on a little-endian machine.
                SourceFile.Position = SourceFile.Length - 4;
                SourceFile.Read(BufferLength, 0, 4);
                int intLength = BitConverter.ToInt32(BufferLength, 0);
                // Rewinding before the first Decompressor.Read makes the gzip stream start at its
                // header.
                SourceFile.Position = 0;
                Buffer = new byte[intLength];
                int iTotalRead = 0;
                // GZipStream.Read may return fewer bytes than requested, so reading loops until
                // the buffer is full or the stream ends.
                while (iTotalRead < Buffer.Length)
                {
                    int iRead = Decompressor.Read(Buffer, iTotalRead, Buffer.Length - iTotalRead);
                    if (iRead == 0) break;
                    iTotalRead += iRead;
                }
                // The source is closed before the target is created with FileMode.Create, which
                // lets EndUpload pass the same path as both source and target.
                SourceFile.Close();

                TargetFile = new FileStream(sTargetFile, FileMode.Create, FileAccess.Write);
                TargetFile.Write(Buffer, 0, Buffer.Length);
                TargetFile.Close();
                bSucceeded = true;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
                if (Decompressor != null) Decompressor.Close();
                if (SourceFile != null) SourceFile.Close();
                if (TargetFile != null) TargetFile.Close();
            }
            return (bSucceeded);
        }

    }
    #endregion
}
