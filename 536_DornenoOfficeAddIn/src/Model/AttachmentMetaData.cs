/*
 * Holds plain data describing one email attachment: its position, name, content type, extension,
 * size and document properties.
 */
using System;
using System.Collections.Generic;

namespace Dorneno.Office.AddIn.Model
{
    public class AttachmentMetaData
    {
        public Int32 Index;
        public String Name;
        public String ContentType;
        public String Extension;
        public Int32 Size;
        public Dictionary<string, object> DocumentProperties;
    }
    
}
