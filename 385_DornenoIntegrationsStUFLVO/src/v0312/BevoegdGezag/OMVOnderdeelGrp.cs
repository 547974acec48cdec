namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class OMVOnderdeelGrp : VRGOnderdeelGrp {
        
        private object[] itemsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("onderdeelAanlegGeslotenBodemenergiesysteem", typeof(AanlegGeslotenBodemenergiesysteemGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelAlarminstallatie", typeof(AlarminstallatieGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelBeperkteOmgevingsvergunningMilieu", typeof(BeperkteOmgevingsvergunningMilieuGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelBouwen", typeof(BouwenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGebruik", typeof(GebruikGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGebruikGeslotenStortplaats", typeof(GebruikGeslotenStortplaatsGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelGrondwaterbeschermingsgebieden", typeof(GrondwaterbeschermingsgebiedenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelenInStrijdMetRegelsRuimtelijkeOrdening", typeof(HandelenInStrijdMetRegelsRuimtelijkeOrdeningGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelingenMetGevolgenVoorBeschermdeNatuurgebieden", typeof(HandelingenMetGevolgenVoorBeschermdeNatuurgebiedenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelHandelingenMetGevolgenVoorBeschermdePlant-EnDiersoorten", typeof(HandelingenMetGevolgenVoorBeschermdePlantEnDiersoortenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelIn-OfUitrit", typeof(InOfUitritGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelKappen", typeof(KappenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMeldingLozingOpDeBodemOfDeRioleringBuitenInrichtingen", typeof(MeldingLozingOpDeBodemOfDeRioleringBuitenInrichtingenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMilieu", typeof(MilieuGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelMonumenten", typeof(MonumentenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelOBMBuitenInrichtingen", typeof(OBMBuitenInrichtingenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelReclame", typeof(ReclameGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelRoerendeZaken", typeof(RoerendeZakenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopen", typeof(SlopenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopenInBeschermdStadsOfDorpsgezicht", typeof(SlopenInBeschermdStadsOfDorpsgezichtGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelSlopenOgvRuimte", typeof(SlopenOgvRuimteGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWegAanleggenOfVeranderen", typeof(WegAanleggenOfVeranderenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWerkOfWerkzaamhedenUitvoeren", typeof(WerkOfWerkzaamhedenUitvoerenGrp))]
        [System.Xml.Serialization.XmlElementAttribute("onderdeelWijzigingMilieu", typeof(WijzigingMilieuGrp))]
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
