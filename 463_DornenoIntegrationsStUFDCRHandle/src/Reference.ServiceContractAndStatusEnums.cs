namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.kinggemeenten.nl/StUF/sector/dcr/0310", ConfigurationName="OntvangSynchroon.OntvangSynchroon")]
    public interface OntvangSynchroon {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/startDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper StartDocumentcreatieDi02(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/startDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02Async(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/hervatDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="http://www.egem.nl/StUF/StUF0301/Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper HervatDocumentcreatieDi02(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/hervatDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02Async(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startDocumentcreatieDi02", ReplyAction="leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper StartDocumentcreatieDi02OLDSOAPACTION(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="startDocumentcreatieDi02", ReplyAction="leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02OLDSOAPACTIONAsync(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="hervatDocumentcreatieDi02", ReplyAction="leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper HervatDocumentcreatieDi02OLDSOAPACTION(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="hervatDocumentcreatieDi02", ReplyAction="leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02OLDSOAPACTIONAsync(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/verzoekStartenDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper StartDocumentcreatieDi02OLDSOAPACTION_prefix(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/verzoekStartenDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02OLDSOAPACTION_prefixAsync(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/verzoekHervattenDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper HervatDocumentcreatieDi02OLDSOAPACTION_prefix(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/verzoekHervattenDocumentcreatieDi02", ReplyAction="http://www.kinggemeenten.nl/StUF/sector/dcr/0310/leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02OLDSOAPACTION_prefixAsync(VerzoekHervattenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="leverDocumentcreatieResultaatDu02")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fo02Bericht), Action="Fo02Bericht", Name="Fo02Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ZAKBTRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WRDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WPLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WYKbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TDLbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SBDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OPRbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KWDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IREbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(HHDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GORbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GEMbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRTbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(base64Binary))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WGDbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StatusMetagegevenbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SurfacePropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AbstractGMLType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointPropertyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DCSbasis))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Stuurgegevens))]
        LeverDocumentcreatieResultaatDu02Wrapper StartDocumentcreatieDi02EMPTYSOAPACTION(VerzoekStartenDocumentcreatieDi02Wrapper request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="leverDocumentcreatieResultaatDu02")]
        System.Threading.Tasks.Task<LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02EMPTYSOAPACTIONAsync(VerzoekStartenDocumentcreatieDi02Wrapper request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum RolomschrijvingGeneriek {
        
        /// <remarks/>
        Belanghebbende,
        
        /// <remarks/>
        Gemachtigde,
        
        /// <remarks/>
        Initiator,
        
        /// <remarks/>
        Overig,
        
        /// <remarks/>
        Uitvoerder,
        
        /// <remarks/>
        Verantwoordelijke,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum StatusMetagegeven {
        
        /// <remarks/>
        J,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum SignaleringGBA {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum OuderAanduiding {
        
        /// <remarks/>
        Ouder1,
        
        /// <remarks/>
        Ouder2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum PostadresType {
        
        /// <remarks/>
        A,
        
        /// <remarks/>
        P,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum RedenOpschortingBijhouding {
        
        /// <remarks/>
        O,
        
        /// <remarks/>
        E,
        
        /// <remarks/>
        M,
        
        /// <remarks/>
        F,
        
        /// <remarks/>
        R,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusNaamgeving {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Naamgeving uitgegeven")]
        Naamgevinguitgegeven,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Naamgeving ingetrokken")]
        Naamgevingingetrokken,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum SoortVerbintenis {
        
        /// <remarks/>
        H,
        
        /// <remarks/>
        P,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusVoortgangBouw {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vergunning aangevraagd")]
        Vergunningaangevraagd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vergunning verleend")]
        Vergunningverleend,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Bouw of sloop gestart")]
        Bouwofsloopgestart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Bouw of sloop gereed")]
        Bouwofsloopgereed,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Vergunning ingetrokken")]
        Vergunningingetrokken,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusGeoElement {
        
        /// <remarks/>
        Plan,
        
        /// <remarks/>
        Bestaand,
        
        /// <remarks/>
        Historie,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum SoortWoonobject {
        
        /// <remarks/>
        woning,
        
        /// <remarks/>
        recreatiewoning,
        
        /// <remarks/>
        wooneenheid,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bijzonder woongebouw")]
        bijzonderwoongebouw,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("overig woonverblijf")]
        overigwoonverblijf,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusPand {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Bouwvergunning verleend")]
        Bouwvergunningverleend,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Niet gerealiseerd pand")]
        Nietgerealiseerdpand,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Bouw gestart")]
        Bouwgestart,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pand in gebruik (niet ingemeten)")]
        Pandingebruiknietingemeten,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pand in gebruik")]
        Pandingebruik,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sloopvergunning verleend")]
        Sloopvergunningverleend,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pand gesloopt")]
        Pandgesloopt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pand buiten gebruik")]
        Pandbuitengebruik,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusWOZBeschikking {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Item13,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Item21,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("23")]
        Item23,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Item24,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("25")]
        Item25,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("31")]
        Item31,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("33")]
        Item33,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusBelang {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusWoonplaats {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Woonplaats aangewezen")]
        Woonplaatsaangewezen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Woonplaats ingetrokken")]
        Woonplaatsingetrokken,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusObject {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum StatusTGO {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Plaats aangewezen")]
        Plaatsaangewezen,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Plaats ingetrokken")]
        Plaatsingetrokken,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject gevormd")]
        Verblijfsobjectgevormd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Niet gerealiseerd verblijfsobject")]
        Nietgerealiseerdverblijfsobject,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject in gebruik (niet ingemeten)")]
        Verblijfsobjectingebruiknietingemeten,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject in gebruik")]
        Verblijfsobjectingebruik,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject ingetrokken")]
        Verblijfsobjectingetrokken,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Verblijfsobject buiten gebruik")]
        Verblijfsobjectbuitengebruik,
    }
}
