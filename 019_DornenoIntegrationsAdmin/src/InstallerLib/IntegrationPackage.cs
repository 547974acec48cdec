/*
 * Loads an integration package from an upload token, a zip or folder path, or raw metadata XML,
 * and parses its .ixml metadata into IntegrationMetadata. A zip is unpacked into a folder beside
 * it, a folder path is used as it is, and the first .ixml file there is deserialized with
 * XmlSerializer. Construction runs Extract before Load, so a missing path, a bad zip or unreadable
 * metadata throws out of the factory methods. GetStatus compares the package version with the
 * version installed for an instance.
 */
using Dorneno.Integrations.Admin.Dtos;
using Dorneno.Integrations.Admin.InstallerLib;
using Dorneno.Integrations.Admin.Utility;
using log4net;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Integrations.Admin.InstallerLib
{
  public class IntegrationPackage
  {
    private static ILog logger = LogManager.GetLogger(typeof(IntegrationPackage));
    /// <summary>
    /// The suffix check in Extract is case-sensitive, so a path ending in ".ZIP" is treated as a
    /// folder and fails unless such a directory exists.
    /// </summary>
    private const string PACKAGE_EXTENTION = ".zip";
    private string packageFolderPath = string.Empty;
    private string packageZipPath = string.Empty;

    private Dorneno.Integrations.Admin.IXML.IntegrationMetadata metaData = null;
    private string metadataXml = string.Empty;
    /// <summary>
    /// Set only by LoadByToken; DeletePackage uses it to release the upload registration.
    /// </summary>
    private string token = string.Empty;

    public Dorneno.Integrations.Admin.IXML.IntegrationMetadata MetaData
    {
      get
      {
        return metaData;
      }
    }

    public string PackageFolderPath
    {
      get
      {
        return packageFolderPath;
      }
    }

    public string PackageZipPath
    {
      get
      {
        return packageZipPath;
      }
    }

    /// <summary>
    /// Used by LoadByXml: setting it parses the XML and throws if it does not deserialize.
    /// </summary>
    public string MetadataXml
    {
      get
      {
        return metadataXml;
      }
      private set
      {
        Load(value);
      }
    }

    private IntegrationPackage()
    {
    }

    private IntegrationPackage(string path)
    {
      packageZipPath = path;
      // Load on the next line reads the folder that Extract returns, so the two calls must stay in
      // this order.
      packageFolderPath = Extract(path);
      Load();
    }

    public static IntegrationPackage LoadByToken(string token)
    {
      // Throws ArgumentNullException for a token that is unknown or still uploading, before
      // anything is extracted.
      string filePath = PackageUploadManager.GetUploadedPackagePath(token);
      IntegrationPackage integrationPackage = IntegrationPackage.LoadByFile(filePath);
      integrationPackage.token = token;
      return integrationPackage;
    }

    public static IntegrationPackage LoadByFile(string path)
    {
      return new IntegrationPackage(path);
    }

    public static IntegrationPackage LoadByXml(string xmlData)
    {
      // Both paths stay empty here, so DeletePackage finds nothing on disk to remove for such an
      // instance.
      return new IntegrationPackage()
      {
        MetadataXml = xmlData
      };
    }

    /// <summary>
    /// Example: package "2.1" against installed "2.0" gives Upgrade, against "2.2" gives
    /// CanNotInstall, and no stored integration gives Install. Version ranks a missing part below
    /// zero, so "2.1" against installed "2.1.0" compares lower and also gives CanNotInstall. A
    /// version string that Version cannot parse throws.
    /// </summary>
    public PackageStatus GetStatus(string instanceName)
    {
      PackageStatus packageStatus = PackageStatus.Unknown;
      Dorneno.Integrations.Admin.Entities.IntegrationInformation.IntegrationEntity entity = IntegrationAdminDBUtility.GetIntegration(metaData.ID, instanceName);
      if (entity == null)
      {
        packageStatus = PackageStatus.Install;
      }
      else
      {
        int versionComparison = new Version(metaData.Version).CompareTo(new Version(entity.Version));
        if (versionComparison == 0)
          packageStatus = PackageStatus.AlreadyExist;
        else if (versionComparison > 0)
          packageStatus = PackageStatus.Upgrade;
        else
          packageStatus = PackageStatus.CanNotInstall;
      }
      return packageStatus;
    }

    public void DeletePackage()
    {
      // All three removals share one try, so an exception in an earlier step, such as an unknown
      // token, skips the later deletions and is only logged.
      try
      {
        if (!string.IsNullOrWhiteSpace(token))
          PackageUploadManager.RemoveUploadedPackage(token);
        if (Directory.Exists(packageFolderPath))
          Directory.Delete(packageFolderPath, true);
        if (System.IO.File.Exists(packageZipPath))
          System.IO.File.Delete(packageZipPath);
      }
      catch(Exception ex)
      {
        logger.Error(ex);
      }
    }

    private string Extract(string path)
    {
      string empty = string.Empty;
      if (path.EndsWith(IntegrationPackage.PACKAGE_EXTENTION))
      {
        FileInfo fileInfo = new FileInfo(path);
        if (!System.IO.File.Exists(path))
          throw new Exception("Package not exist.");
        // For C:\Temp\abc.zip the target folder is C:\Temp\abc; Replace removes every ".zip" in
        // the file name, not only the suffix.
        empty = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Replace(IntegrationPackage.PACKAGE_EXTENTION, ""));
        if (!Dorneno.Integrations.Admin.Utility.InstallManager.FileCompressor.UnZipFile(path, empty))
          throw new Exception("Invalid zip file");
      }
      else
      {
        if (!Directory.Exists(path))
          throw new Exception("Package not exist.");
        empty = path;
      }
      return empty;
    }

    /// <summary>
    /// GetFiles searches only the top folder, so metadata nested in a subfolder of the zip is not
    /// found; with several .ixml files the first in GetFiles order is used.
    /// </summary>
    private void Load()
    {
      DirectoryInfo directoryInfo = new DirectoryInfo(packageFolderPath);
      if (!directoryInfo.Exists)
        throw new Exception("Package path not found.");
      FileInfo[] files = directoryInfo.GetFiles("*.ixml");
      if (files == null || files.Length == 0)
        throw new Exception("Package metadata not found.");
      string dataXml = File.ReadAllText(files[0].FullName);
      Load(dataXml);
    }

    /// <summary>
    /// GetIntegrationFromIXml swallows deserialization errors and returns null, so every parse
    /// failure surfaces here as the generic invalid-metadata exception and the cause appears only
    /// in the log.
    /// </summary>
    private void Load(string dataXml)
    {
      metadataXml = dataXml;
      metaData = new Dorneno.Integrations.Admin.IXML.IntegrationMetadata();
      metaData = (Dorneno.Integrations.Admin.IXML.IntegrationMetadata) GetIntegrationFromIXml(metadataXml, metaData.GetType());
      if (metaData == null)
        throw new Exception("Package metadata file is not valid.");
      metadataXml = dataXml;
    }

    private object GetIntegrationFromIXml(string ixmlData, Type intg)
    {
      object integration = null;
      try
      {
        logger.Debug("GetIntegrationFromIXml : Start");
        integration = DeserializeObject(ixmlData, intg);
        logger.Debug("GetIntegrationFromIXml : End");
      }
      catch (Exception ex)
      {
        logger.Debug(ex.Message);
        logger.Error(ex);
      }
      return integration;
    }

    private object DeserializeObject(string serializationData, Type type)
    {
      object deserialized;
      try
      {
        XmlSerializer xmlSerializer = new XmlSerializer(type);
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(serializationData);
        Stream innerStream = new MemoryStream(bytes);
        // Prohibiting DTDs and clearing the resolver makes a document with a DOCTYPE fail to read
        // and keeps the reader from fetching external resources.
        using (XmlReader xmlReader = XmlReader.Create(innerStream, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
          deserialized = xmlSerializer.Deserialize(xmlReader);
        innerStream.Close();
        innerStream.Dispose();
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return deserialized;
    }
  }
}
