/*
 * Installs email templates from embedded resources into the ALM-templates folder under the
 * application's DotRoot. Each "ALM-" resource is written as a hidden, read-only "standard-" copy
 * and as an editable user copy. The user copy is written only when it is missing or still matches
 * the old standard copy. Every written file is stamped with the assembly's last-write time, and
 * that timestamp is the version marker that decides when the standard copy is stale.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Dorneno.ML.LogCheck.DORRITIA
{
    public class EmailTemplate
    {
        internal const string TemplateFilePrefix = "ALM-";
        internal const string StandardFilePrefix = "standard-";
        const string TEMPLATE_SUBDIR = "ALM-templates";

        /// <summary>
        /// Returns true when a file was written, and false when nothing changed or an exception was
        /// traced. For example, "ALM-x.htm" gets the standard copy "standard-x.htm" beside it. A
        /// name without the prefix is written directly, with no user copy.
        /// </summary>
        internal static bool InstallFile(Assembly asm, string sResourceName, string sTemplateDir, string sFileName)
        {
            try
            {
                string sTargetFile = Path.Combine(sTemplateDir, sFileName);
                string sTargetFileUser = null;
                bool bInstallUserTemplate = false;
                if (sFileName.StartsWith(TemplateFilePrefix, StringComparison.InvariantCultureIgnoreCase))
                {   // User template shouldn't be overwritten
                    // unless it it the same as the current standard template
                    sTargetFileUser = sTargetFile;
                    sTargetFile = Path.Combine(sTemplateDir, StandardFilePrefix + sFileName.Substring(TemplateFilePrefix.Length));
                    // This check runs before the standard copy is rewritten, so it compares the
                    // user file with the previous standard copy. An unedited user file is upgraded
                    // and an edited one is kept. If no standard copy exists yet, FilesAreEqual
                    // gives false and an existing user file stays as it is.
                    bInstallUserTemplate = (!File.Exists(sTargetFileUser)) || FilesAreEqual(sTargetFile, sTargetFileUser);
                }
                DateTime tAssembly = File.GetLastWriteTimeUtc(asm.Location);
                // A gap of more than two seconds in either direction counts as stale. For example,
                // a standard copy 3 s older or 3 s newer than the assembly is rewritten.
                if (!File.Exists(sTargetFile) || Math.Abs(tAssembly.Subtract(File.GetLastWriteTimeUtc(sTargetFile)).TotalSeconds) > 2)
                {
                    WriteResourceToFile(asm, sResourceName, sTargetFile, tAssembly, true);
                    if (bInstallUserTemplate)
                    {
                        WriteResourceToFile(asm, sResourceName, sTargetFileUser, tAssembly, false);
                        System.Diagnostics.Trace.WriteLine("Updated template file: " + sTargetFileUser);
                    }
                    return true;
                }
                else if (sTargetFileUser != null && !File.Exists(sTargetFileUser))
                {
                    WriteResourceToFile(asm, sResourceName, sTargetFileUser, tAssembly, false);
                    System.Diagnostics.Trace.WriteLine("Updated template file: " + sTargetFileUser);
                    return true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Attributes are reset to Normal first because File.Create cannot overwrite a read-only
        /// file. The copy is then stamped with dtAsm, so the timestamp check in InstallFile treats
        /// it as current on the next run.
        /// </summary>
        static void WriteResourceToFile(Assembly asm, string sResourceName, string sFilePath, DateTime dtAsm, bool bMakeReadOnlyHidden)
        {
            if (File.Exists(sFilePath))
                File.SetAttributes(sFilePath, FileAttributes.Normal);
            using (Stream input = asm.GetManifestResourceStream(sResourceName))
            using (Stream output = File.Create(sFilePath))
            {
                input.Seek(0, SeekOrigin.Begin);
                input.CopyTo(output);
            }
            File.SetLastWriteTimeUtc(sFilePath, dtAsm);
            if (bMakeReadOnlyHidden)
                File.SetAttributes(sFilePath, FileAttributes.ReadOnly | FileAttributes.Hidden);
        }

        /// <summary>
        /// Compares the two files by the strings FileHash.GetHash returns, and gives false if
        /// either file is missing.
        /// </summary>
        static bool FilesAreEqual(string sFile1, string sFile2)
        {
            if (File.Exists(sFile1) && File.Exists(sFile2))
            {
                FileHash h1 = new FileHash( sFile1, true, false);
                FileHash h2 = new FileHash(sFile2, true, false);
                return (string.Compare(h1.GetHash(true), h2.GetHash(true)) == 0);
            }
            return false;
        }

        internal static string Directory(App app)
        {
            return Path.Combine(app.Config.DotRoot, TEMPLATE_SUBDIR);
        }

    }
}
