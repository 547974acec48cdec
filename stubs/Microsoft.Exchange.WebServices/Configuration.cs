// Stand-in for the EWS Managed API, which is not served here: a mailbox's automatic replies and
// its user configuration items, kept as files in the mailbox's folder on this machine.
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public class OofReply
    {
        public string Message { get; set; }
    }

    public class OofSettings
    {
        public OofState State { get; set; }

        public OofReply InternalReply { get; set; }

        public OofReply ExternalReply { get; set; }
    }

    /// <summary>
    /// A configuration item (such as the CategoryList) of a folder: its XML is the file
    /// &lt;name&gt;.xml in the folder.
    /// </summary>
    public class UserConfiguration
    {
        private readonly string file;

        private UserConfiguration(string file)
        {
            this.file = file;
        }

        public byte[] XmlData { get; private set; }

        public static UserConfiguration Bind(ExchangeService service, string name, FolderId parentFolderId, UserConfigurationProperties properties)
        {
            var file = Path.Combine(service.FolderPath(parentFolderId), name + ".xml");
            if (!File.Exists(file))
            {
                throw new ServiceResponseException(ServiceError.ErrorItemNotFound, "The specified object was not found in the store.");
            }
            var configuration = new UserConfiguration(file);
            configuration.Load(properties);
            return configuration;
        }

        public void Load(UserConfigurationProperties properties)
        {
            XmlData = File.ReadAllBytes(file);
        }
    }
}
