// Stand-in for the darrenjohnstone.net FileUpload module, which is not served here: the files a page posts are written by the controller's file processor (to a folder) and listed in its Status; the module's upload progress is not reported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;

namespace darrenjohnstone.net.FileUpload
{
    /// <summary>Where an uploaded file goes.</summary>
    public interface IFileProcessor
    {
        /// <summary>Stores the posted file; answers the name it is stored under.</summary>
        string Process(HttpPostedFile file);
    }

    /// <summary>Writes each uploaded file into OutputPath under its own file name.</summary>
    [Serializable]
    public class FileSystemProcessor : IFileProcessor
    {
        public string OutputPath { get; set; }

        public string Process(HttpPostedFile file)
        {
            string sFileName = Path.GetFileName(file.FileName);
            Directory.CreateDirectory(OutputPath);
            file.SaveAs(Path.Combine(OutputPath, sFileName));
            return sFileName;
        }
    }

    /// <summary>A file of the upload.</summary>
    public class UploadedFile
    {
        public UploadedFile(string sFileName)
        {
            FileName = sFileName;
        }

        public string FileName { get; private set; }
    }

    /// <summary>The files of the request's upload.</summary>
    public class UploadStatus
    {
        public List<UploadedFile> UploadedFiles { get; } = new List<UploadedFile>();

        /// <summary>The file the upload reached last (all are stored by the time the page reads it); null when none.</summary>
        public UploadedFile CurrentFile
        {
            get { return UploadedFiles.Count == 0 ? null : UploadedFiles[UploadedFiles.Count - 1]; }
        }
    }

    /// <summary>
    /// The page's upload: the processor set on the page is kept in the control state (kept also where the page turns
    /// view state off), so that the postback that carries the files hands them to it.
    /// </summary>
    public class DJUploadController : Control
    {
        private UploadStatus m_Status;
        private IFileProcessor m_Processor;

        /// <summary>The upload's progress bar and cancel button, which the page's script shows; kept as set.</summary>
        public bool ShowProgressBar { get; set; }
        public bool ShowCancelButton { get; set; }

        public IFileProcessor DefaultFileProcessor
        {
            get { return m_Processor; }
            set { m_Processor = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresControlState(this);
        }

        protected override object SaveControlState()
        {
            return m_Processor;
        }

        protected override void LoadControlState(object savedState)
        {
            m_Processor = savedState as IFileProcessor;
        }

        /// <summary>The files posted with this request, stored by the processor; null when the request posts none.</summary>
        public UploadStatus Status
        {
            get
            {
                if (m_Status == null)
                {
                    HttpRequest request = Context != null ? Context.Request : null;
                    IFileProcessor processor = DefaultFileProcessor;
                    if (request == null || processor == null || request.Files.Count == 0)
                    {
                        return null;
                    }
                    var status = new UploadStatus();
                    for (int i = 0; i < request.Files.Count; i++)
                    {
                        HttpPostedFile file = request.Files[i];
                        if (file == null || string.IsNullOrEmpty(file.FileName))
                        {
                            continue;
                        }
                        status.UploadedFiles.Add(new UploadedFile(processor.Process(file)));
                    }
                    m_Status = status;
                }
                return m_Status;
            }
        }
    }
}
