namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class vraagBerichtBody {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ACD", typeof(ACDtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("ADL", typeof(ADLtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("ADR", typeof(ADRvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("BGB", typeof(BGBtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("BHV", typeof(BHVtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("BRT", typeof(BRTtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("BSG", typeof(BSGfund), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("BTK", typeof(BTKtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("GEM", typeof(GEMtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("HHD", typeof(HHDvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("KDO", typeof(KDOvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("KGM", typeof(KGMtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("LFT", typeof(LFTtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("LND", typeof(LNDtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("MNA", typeof(MNAtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("NAT", typeof(NATtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("NNP", typeof(NNPvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OBW", typeof(OBWvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("OHT", typeof(OHTtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("PRB", typeof(PRBfund), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("PRS", typeof(PRSvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("RTB", typeof(RTBtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("SBI", typeof(SBItabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("SIB", typeof(SIBtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("SPB", typeof(SPBtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("SRV", typeof(SRVtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("SZR", typeof(SZRtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VBO", typeof(VBOvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VBT", typeof(VBTtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("VOT", typeof(VOTtabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("WOS", typeof(WOStabel), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("WOZ", typeof(WOZvraag), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("WYK", typeof(WYKtabel), IsNullable=true)]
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
