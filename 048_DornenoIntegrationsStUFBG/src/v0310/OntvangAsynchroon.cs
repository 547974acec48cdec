namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SOAPOntvangAsynchroon", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeClockPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeTopologyComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(setPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animateColorPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animateMotionPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animatePrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DefaultStylePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TemporalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EngineeringCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DerivedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeocentricCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VerticalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeographicCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompoundCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneralTransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConversionRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PassThroughOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConcatenatedOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CoordinateOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatumRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CylindricalCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PolarCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserDefinedCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinearCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferenceSystemRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TopoVolumePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TopoSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TopoCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TopoPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeometricComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiPolygonPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiLineStringPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiGeometryPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeGeometricPrimitivePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinearRingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractMetaDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersVraagbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZRASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZRALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RSDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RSDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NATSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NATLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KZASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KZALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KWDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KWDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KGMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KGMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IRESa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IRELk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDStabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LNDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KWDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KGMtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IREbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVRtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractGMLType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Stuurgegevens))]
    public abstract class OntvangAsynchroon : System.Web.Services.WebService {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Bv03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        public abstract void Bv03([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] ref Bv03Bericht Bv03Bericht);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Fo01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht Fo01([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Fo01Bericht Fo01Bericht);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/StUF0301/Fo03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht Fo03([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Fo03Bericht Fo03Bericht);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht acdLk01([System.Xml.Serialization.XmlElementAttribute("acdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ACDLk01 acdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht acdSa01([System.Xml.Serialization.XmlElementAttribute("acdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ACDSa01 acdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/acdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht acdSa03([System.Xml.Serialization.XmlElementAttribute("acdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] acdSa03 acdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht aoaLk01([System.Xml.Serialization.XmlElementAttribute("aoaLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AOALk01 aoaLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht aoaSa01([System.Xml.Serialization.XmlElementAttribute("aoaSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AOASa01 aoaSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht aoaSa03([System.Xml.Serialization.XmlElementAttribute("aoaSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] aoaSa03 aoaSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht aoaSh01([System.Xml.Serialization.XmlElementAttribute("aoaSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] aoaSh01 aoaSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht aoaSh03([System.Xml.Serialization.XmlElementAttribute("aoaSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] aoaSh03 aoaSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht arvLk01([System.Xml.Serialization.XmlElementAttribute("arvLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ARVLk01 arvLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht arvSa01([System.Xml.Serialization.XmlElementAttribute("arvSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ARVSa01 arvSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht arvSa03([System.Xml.Serialization.XmlElementAttribute("arvSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] arvSa03 arvSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht avrLk01([System.Xml.Serialization.XmlElementAttribute("avrLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AVRLk01 avrLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht avrSa01([System.Xml.Serialization.XmlElementAttribute("avrSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] AVRSa01 avrSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/avrSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht avrSa03([System.Xml.Serialization.XmlElementAttribute("avrSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] avrSa03 avrSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht brtLk01([System.Xml.Serialization.XmlElementAttribute("brtLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] BRTLk01 brtLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht brtSa01([System.Xml.Serialization.XmlElementAttribute("brtSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] BRTSa01 brtSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht brtSa03([System.Xml.Serialization.XmlElementAttribute("brtSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] brtSa03 brtSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht brtSh01([System.Xml.Serialization.XmlElementAttribute("brtSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] brtSh01 brtSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/brtSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht brtSh03([System.Xml.Serialization.XmlElementAttribute("brtSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] brtSh03 brtSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gemLk01([System.Xml.Serialization.XmlElementAttribute("gemLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] GEMLk01 gemLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gemSa01([System.Xml.Serialization.XmlElementAttribute("gemSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] GEMSa01 gemSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gemSa03([System.Xml.Serialization.XmlElementAttribute("gemSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gemSa03 gemSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gemSh01([System.Xml.Serialization.XmlElementAttribute("gemSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gemSh01 gemSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gemSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gemSh03([System.Xml.Serialization.XmlElementAttribute("gemSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gemSh03 gemSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gorLk01([System.Xml.Serialization.XmlElementAttribute("gorLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] GORLk01 gorLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gorSa01([System.Xml.Serialization.XmlElementAttribute("gorSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] GORSa01 gorSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gorSa03([System.Xml.Serialization.XmlElementAttribute("gorSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gorSa03 gorSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gorSh01([System.Xml.Serialization.XmlElementAttribute("gorSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gorSh01 gorSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/gorSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht gorSh03([System.Xml.Serialization.XmlElementAttribute("gorSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] gorSh03 gorSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht hhdLk01([System.Xml.Serialization.XmlElementAttribute("hhdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] HHDLk01 hhdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht hhdSa01([System.Xml.Serialization.XmlElementAttribute("hhdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] HHDSa01 hhdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht hhdSa03([System.Xml.Serialization.XmlElementAttribute("hhdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] hhdSa03 hhdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht hhdSh01([System.Xml.Serialization.XmlElementAttribute("hhdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] hhdSh01 hhdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/hhdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht hhdSh03([System.Xml.Serialization.XmlElementAttribute("hhdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] hhdSh03 hhdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht ireLk01([System.Xml.Serialization.XmlElementAttribute("ireLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] IRELk01 ireLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht ireSa01([System.Xml.Serialization.XmlElementAttribute("ireSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] IRESa01 ireSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht ireSa03([System.Xml.Serialization.XmlElementAttribute("ireSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ireSa03 ireSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht ireSh01([System.Xml.Serialization.XmlElementAttribute("ireSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ireSh01 ireSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/ireSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht ireSh03([System.Xml.Serialization.XmlElementAttribute("ireSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ireSh03 ireSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kgmLk01([System.Xml.Serialization.XmlElementAttribute("kgmLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KGMLk01 kgmLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kgmSa01([System.Xml.Serialization.XmlElementAttribute("kgmSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KGMSa01 kgmSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kgmSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kgmSa03([System.Xml.Serialization.XmlElementAttribute("kgmSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kgmSa03 kgmSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kozLk01([System.Xml.Serialization.XmlElementAttribute("kozLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KOZLk01 kozLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kozSa01([System.Xml.Serialization.XmlElementAttribute("kozSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KOZSa01 kozSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kozSa03([System.Xml.Serialization.XmlElementAttribute("kozSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kozSa03 kozSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kozSh01([System.Xml.Serialization.XmlElementAttribute("kozSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kozSh01 kozSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kozSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kozSh03([System.Xml.Serialization.XmlElementAttribute("kozSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kozSh03 kozSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kwdLk01([System.Xml.Serialization.XmlElementAttribute("kwdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KWDLk01 kwdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kwdSa01([System.Xml.Serialization.XmlElementAttribute("kwdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KWDSa01 kwdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kwdSa03([System.Xml.Serialization.XmlElementAttribute("kwdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kwdSa03 kwdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kwdSh01([System.Xml.Serialization.XmlElementAttribute("kwdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kwdSh01 kwdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kwdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kwdSh03([System.Xml.Serialization.XmlElementAttribute("kwdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kwdSh03 kwdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kzaLk01([System.Xml.Serialization.XmlElementAttribute("kzaLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KZALk01 kzaLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kzaSa01([System.Xml.Serialization.XmlElementAttribute("kzaSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] KZASa01 kzaSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kzaSa03([System.Xml.Serialization.XmlElementAttribute("kzaSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kzaSa03 kzaSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kzaSh01([System.Xml.Serialization.XmlElementAttribute("kzaSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kzaSh01 kzaSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/kzaSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht kzaSh03([System.Xml.Serialization.XmlElementAttribute("kzaSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] kzaSh03 kzaSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht lndLk01([System.Xml.Serialization.XmlElementAttribute("lndLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] LNDLk01 lndLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht lndSa01([System.Xml.Serialization.XmlElementAttribute("lndSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] LNDSa01 lndSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/lndSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht lndSa03([System.Xml.Serialization.XmlElementAttribute("lndSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] lndSa03 lndSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht macLk01([System.Xml.Serialization.XmlElementAttribute("macLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] MACLk01 macLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht macSa01([System.Xml.Serialization.XmlElementAttribute("macSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] MACSa01 macSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht macSa03([System.Xml.Serialization.XmlElementAttribute("macSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSa03 macSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht macSh01([System.Xml.Serialization.XmlElementAttribute("macSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSh01 macSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht macSh03([System.Xml.Serialization.XmlElementAttribute("macSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSh03 macSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht natLk01([System.Xml.Serialization.XmlElementAttribute("natLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NATLk01 natLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht natSa01([System.Xml.Serialization.XmlElementAttribute("natSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NATSa01 natSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht natSa03([System.Xml.Serialization.XmlElementAttribute("natSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] natSa03 natSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht nnpLk01([System.Xml.Serialization.XmlElementAttribute("nnpLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NNPLk01 nnpLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht nnpSa01([System.Xml.Serialization.XmlElementAttribute("nnpSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NNPSa01 nnpSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht nnpSa03([System.Xml.Serialization.XmlElementAttribute("nnpSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSa03 nnpSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht nnpSh01([System.Xml.Serialization.XmlElementAttribute("nnpSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSh01 nnpSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht nnpSh03([System.Xml.Serialization.XmlElementAttribute("nnpSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSh03 nnpSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht npsLk01([System.Xml.Serialization.XmlElementAttribute("npsLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NPSLk01 npsLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht npsSa01([System.Xml.Serialization.XmlElementAttribute("npsSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NPSSa01 npsSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht npsSa03([System.Xml.Serialization.XmlElementAttribute("npsSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] npsSa03 npsSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht npsSh01([System.Xml.Serialization.XmlElementAttribute("npsSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] npsSh01 npsSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht npsSh03([System.Xml.Serialization.XmlElementAttribute("npsSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] npsSh03 npsSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht oprLk01([System.Xml.Serialization.XmlElementAttribute("oprLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] OPRLk01 oprLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht oprSa01([System.Xml.Serialization.XmlElementAttribute("oprSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] OPRSa01 oprSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht oprSa03([System.Xml.Serialization.XmlElementAttribute("oprSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] oprSa03 oprSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht oprSh01([System.Xml.Serialization.XmlElementAttribute("oprSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] oprSh01 oprSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht oprSh03([System.Xml.Serialization.XmlElementAttribute("oprSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] oprSh03 oprSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht pndLk01([System.Xml.Serialization.XmlElementAttribute("pndLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] PNDLk01 pndLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht pndSa01([System.Xml.Serialization.XmlElementAttribute("pndSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] PNDSa01 pndSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht pndSa03([System.Xml.Serialization.XmlElementAttribute("pndSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] pndSa03 pndSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht pndSh01([System.Xml.Serialization.XmlElementAttribute("pndSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] pndSh01 pndSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht pndSh03([System.Xml.Serialization.XmlElementAttribute("pndSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] pndSh03 pndSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rdsLk01([System.Xml.Serialization.XmlElementAttribute("rdsLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RDSLk01 rdsLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rdsSa01([System.Xml.Serialization.XmlElementAttribute("rdsSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RDSSa01 rdsSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rdsSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rdsSa03([System.Xml.Serialization.XmlElementAttribute("rdsSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] rdsSa03 rdsSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rsdLk01([System.Xml.Serialization.XmlElementAttribute("rsdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RSDLk01 rsdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rsdSa01([System.Xml.Serialization.XmlElementAttribute("rsdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] RSDSa01 rsdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rsdSa03([System.Xml.Serialization.XmlElementAttribute("rsdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] rsdSa03 rsdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rsdSh01([System.Xml.Serialization.XmlElementAttribute("rsdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] rsdSh01 rsdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/rsdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht rsdSh03([System.Xml.Serialization.XmlElementAttribute("rsdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] rsdSh03 rsdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht sbdLk01([System.Xml.Serialization.XmlElementAttribute("sbdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] SBDLk01 sbdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht sbdSa01([System.Xml.Serialization.XmlElementAttribute("sbdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] SBDSa01 sbdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht sbdSa03([System.Xml.Serialization.XmlElementAttribute("sbdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSa03 sbdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht sbdSh01([System.Xml.Serialization.XmlElementAttribute("sbdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSh01 sbdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/sbdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht sbdSh03([System.Xml.Serialization.XmlElementAttribute("sbdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] sbdSh03 sbdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tdlLk01([System.Xml.Serialization.XmlElementAttribute("tdlLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] TDLLk01 tdlLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tdlSa01([System.Xml.Serialization.XmlElementAttribute("tdlSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] TDLSa01 tdlSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tdlSa03([System.Xml.Serialization.XmlElementAttribute("tdlSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tdlSa03 tdlSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tdlSh01([System.Xml.Serialization.XmlElementAttribute("tdlSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tdlSh01 tdlSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tdlSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tdlSh03([System.Xml.Serialization.XmlElementAttribute("tdlSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tdlSh03 tdlSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tgoLk01([System.Xml.Serialization.XmlElementAttribute("tgoLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] TGOLk01 tgoLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tgoSa01([System.Xml.Serialization.XmlElementAttribute("tgoSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] TGOSa01 tgoSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tgoSa03([System.Xml.Serialization.XmlElementAttribute("tgoSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tgoSa03 tgoSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tgoSh01([System.Xml.Serialization.XmlElementAttribute("tgoSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tgoSh01 tgoSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/tgoSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht tgoSh03([System.Xml.Serialization.XmlElementAttribute("tgoSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] tgoSh03 tgoSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vbtLk01([System.Xml.Serialization.XmlElementAttribute("vbtLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] VBTLk01 vbtLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vbtSa01([System.Xml.Serialization.XmlElementAttribute("vbtSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] VBTSa01 vbtSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vbtSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vbtSa03([System.Xml.Serialization.XmlElementAttribute("vbtSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vbtSa03 vbtSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vesLk01([System.Xml.Serialization.XmlElementAttribute("vesLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] VESLk01 vesLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vesSa01([System.Xml.Serialization.XmlElementAttribute("vesSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] VESSa01 vesSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vesSa03([System.Xml.Serialization.XmlElementAttribute("vesSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSa03 vesSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vesSh01([System.Xml.Serialization.XmlElementAttribute("vesSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSh01 vesSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/vesSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht vesSh03([System.Xml.Serialization.XmlElementAttribute("vesSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] vesSh03 vesSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdlLk01([System.Xml.Serialization.XmlElementAttribute("wdlLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WDLLk01 wdlLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdlSa01([System.Xml.Serialization.XmlElementAttribute("wdlSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WDLSa01 wdlSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdlSa03([System.Xml.Serialization.XmlElementAttribute("wdlSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdlSa03 wdlSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdlSh01([System.Xml.Serialization.XmlElementAttribute("wdlSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdlSh01 wdlSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdlSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdlSh03([System.Xml.Serialization.XmlElementAttribute("wdlSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdlSh03 wdlSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdoLk01([System.Xml.Serialization.XmlElementAttribute("wdoLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WDOLk01 wdoLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdoSa01([System.Xml.Serialization.XmlElementAttribute("wdoSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WDOSa01 wdoSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdoSa03([System.Xml.Serialization.XmlElementAttribute("wdoSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdoSa03 wdoSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdoSh01([System.Xml.Serialization.XmlElementAttribute("wdoSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdoSh01 wdoSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wdoSh03([System.Xml.Serialization.XmlElementAttribute("wdoSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wdoSh03 wdoSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wgdLk01([System.Xml.Serialization.XmlElementAttribute("wgdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WGDLk01 wgdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wgdSa01([System.Xml.Serialization.XmlElementAttribute("wgdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WGDSa01 wgdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wgdSa03([System.Xml.Serialization.XmlElementAttribute("wgdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wgdSa03 wgdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wgdSh01([System.Xml.Serialization.XmlElementAttribute("wgdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wgdSh01 wgdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wgdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wgdSh03([System.Xml.Serialization.XmlElementAttribute("wgdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wgdSh03 wgdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wozLk01([System.Xml.Serialization.XmlElementAttribute("wozLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WOZLk01 wozLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wozSa01([System.Xml.Serialization.XmlElementAttribute("wozSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WOZSa01 wozSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wozSa03([System.Xml.Serialization.XmlElementAttribute("wozSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wozSa03 wozSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wozSh01([System.Xml.Serialization.XmlElementAttribute("wozSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wozSh01 wozSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wozSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wozSh03([System.Xml.Serialization.XmlElementAttribute("wozSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wozSh03 wozSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wplLk01([System.Xml.Serialization.XmlElementAttribute("wplLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WPLLk01 wplLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wplSa01([System.Xml.Serialization.XmlElementAttribute("wplSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WPLSa01 wplSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wplSa03([System.Xml.Serialization.XmlElementAttribute("wplSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wplSa03 wplSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wplSh01([System.Xml.Serialization.XmlElementAttribute("wplSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wplSh01 wplSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wplSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wplSh03([System.Xml.Serialization.XmlElementAttribute("wplSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wplSh03 wplSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wrdLk01([System.Xml.Serialization.XmlElementAttribute("wrdLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WRDLk01 wrdLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wrdSa01([System.Xml.Serialization.XmlElementAttribute("wrdSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WRDSa01 wrdSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wrdSa03([System.Xml.Serialization.XmlElementAttribute("wrdSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wrdSa03 wrdSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wrdSh01([System.Xml.Serialization.XmlElementAttribute("wrdSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wrdSh01 wrdSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wrdSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wrdSh03([System.Xml.Serialization.XmlElementAttribute("wrdSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wrdSh03 wrdSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wykLk01([System.Xml.Serialization.XmlElementAttribute("wykLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WYKLk01 wykLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wykSa01([System.Xml.Serialization.XmlElementAttribute("wykSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] WYKSa01 wykSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wykSa03([System.Xml.Serialization.XmlElementAttribute("wykSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wykSa03 wykSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wykSh01([System.Xml.Serialization.XmlElementAttribute("wykSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wykSh01 wykSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wykSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht wykSh03([System.Xml.Serialization.XmlElementAttribute("wykSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] wykSh03 wykSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zkrLk01([System.Xml.Serialization.XmlElementAttribute("zkrLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZKRLk01 zkrLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zkrSa01([System.Xml.Serialization.XmlElementAttribute("zkrSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZKRSa01 zkrSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zkrSa03([System.Xml.Serialization.XmlElementAttribute("zkrSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSa03 zkrSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zkrSh01([System.Xml.Serialization.XmlElementAttribute("zkrSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSh01 zkrSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zkrSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zkrSh03([System.Xml.Serialization.XmlElementAttribute("zkrSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zkrSh03 zkrSh031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zraLk01([System.Xml.Serialization.XmlElementAttribute("zraLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZRALk01 zraLk011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zraSa01([System.Xml.Serialization.XmlElementAttribute("zraSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] ZRASa01 zraSa011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zraSa03([System.Xml.Serialization.XmlElementAttribute("zraSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSa03 zraSa031);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zraSh01([System.Xml.Serialization.XmlElementAttribute("zraSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSh01 zraSh011);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/zraSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute()]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public abstract Bv03Bericht zraSh03([System.Xml.Serialization.XmlElementAttribute("zraSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] zraSh03 zraSh031);
    }
}
