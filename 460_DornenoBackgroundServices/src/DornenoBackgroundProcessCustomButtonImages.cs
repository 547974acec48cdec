/*
 * Moves custom button image files from the common "custombuttonfiles" folder into the aspx site's
 * images folder. Work creates the app, loads the user, makes sure the target folder exists, and
 * then moves each source file whose name is not already present there. Done is set on both success
 * and failure; on failure the exception message becomes the status text.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.Generic;
using System.IO;

namespace Dorneno.BackgroundServices
{
    internal class DornenoBackgroundProcessCustomButtonImages : DornenoBackgroundProcess
    {
        public DornenoBackgroundProcessCustomButtonImages()
          : base(false)
        {
        }

        public override void Work()
        {
            try
            {
                // The app is created inside the try, so a failure to create it is reported through
                // the catch like any other error.
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);
                StatusText = "PROCESS CUSTOM BUTTON IMAGES";

                string sCustomButtonFilesOrgPath = System.IO.Path.Combine(m_App.Config.CommonPath, "custombuttonfiles");
                string sCustomButtonFilesCopyPath = System.IO.Path.Combine(m_App.Config.IndexAspPath, "aspxsite", "images");

                Console.WriteLine("Copying custom button files.");

                if (!DornenoFSO.DirectoryExists(sCustomButtonFilesCopyPath))
                {
                    DornenoFSO.CreateDirectory(sCustomButtonFilesCopyPath);
                }
                foreach (string sourceFilePath in DornenoFSO.GetFiles(sCustomButtonFilesOrgPath))
                {
                    // The file keeps its name (the icon's name the site asks for), on a file system that tells case too.
                    string targetPath = System.IO.Path.Combine(sCustomButtonFilesCopyPath, System.IO.Path.GetFileName(sourceFilePath));
                    // An existing target is never overwritten. The source file then stays where it
                    // is and is offered again on the next run.
                    if (!DornenoFSO.FileExists(targetPath))
                    {
                        Console.WriteLine(string.Format("Copying file: {0}", targetPath));
                        // MoveFile removes the source, so after a run the source folder holds only
                        // files whose name already existed at the target.
                        DornenoFSO.MoveFile(sourceFilePath, targetPath);
                    }
                }
                
                StatusText = "Done";
                StatusPercentage = 100;
                Done = true;
            }
            catch (Exception ex)
            {
                // A failure leaves StatusPercentage unchanged, and files moved before the error
                // stay moved.
                Console.WriteLine("Copying custom button files failed.");
                Trace.WriteLine(ex);
                StatusText = ex.Message;
                Done = true;
            }
        }

        public override string GetName() { return "PROCESS_CUSTOMBUTTON_IMAGES"; }
    }
}
