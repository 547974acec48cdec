/*
 * Gives derived message classes the ZKN, BG and StUF namespace prefixes, which XmlSerializer
 * declares on each derived object it writes.
 */
using System;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon
{
    [Serializable]
    public class BaseStUF
    {
        [XmlNamespaceDeclarationsAttribute()]
        public virtual XmlSerializerNamespaces xmlns
        {
            get
            {
                // Each read builds a new set with these three prefixes, replacing whatever the
                // setter stored.
                xsn = new XmlSerializerNamespaces();
                xsn.Add("ZKN", "http://www.egem.nl/StUF/sector/zkn/0310");
                xsn.Add("BG", "http://www.egem.nl/StUF/sector/bg/0310");
                xsn.Add("StUF", "http://www.egem.nl/StUF/StUF0301");
                return xsn;
            }
            set
            {
                xsn = value;
            }
        }
        /// <summary>
        /// Kept out of binary serialization; only the property supplies the namespaces.
        /// </summary>
        [NonSerializedAttribute()]
        private XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();

    }
}
