/*
 * Packs files into a zip archive and unpacks a zip archive into a folder, using SharpZipLib
 * streams. ZipFolder collects every file under a folder, including subfolders, and hands the list
 * to WriteZipFile. WriteZipFile checks all arguments before it creates the output, and stores each
 * file under its bare name, so the folder layout is not kept. UnZipFile resolves its target
 * relative to the zip file's own directory. It streams each entry out, skipping entries that
 * resolve outside that target and, unless overwriting is asked for, files that already exist. Any
 * exception during extraction is returned as false instead of being thrown.
 */
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace Dorneno.Integrations.Admin.Utility.InstallManager
{
    public static class FileCompressor
    {
        /// <summary>
        /// Extracts without overwriting existing files and returns false on any failure.
        /// </summary>
        public static bool UnZipFile(string InputPathOfZipFile, string destinationPath)
        {
            return UnZipFile(InputPathOfZipFile, destinationPath, false);
        }
        public static void ZipFolder(string source, string destination)
        {
            string[] filenames = Directory.GetFiles(source, "*.*", SearchOption.AllDirectories);

            // Level 3 sits on the 0 to 9 scale that WriteZipFile checks.
            WriteZipFile(filenames, destination, 3);
        }
        /// <summary>Writes a Set of Files to a Zip File</summary>
        /// <param name="filesToZip">Set of Files to Zip</param>
        public static void WriteZipFile(string[] filesToZip, string path, int compression)
        {
            // All checks run before File.Create, so a bad argument leaves no empty or partial
            // archive behind.
            if (compression < 0 || compression > 9)
                throw new ArgumentException("Invalid compression rate.");

            // Only the folder that will hold the archive must exist; the archive file itself is
            // created or replaced.
            if (!Directory.Exists(new FileInfo(path).Directory.ToString()))
                throw new ArgumentException(@"The Path does not exist.");

            foreach (String fileToZip in filesToZip)
                if (!File.Exists(fileToZip))
                    throw new ArgumentException(String.Format("The File{0}does not exist!", fileToZip));

            Crc32 crc = new Crc32();
            ZipOutputStream stream = new ZipOutputStream(File.Create(path));
            try
            {
            stream.SetLevel(compression);

            for (int i = 0; i < filesToZip.Length; i++)
            {
                // Only the file name is stored, so two files named the same in different
                // subfolders become entries with the same name.
                ZipEntry entry = new ZipEntry(Path.GetFileName(filesToZip[i]));

                // The entry time is the moment of zipping, not the file's own modification time.
                entry.DateTime = DateTime.Now;

                using (FileStream fs = File.OpenRead(filesToZip[i]))
                {
                    // The whole file is held in memory because its size and CRC are set on the
                    // entry before PutNextEntry writes the entry header.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    entry.Size = fs.Length;
                    fs.Close();

                    // One Crc32 instance is reused for every entry, so it must be reset first;
                    // otherwise each CRC would also cover the bytes of the earlier files.
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;

                    stream.PutNextEntry(entry);
                    stream.Write(buffer, 0, buffer.Length);
                }
            }
            // Finish writes the archive's closing directory. Close in the finally block releases
            // the output file even when an entry throws.
            stream.Finish();
            }
            finally
            {
                stream.Close();
            }
        }

        public static bool UnZipFile(string InputPathOfZipFile, string destinationPath, bool overWrite)
        {
            // A zip path that does not exist is not treated as an error: nothing is extracted and
            // true is returned.
            bool Result = true;
            try
            {
                if (File.Exists(InputPathOfZipFile))
                {
                    // Path Combine for Destimation folder
                    string Parent = Path.Combine(Path.GetDirectoryName(InputPathOfZipFile), destinationPath);
                    // Path.Combine makes a relative target such as "out" for C:\pkg\a.zip become
                    // C:\pkg\out, while an absolute target is used as given.
                    if (!Directory.Exists(Parent))
                    {
                        Directory.CreateDirectory(Parent);
                    }

                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(InputPathOfZipFile)))
                    {
                        ZipEntry theEntry;
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            if (theEntry.IsDirectory)
                            {
                                // Entry names are joined with a backslash, and IsInsideFolder then
                                // skips names such as "..\x" whose full path leaves Parent.
                                string dirs = Parent + "\\" + theEntry.Name;
                                if (!IsInsideFolder(Parent, dirs))
                                    continue;
                                if (!Directory.Exists(dirs))
                                {
                                    Directory.CreateDirectory(dirs);
                                }
                            }
                            else
                            {
                                if (theEntry.Name != String.Empty)
                                {
                                    string inComingFiles = Parent + "\\" + theEntry.Name;
                                    if (!IsInsideFolder(Parent, inComingFiles))
                                        continue;
                                    // When overWrite is false the entry is skipped, and
                                    // GetNextEntry moves past its unread data.
                                    if (File.Exists(inComingFiles))
                                    {
                                        if (overWrite)
                                            File.Delete(inComingFiles);
                                        else
                                            continue;
                                    }
                                    // File entries can appear without a separate directory entry,
                                    // so each file's parent folders are created here.
                                    Directory.CreateDirectory(Path.GetDirectoryName(inComingFiles));
                                    using (FileStream streamWriter = File.Create(inComingFiles))
                                    {
                                        int size = 2048;
                                        byte[] data = new byte[2048];
                                        while (true)
                                        {
                                            // The input stream yields only the current entry's
                                            // data and returns 0 at its end, which ends the copy
                                            // loop.
                                            size = s.Read(data, 0, data.Length);
                                            if (size > 0)
                                                streamWriter.Write(data, 0, size);
                                            else
                                                break;
                                        }

                                        streamWriter.Close();
                                    }
                                }
                            }
                        }
                        s.Close();
                    }
                }
            }
            catch (Exception exp)
            {                
                // Files already written before the failure stay on disk.
                Result = false;
            }
            return Result;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator stops C:\out from matching C:\output\x. The comparison
            // ignores case, as Windows paths do.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
