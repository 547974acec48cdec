/*
 * Message contract for a file transfer: the file entity, an upload flag and a token travel as SOAP
 * headers the receiver must understand, while the file content is the single streamed body member.
 */
using VelviVia.Entities;
using System.IO;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.IdentityModel.Tokens;
using System.Security.Cryptography;

namespace VelviVia.WCF
{
    [MessageContract()]
    public class FileMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public VelviVia.Entities.File FileEntity;

        [MessageHeader(MustUnderstand = true)]
        public bool Uploaded;

        [MessageHeader(MustUnderstand = true)]
        public string Token;

        [MessageBodyMember(Order = 1)]
        public Stream FileData;
    }
}
