/*
 * Builds an instance description from a configuration file by reading the value attributes of add
 * elements whose key is InstanceId, InstanceName or ProductName. The instance name is then passed
 * through ConfigMetadata.GetValidInstanceName. LoadByFile logs any failure, such as a missing file
 * or malformed XML, and returns null instead of throwing.
 */
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.Admin.Services
{
  public class CloudConfiguration
  {
    private static ILog logger = LogManager.GetLogger(typeof (CloudConfiguration));

    public string InstanceId { get; private set; }

    public string InstanceName { get; private set; }

    public string Path { get; private set; }

    public string ProductName { get; set; }

    private CloudConfiguration()
    {
    }

    public static CloudConfiguration LoadByFile(string configFilePath)
    {
      CloudConfiguration cloudConfiguration = null;
      try
      {
        if (string.IsNullOrEmpty(configFilePath))
          throw new Exception("Configuration File Path is empty.");
        XDocument xmldoc = XDocument.Load(configFilePath);
        if (xmldoc == null)
          throw new Exception("Failed to load config file.");
        cloudConfiguration = new CloudConfiguration();
        cloudConfiguration.InstanceId = CloudConfiguration.GetAttribute(xmldoc, "InstanceId");
        cloudConfiguration.InstanceName = CloudConfiguration.GetAttribute(xmldoc, "InstanceName");
        cloudConfiguration.InstanceName = ConfigMetadata.GetValidInstanceName(cloudConfiguration.InstanceName);
        cloudConfiguration.Path = configFilePath;
        cloudConfiguration.ProductName = CloudConfiguration.GetAttribute(xmldoc, "ProductName");
      }
      catch (Exception ex)
      {
        cloudConfiguration = null;
        CloudConfiguration.logger.Error(ex);
      }
      return cloudConfiguration;
    }

    /// <summary>
    /// Searches every add element at any depth, and the first one with a matching key wins; an add
    /// element with key InstanceName and value Prod gives Prod. A missing key yields null rather
    /// than "". An add element lacking a key attribute, or a match lacking a value attribute, makes
    /// the lookup throw, so LoadByFile returns null.
    /// </summary>
    private static string GetAttribute(XDocument xmldoc, string attributeName)
    {
      string attributeValue = string.Empty;
      if (xmldoc != null)
      {
        var values = xmldoc.Root.Descendants(XName.Get("add")).Where(add => add.Attribute(XName.Get("key")).Value.Equals(attributeName)).Select(add => add.Attribute(XName.Get("value")).Value);
        if (values != null)
          attributeValue = values.FirstOrDefault();
      }
      return attributeValue;
    }
  }
}
