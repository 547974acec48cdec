namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class kennisgevingsBerichtBody {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ACD", typeof(ACDtabel))]
        [System.Xml.Serialization.XmlElementAttribute("ADL", typeof(ADLtabel))]
        [System.Xml.Serialization.XmlElementAttribute("ADR", typeof(ADRkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("BGB", typeof(BGBtabel))]
        [System.Xml.Serialization.XmlElementAttribute("BHV", typeof(BHVtabel))]
        [System.Xml.Serialization.XmlElementAttribute("BRT", typeof(BRTtabel))]
        [System.Xml.Serialization.XmlElementAttribute("BSG", typeof(BSGfund))]
        [System.Xml.Serialization.XmlElementAttribute("BTK", typeof(BTKtabel))]
        [System.Xml.Serialization.XmlElementAttribute("GEM", typeof(GEMtabel))]
        [System.Xml.Serialization.XmlElementAttribute("HHD", typeof(HHDkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("KDO", typeof(KDOkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("KGM", typeof(KGMtabel))]
        [System.Xml.Serialization.XmlElementAttribute("LFT", typeof(LFTtabel))]
        [System.Xml.Serialization.XmlElementAttribute("LND", typeof(LNDtabel))]
        [System.Xml.Serialization.XmlElementAttribute("MNA", typeof(MNAtabel))]
        [System.Xml.Serialization.XmlElementAttribute("NAT", typeof(NATtabel))]
        [System.Xml.Serialization.XmlElementAttribute("NNP", typeof(NNPkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("OBW", typeof(OBWkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("OHT", typeof(OHTtabel))]
        [System.Xml.Serialization.XmlElementAttribute("PRB", typeof(PRBfund))]
        [System.Xml.Serialization.XmlElementAttribute("PRS", typeof(PRSkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("RTB", typeof(RTBtabel))]
        [System.Xml.Serialization.XmlElementAttribute("SBI", typeof(SBItabel))]
        [System.Xml.Serialization.XmlElementAttribute("SIB", typeof(SIBtabel))]
        [System.Xml.Serialization.XmlElementAttribute("SPB", typeof(SPBtabel))]
        [System.Xml.Serialization.XmlElementAttribute("SRV", typeof(SRVtabel))]
        [System.Xml.Serialization.XmlElementAttribute("SZR", typeof(SZRtabel))]
        [System.Xml.Serialization.XmlElementAttribute("VBO", typeof(VBOkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("VBT", typeof(VBTtabel))]
        [System.Xml.Serialization.XmlElementAttribute("VOT", typeof(VOTtabel))]
        [System.Xml.Serialization.XmlElementAttribute("WOS", typeof(WOStabel))]
        [System.Xml.Serialization.XmlElementAttribute("WOZ", typeof(WOZkennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("WYK", typeof(WYKtabel))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
