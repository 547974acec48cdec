/*
 * Names the case and file notification kinds; EnumMember on each value lets the data contract
 * serialize it by name.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Dorneno.Integrations.StUFZKN.Common
{
    [Serializable]
    [DataContract]
    public enum SendCaseNotificationTypeDto
    {
        [EnumMember]
        NEW,
        [EnumMember]
        UPDATE,
        [EnumMember]
        DELETE,
        [EnumMember]
        FILENEW,
        [EnumMember]
        FILEUPDATE,
        [EnumMember]
        FILEDELETE,
        [EnumMember]
        FILEUPLOAD,
    }
}
