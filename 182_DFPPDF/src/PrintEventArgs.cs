using System;

namespace DFPPDF
{
    /// <summary>
    /// The file a printer event is about: the source file, its folder and the PDF written for it.
    /// </summary>
    public class PrintEventArgs : EventArgs
    {
        public PrintEventArgs()
        {
        }

        public PrintEventArgs(string currentDirectory, string filename, string outputFile)
        {
            CurrentDirectory = currentDirectory;
            Filename = filename;
            OutputFile = outputFile;
        }

        public string CurrentDirectory { get; set; }

        public string Filename { get; set; }

        public string OutputFile { get; set; }

        /// <summary>Set by the handler when the file is a scan.</summary>
        public bool IsScan { get; set; }
    }
}
