/*
 * Plain data holders: a token id paired with an item key, and the fields of an upload event.
 */
using System;

namespace Dorneno.Office.AddIn.Model
{
    public class MailRequestGlobalVarData
    {
        public Guid TokenId;
        public String ItemKey;
    }
    public class UploadEventData
    {
        public string ItemKey;
        public string FileDescription;
        public int AppMode;
        public string CallBackDataType;
    }
}
