namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum IndicatieGezag {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        D,
        
        [System.Xml.Serialization.XmlEnumAttribute("1D")]
        Item1D,
        
        [System.Xml.Serialization.XmlEnumAttribute("2D")]
        Item2D,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum IndicatieGeheim {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum IndicatieCuratele {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum Indicatie {
        
        J,
        
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum IndOnvolledigeDatum {
        
        J,
        
        M,
        
        D,
        
        V,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum IndicatorHistorie {
        
        N,
        
        ME,
        
        MG,
        
        FE,
        
        FG,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum IndicatorOvername {
        
        I,
        
        V,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum InwinningswijzeGeometrie {
        
        [System.Xml.Serialization.XmlEnumAttribute("niet bekend")]
        nietbekend,
        
        [System.Xml.Serialization.XmlEnumAttribute("terrestrische meting")]
        terrestrischemeting,
        
        [System.Xml.Serialization.XmlEnumAttribute("fotogrammetrische meting (stereo)")]
        fotogrammetrischemetingstereo,
        
        [System.Xml.Serialization.XmlEnumAttribute("digitalisering kaart")]
        digitaliseringkaart,
        
        [System.Xml.Serialization.XmlEnumAttribute("scanning kaart")]
        scanningkaart,
        
        [System.Xml.Serialization.XmlEnumAttribute("fotogrammetrische meting (mono)")]
        fotogrammetrischemetingmono,
        
        [System.Xml.Serialization.XmlEnumAttribute("ontleend aan de bouwplantekening")]
        ontleendaandebouwplantekening,
        
        [System.Xml.Serialization.XmlEnumAttribute("ontleend aan het matenplan")]
        ontleendaanhetmatenplan,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum InwinningswijzeOppervlakte {
        
        [System.Xml.Serialization.XmlEnumAttribute("overgenomen uit bouwaanvraag")]
        overgenomenuitbouwaanvraag,
        
        [System.Xml.Serialization.XmlEnumAttribute("ter plaatse ingemeten")]
        terplaatseingemeten,
        
        [System.Xml.Serialization.XmlEnumAttribute("gemeten op basis van de bouwtekening")]
        gemetenopbasisvandebouwtekening,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. conversietabel inhoud-oppervlak")]
        initiëlevullingdmvconversietabelinhoudoppervlak,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. gegevens woningbouwvereniging")]
        initiëlevullingdmvgegevenswoningbouwvereniging,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. oppervlaktegegevens WOZ-administratie")]
        initiëlevullingdmvoppervlaktegegevensWOZadministratie,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. gegevens bouw- en woningtoezicht")]
        initiëlevullingdmvgegevensbouwenwoningtoezicht,
        
        [System.Xml.Serialization.XmlEnumAttribute("initiële vulling d.m.v. overige brongegevens")]
        initiëlevullingdmvoverigebrongegevens,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml")]
    public enum IncrementOrder {
        
        [System.Xml.Serialization.XmlEnumAttribute("+x+y")]
        xy,
        
        [System.Xml.Serialization.XmlEnumAttribute("+y+x")]
        yx,
        
        [System.Xml.Serialization.XmlEnumAttribute("+x-y")]
        xy1,
        
        [System.Xml.Serialization.XmlEnumAttribute("-x-y")]
        xy2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        coordinates,
        
        pointProperty,
        
        pointRep,
        
        pos,
        
        posList,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        conversionToPreferredUnit,
        
        roughConversionToPreferredUnit,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        
        inverseFlattening,
        
        isSphere,
        
        semiMinorAxis,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.opengis.net/gml", IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        
        booleanValue,
        
        dmsAngleValue,
        
        integerValue,
        
        integerValueList,
        
        stringValue,
        
        value,
        
        valueFile,
        
        valueList,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SOAPOntvangAsynchroon", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VBTtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SRVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDStabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LNDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KGMtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AVRtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ARVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZKTLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VZOLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(STTLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OEHLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MDWLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDCLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CTPLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZTGtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SDCBSLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DTGtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DCTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactpersoonGrp1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersVraagbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GerelateerdeAanvragen))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGBijlageGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactpersoonGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGNNPBGkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGINRkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGWerkzaamheidGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZAKBTRbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WRDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WPLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WYKbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WGDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SBDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KWDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IREbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HHDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BRTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPRPSLVObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(base64Binary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KMRkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(COSkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractGMLType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SUBRPSLVObasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReferentieCodee))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRG))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Stuurgegevens))]
    public interface IOntvangAsynchroon {
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Fo01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht Fo01([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Fo01Bericht Fo01Bericht);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("omvDi01AanbiedenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht omvDi01AanbiedenAanvraag([System.Xml.Serialization.XmlElementAttribute("omvDi01AanbiedenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("wwvDi01AanbiedenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht wwvDi01AanbiedenAanvraag([System.Xml.Serialization.XmlElementAttribute("wwvDi01AanbiedenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("omvDu01LeverenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht omvDu01LeverenAanvraag([System.Xml.Serialization.XmlElementAttribute("omvDu01LeverenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] omvDu01LeverenAanvraag omvDu01LeverenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("wwvDu01LeverenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht wwvDu01LeverenAanvraag([System.Xml.Serialization.XmlElementAttribute("wwvDu01LeverenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenVooroverleg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01AanvragenVooroverleg([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenVooroverleg", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01IntrekkenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01IntrekkenAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01IntrekkenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01IndienenAanvulling", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01IndienenAanvulling([System.Xml.Serialization.XmlElementAttribute("vrgDi01IndienenAanvulling", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01VerwijderenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01VerwijderenAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01VerwijderenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01WijzigGemachtigde", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01WijzigGemachtigde([System.Xml.Serialization.XmlElementAttribute("vrgDi01WijzigGemachtigde", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01VoegAdviesToe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01VoegAdviesToe([System.Xml.Serialization.XmlElementAttribute("vrgDi01VoegAdviesToe", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenAdvies", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDi01AanvragenAdvies([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenAdvies", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1);
        
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDu01LeverenOrganisatieGegevens", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        Bv03Bericht vrgDu01LeverenOrganisatieGegevens([System.Xml.Serialization.XmlElementAttribute("vrgDu01LeverenOrganisatieGegevens", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDu01LeverenOrganisatieGegevens vrgDu01LeverenOrganisatieGegevens1);
    }
}
