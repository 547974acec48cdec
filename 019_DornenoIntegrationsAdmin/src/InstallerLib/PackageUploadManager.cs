/*
 * Implements chunked package upload into the admin temp folder. StartUploadPackage creates an
 * empty file named after a new token, UploadPackageChunk appends bytes to it, and FinishUpload
 * releases the token to GetUploadedPackagePath and RemoveUploadedPackage. UploadLocalFile runs the
 * same sequence for a zip already on disk. Most methods log failures and return "" or false, but
 * GetUploadedPackagePath and RemoveUploadedPackage throw for an unknown token.
 */
using Dorneno.Integrations.Admin.Utility;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  /// <summary>
  /// Uploads move through two static maps keyed by token: in progress, then finished. Access to
  /// the Dictionary instances is synchronized across concurrent requests.
  /// </summary>
  public class PackageUploadManager
  {
    private static ILog logger = LogManager.GetLogger(typeof(PackageUploadManager));
    /// <summary>
    /// Both maps hold a token and its temp file path in memory only, so registrations do not
    /// outlive the process while their files stay on disk.
    /// </summary>
    private static Dictionary<string, string> uploadingPackages = new Dictionary<string, string>();
    private static Dictionary<string, string> uploadedPackages = new Dictionary<string, string>();
    private static readonly object syncRoot = new object();

    public static string GetUploadedPackagePath(string token)
    {
      string empty = string.Empty;
      lock (syncRoot)
      {
        if (uploadedPackages.ContainsKey(token))
          empty = uploadedPackages[token];
        else
          throw new ArgumentNullException(nameof (token), "Invalid token");
      }
      return empty;
    }

    /// <summary>
    /// The file is deleted before the token is forgotten; RemovePackage only logs delete errors, so
    /// the token is dropped even when the file remains.
    /// </summary>
    public static bool RemoveUploadedPackage(string token)
    {
      bool removed = false;
      lock (syncRoot)
      {
        if (uploadedPackages.ContainsKey(token))
        {
          PackageUploadManager.RemovePackage(uploadedPackages[token]);
          uploadedPackages.Remove(token);
        }
        else
          throw new ArgumentNullException(nameof (token), "Invalid token");
      }
      return removed;
    }

    /// <summary>
    /// Example: "pkg.ZIP" passes the case-insensitive extension check. The token is finished before
    /// copying so GetUploadedPackagePath can resolve its path; a failed copy removes the
    /// registration and the empty file, then the outer catch logs it and "" is returned. If
    /// StartUploadPackage fails, FinishUpload rejects its empty token and "" is returned as well.
    /// </summary>
    public static string UploadLocalFile(string filePath)
    {
      string uploadedToken = string.Empty;
      try
      {
        if (!System.IO.File.Exists(filePath))
          throw new ArgumentException("Provided file path is not valid");
        if (!Path.GetExtension(filePath).Equals(".zip", StringComparison.InvariantCultureIgnoreCase))
          throw new ArgumentException("Only zip files are supported.");
        string token = PackageUploadManager.StartUploadPackage();
        if (PackageUploadManager.FinishUpload(token))
        {
          string uploadedPackagePath = PackageUploadManager.GetUploadedPackagePath(token);
          try
          {
            // Overwrite is needed because StartUploadPackage already created the empty target
            // file.
            System.IO.File.Copy(filePath, uploadedPackagePath, true);
          }
          catch
          {
            PackageUploadManager.RemoveUploadedPackage(token);
            throw;
          }
          uploadedToken = token;
        }
      }
      catch (Exception ex)
      {
        logger.Error(ex);
      }
      return uploadedToken;
    }

    public static string StartUploadPackage()
    {
      string startedToken = string.Empty;
      try
      {
        // If the prerequisite check throws, no file or token is created and "" is returned.
        InstallUtil.CheckPrerequisite();
        // The "N" format gives 32 hex digits without hyphens, which also form the file name.
        string token = Guid.NewGuid().ToString("N");
        string path = Path.Combine(IntegrationAdminDBUtility.TempPath, token + ".zip");
        // The file is created empty and closed at once, so the existence check in WriteFileChunk
        // passes and the first chunk lands at offset 0.
        FileStream fileStream = System.IO.File.Create(path);
        fileStream.Close();
        fileStream.Dispose();
        lock (PackageUploadManager.syncRoot)
          PackageUploadManager.uploadingPackages.Add(token, path);
        startedToken = token;
      }
      catch (Exception ex)
      {
        PackageUploadManager.logger.Error(ex);
      }
      return startedToken;
    }

    public static bool UploadPackageChunk(string token, byte[] chunk)
    {
      bool Result = false;
      try
      {
        // The lock is held through the file write, so chunks from all uploads are written one at a
        // time, appended in the order they enter the lock.
        lock (PackageUploadManager.syncRoot)
        {
          if (!PackageUploadManager.uploadingPackages.ContainsKey(token))
            throw new ArgumentNullException(nameof (token), "Invalid token");
          Result = PackageUploadManager.WriteFileChunk(PackageUploadManager.uploadingPackages[token], chunk);
        }
      }
      catch (Exception ex)
      {
        PackageUploadManager.logger.Error(ex);
      }
      return Result;
    }

    public static bool FinishUpload(string token)
    {
      bool finished = false;
      try
      {
        lock (PackageUploadManager.syncRoot)
        {
          if (!PackageUploadManager.uploadingPackages.ContainsKey(token))
            throw new ArgumentNullException(nameof (token), "Invalid token");
          // No size or content check is made; an upload with no chunks finishes as an empty file.
          PackageUploadManager.uploadedPackages.Add(token, PackageUploadManager.uploadingPackages[token]);
          PackageUploadManager.uploadingPackages.Remove(token);
        }
        finished = true;
      }
      catch (Exception ex)
      {
        PackageUploadManager.logger.Error(ex);
      }
      return finished;
    }

    private static bool WriteFileChunk(string packagePath, byte[] chunk)
    {
      bool Result = false;
      try
      {
        if (!System.IO.File.Exists(packagePath))
          throw new InvalidOperationException("Specified file doesn't exist");
        if (chunk == null || chunk.Length == 0)
          throw new ArgumentNullException(nameof (chunk), "Provided package is null or empty");
        // Append mode adds at the end: chunks of 4 and 6 bytes leave a 10-byte file.
        using (FileStream fileStream = System.IO.File.Open(packagePath, FileMode.Append))
        {
          fileStream.Write(chunk, 0, chunk.Length);
        }
        Result = true;
      }
      catch (Exception ex)
      {
        PackageUploadManager.logger.Error(ex);
      }
      return Result;
    }

    private static void RemovePackage(string path)
    {
      try
      {
        if (!System.IO.File.Exists(path))
          return;
        System.IO.File.Delete(path);
      }
      catch (Exception ex)
      {
        PackageUploadManager.logger.Error(ex);
      }
    }
  }
}
