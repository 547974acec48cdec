using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DFPPDF;

namespace EvdaBex
{
    /// <summary>
    /// A converter run on the printer thread: converts each file of the source folder (and, for a
    /// full job, of its subfolders) to a PDF in the same place under the target folder, named
    /// after the file with its original extension ("letter.docx" gives "letter.docx.pdf" with the
    /// separator "."), and raises an event for each step. A converted source file is removed.
    /// </summary>
    public abstract class DornenoPrinter : IDornenoPrinter
    {
        protected DornenoPrinter(string sSourcePath, string sTargetPath)
        {
            SourcePath = sSourcePath;
            TargetPath = sTargetPath;
        }

        public event DFPPDFHandler OnPrintEvent;

        public string SourcePath { get; }

        public string TargetPath { get; }

        public bool ConvertMsgToPdf { get; set; }

        public bool ConvertEmlToPdf { get; set; }

        public string EmailHeaderStrings { get; set; }

        /// <summary>Extensions (without dot, separated by ';', ',' or '|') that are left alone.</summary>
        public string PdfConversionSkipFileExtensions { get; set; }

        public string OriginalExtensionSeparator { get; set; } = ".";

        private volatile bool m_bStop;

        public void StartPrinting()
        {
            Convert(true);
        }

        public void StartPrintingSingle()
        {
            Convert(false);
        }

        public virtual void TearDown()
        {
            m_bStop = true;
        }

        public virtual bool CanConvertToPdf(string sExt)
        {
            string ext = (sExt ?? string.Empty).TrimStart('.').ToLowerInvariant();
            if (ext.Length == 0 || IsSkipped(ext))
                return false;
            if (ext == "msg")
                return ConvertMsgToPdf;
            if (ext == "eml")
                return ConvertEmlToPdf;
            return CanConvert(ext);
        }

        /// <summary>Whether this converter reads files with the extension (lower case, no dot).</summary>
        protected abstract bool CanConvert(string sExt);

        /// <summary>Writes the PDF of the source file; the source is deleted afterwards when asked.</summary>
        public abstract bool SaveAsPDF(string sSourceFile, string sTargetFile, bool bDeleteSource);

        private bool IsSkipped(string ext)
        {
            return (PdfConversionSkipFileExtensions ?? string.Empty)
                .Split(new[] { ';', ',', '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(s => string.Equals(s.Trim().TrimStart('.'), ext, StringComparison.OrdinalIgnoreCase));
        }

        private void Raise(PDFEventType eventType, PrintEventArgs e)
        {
            OnPrintEvent?.Invoke(eventType, e);
        }

        private void Convert(bool bSubFolders)
        {
            m_bStop = false;
            Raise(PDFEventType.OnConversionStart, new PrintEventArgs(SourcePath, null, null));
            ConvertFolder(SourcePath, TargetPath, bSubFolders);
            Raise(PDFEventType.OnConversionComplete, new PrintEventArgs(SourcePath, null, null));
        }

        private void ConvertFolder(string sSource, string sTarget, bool bSubFolders)
        {
            Raise(PDFEventType.OnDirectoryChanged, new PrintEventArgs(sSource, null, null));
            Directory.CreateDirectory(sTarget);
            foreach (string sFile in Directory.GetFiles(sSource))
            {
                if (m_bStop)
                    return;
                ConvertFile(sSource, sFile, sTarget);
            }
            if (bSubFolders)
                foreach (string sDir in Directory.GetDirectories(sSource))
                    ConvertFolder(sDir, Path.Combine(sTarget, Path.GetFileName(sDir)), true);
            Raise(PDFEventType.OnDirectoryConverted, new PrintEventArgs(sSource, null, null));
        }

        private void ConvertFile(string sFolder, string sFile, string sTarget)
        {
            string sExt = Path.GetExtension(sFile).TrimStart('.');
            if (!CanConvertToPdf(sExt))
                return;
            string sOutput = Path.Combine(sTarget, Path.GetFileNameWithoutExtension(sFile) + OriginalExtensionSeparator + sExt + ".pdf");
            var e = new PrintEventArgs(sFolder, Path.GetFileName(sFile), sOutput);
            if (new FileInfo(sFile).Length == 0)
            {
                Raise(PDFEventType.OnEmptyFile, e);
                return;
            }
            Raise(PDFEventType.OnFilePrint, e);
            bool bOk;
            try
            {
                bOk = SaveAsPDF(sFile, sOutput, true);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                bOk = false;
            }
            // A converted file is named by its full path (as its caller, 401, looks it up at the end); the other events
            // name it in CurrentDirectory.
            Raise(bOk ? PDFEventType.OnFilePrintedSuccessfully : PDFEventType.OnFilePrintFail, bOk ? new PrintEventArgs(sFolder, sFile, sOutput) : e);
        }
    }
}
