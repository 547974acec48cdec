#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SOAPOntvangAsynchroon", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeClockPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeTopologyComplexPropertyType))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(setPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animateColorPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animateMotionPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(animatePrototype))]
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
    public class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol, IOntvangAsynchroon {
        
        private System.Threading.SendOrPostCallback Fo01OperationCompleted;
        
        private System.Threading.SendOrPostCallback omvDi01AanbiedenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback wwvDi01AanbiedenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback omvDu01LeverenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback wwvDu01LeverenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01AanvragenVooroverlegOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01IntrekkenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01IndienenAanvullingOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01VerwijderenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01WijzigGemachtigdeOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01VoegAdviesToeOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01AanvragenAdviesOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDu01LeverenOrganisatieGegevensOperationCompleted;
        
        /// <remarks/>
        public OntvangAsynchroon() : this(string.Empty) {
        }

        public OntvangAsynchroon(string url) {
            this.Url = url;
        }
        
        /// <remarks/>
        public event Fo01CompletedEventHandler Fo01Completed;
        
        /// <remarks/>
        public event omvDi01AanbiedenAanvraagCompletedEventHandler omvDi01AanbiedenAanvraagCompleted;
        
        /// <remarks/>
        public event wwvDi01AanbiedenAanvraagCompletedEventHandler wwvDi01AanbiedenAanvraagCompleted;
        
        /// <remarks/>
        public event omvDu01LeverenAanvraagCompletedEventHandler omvDu01LeverenAanvraagCompleted;
        
        /// <remarks/>
        public event wwvDu01LeverenAanvraagCompletedEventHandler wwvDu01LeverenAanvraagCompleted;
        
        /// <remarks/>
        public event vrgDi01AanvragenVooroverlegCompletedEventHandler vrgDi01AanvragenVooroverlegCompleted;
        
        /// <remarks/>
        public event vrgDi01IntrekkenAanvraagCompletedEventHandler vrgDi01IntrekkenAanvraagCompleted;
        
        /// <remarks/>
        public event vrgDi01IndienenAanvullingCompletedEventHandler vrgDi01IndienenAanvullingCompleted;
        
        /// <remarks/>
        public event vrgDi01VerwijderenAanvraagCompletedEventHandler vrgDi01VerwijderenAanvraagCompleted;
        
        /// <remarks/>
        public event vrgDi01WijzigGemachtigdeCompletedEventHandler vrgDi01WijzigGemachtigdeCompleted;
        
        /// <remarks/>
        public event vrgDi01VoegAdviesToeCompletedEventHandler vrgDi01VoegAdviesToeCompleted;
        
        /// <remarks/>
        public event vrgDi01AanvragenAdviesCompletedEventHandler vrgDi01AanvragenAdviesCompleted;
        
        /// <remarks/>
        public event vrgDu01LeverenOrganisatieGegevensCompletedEventHandler vrgDu01LeverenOrganisatieGegevensCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Fo01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht Fo01([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Fo01Bericht Fo01Bericht) {
            object[] results = this.Invoke("Fo01", new object[] {
                        Fo01Bericht});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginFo01(Fo01Bericht Fo01Bericht, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Fo01", new object[] {
                        Fo01Bericht}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndFo01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void Fo01Async(Fo01Bericht Fo01Bericht) {
            this.Fo01Async(Fo01Bericht, null);
        }
        
        /// <remarks/>
        public void Fo01Async(Fo01Bericht Fo01Bericht, object userState) {
            if ((this.Fo01OperationCompleted == null)) {
                this.Fo01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnFo01OperationCompleted);
            }
            this.InvokeAsync("Fo01", new object[] {
                        Fo01Bericht}, this.Fo01OperationCompleted, userState);
        }
        
        private void OnFo01OperationCompleted(object arg) {
            if ((this.Fo01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Fo01Completed(this, new Fo01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("omvDi01AanbiedenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht omvDi01AanbiedenAanvraag([System.Xml.Serialization.XmlElementAttribute("omvDi01AanbiedenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag1) {
            object[] results = this.Invoke("omvDi01AanbiedenAanvraag", new object[] {
                        omvDi01AanbiedenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginomvDi01AanbiedenAanvraag(omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("omvDi01AanbiedenAanvraag", new object[] {
                        omvDi01AanbiedenAanvraag1}, callback, asyncState);
        }

        /// <remarks/>
        public Bv03Bericht EndomvDi01AanbiedenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void omvDi01AanbiedenAanvraagAsync(omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag1) {
            this.omvDi01AanbiedenAanvraagAsync(omvDi01AanbiedenAanvraag1, null);
        }
        
        /// <remarks/>
        public void omvDi01AanbiedenAanvraagAsync(omvDi01AanbiedenAanvraag omvDi01AanbiedenAanvraag1, object userState) {
            if ((this.omvDi01AanbiedenAanvraagOperationCompleted == null)) {
                this.omvDi01AanbiedenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnomvDi01AanbiedenAanvraagOperationCompleted);
            }
            this.InvokeAsync("omvDi01AanbiedenAanvraag", new object[] {
                        omvDi01AanbiedenAanvraag1}, this.omvDi01AanbiedenAanvraagOperationCompleted, userState);
        }
        
        private void OnomvDi01AanbiedenAanvraagOperationCompleted(object arg) {
            if ((this.omvDi01AanbiedenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.omvDi01AanbiedenAanvraagCompleted(this, new omvDi01AanbiedenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("wwvDi01AanbiedenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wwvDi01AanbiedenAanvraag([System.Xml.Serialization.XmlElementAttribute("wwvDi01AanbiedenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1) {
            object[] results = this.Invoke("wwvDi01AanbiedenAanvraag", new object[] {
                        wwvDi01AanbiedenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwwvDi01AanbiedenAanvraag(wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wwvDi01AanbiedenAanvraag", new object[] {
                        wwvDi01AanbiedenAanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwwvDi01AanbiedenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void wwvDi01AanbiedenAanvraagAsync(wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1) {
            this.wwvDi01AanbiedenAanvraagAsync(wwvDi01AanbiedenAanvraag1, null);
        }
        
        /// <remarks/>
        public void wwvDi01AanbiedenAanvraagAsync(wwvDi01AanbiedenAanvraag wwvDi01AanbiedenAanvraag1, object userState) {
            if ((this.wwvDi01AanbiedenAanvraagOperationCompleted == null)) {
                this.wwvDi01AanbiedenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwwvDi01AanbiedenAanvraagOperationCompleted);
            }
            this.InvokeAsync("wwvDi01AanbiedenAanvraag", new object[] {
                        wwvDi01AanbiedenAanvraag1}, this.wwvDi01AanbiedenAanvraagOperationCompleted, userState);
        }
        
        private void OnwwvDi01AanbiedenAanvraagOperationCompleted(object arg) {
            if ((this.wwvDi01AanbiedenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wwvDi01AanbiedenAanvraagCompleted(this, new wwvDi01AanbiedenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("omvDu01LeverenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht omvDu01LeverenAanvraag([System.Xml.Serialization.XmlElementAttribute("omvDu01LeverenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] omvDu01LeverenAanvraag omvDu01LeverenAanvraag1) {
            object[] results = this.Invoke("omvDu01LeverenAanvraag", new object[] {
                        omvDu01LeverenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginomvDu01LeverenAanvraag(omvDu01LeverenAanvraag omvDu01LeverenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("omvDu01LeverenAanvraag", new object[] {
                        omvDu01LeverenAanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndomvDu01LeverenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void omvDu01LeverenAanvraagAsync(omvDu01LeverenAanvraag omvDu01LeverenAanvraag1) {
            this.omvDu01LeverenAanvraagAsync(omvDu01LeverenAanvraag1, null);
        }
        
        /// <remarks/>
        public void omvDu01LeverenAanvraagAsync(omvDu01LeverenAanvraag omvDu01LeverenAanvraag1, object userState) {
            if ((this.omvDu01LeverenAanvraagOperationCompleted == null)) {
                this.omvDu01LeverenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnomvDu01LeverenAanvraagOperationCompleted);
            }
            this.InvokeAsync("omvDu01LeverenAanvraag", new object[] {
                        omvDu01LeverenAanvraag1}, this.omvDu01LeverenAanvraagOperationCompleted, userState);
        }
        
        private void OnomvDu01LeverenAanvraagOperationCompleted(object arg) {
            if ((this.omvDu01LeverenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.omvDu01LeverenAanvraagCompleted(this, new omvDu01LeverenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("wwvDu01LeverenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht wwvDu01LeverenAanvraag([System.Xml.Serialization.XmlElementAttribute("wwvDu01LeverenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1) {
            object[] results = this.Invoke("wwvDu01LeverenAanvraag", new object[] {
                        wwvDu01LeverenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginwwvDu01LeverenAanvraag(wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("wwvDu01LeverenAanvraag", new object[] {
                        wwvDu01LeverenAanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndwwvDu01LeverenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wwvDu01LeverenAanvraagAsync(wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1) {
            this.wwvDu01LeverenAanvraagAsync(wwvDu01LeverenAanvraag1, null);
        }
        
        /// <remarks/>
        public void wwvDu01LeverenAanvraagAsync(wwvDu01LeverenAanvraag wwvDu01LeverenAanvraag1, object userState) {
            if ((this.wwvDu01LeverenAanvraagOperationCompleted == null)) {
                this.wwvDu01LeverenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnwwvDu01LeverenAanvraagOperationCompleted);
            }
            this.InvokeAsync("wwvDu01LeverenAanvraag", new object[] {
                        wwvDu01LeverenAanvraag1}, this.wwvDu01LeverenAanvraagOperationCompleted, userState);
        }
        
        private void OnwwvDu01LeverenAanvraagOperationCompleted(object arg) {
            if ((this.wwvDu01LeverenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wwvDu01LeverenAanvraagCompleted(this, new wwvDu01LeverenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenVooroverleg", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01AanvragenVooroverleg([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenVooroverleg", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg1) {
            object[] results = this.Invoke("vrgDi01AanvragenVooroverleg", new object[] {
                        vrgDi01AanvragenVooroverleg1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01AanvragenVooroverleg(vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01AanvragenVooroverleg", new object[] {
                        vrgDi01AanvragenVooroverleg1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01AanvragenVooroverleg(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01AanvragenVooroverlegAsync(vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg1) {
            this.vrgDi01AanvragenVooroverlegAsync(vrgDi01AanvragenVooroverleg1, null);
        }
        
        /// <remarks/>
        public void vrgDi01AanvragenVooroverlegAsync(vrgDi01AanvragenVooroverleg vrgDi01AanvragenVooroverleg1, object userState) {
            if ((this.vrgDi01AanvragenVooroverlegOperationCompleted == null)) {
                this.vrgDi01AanvragenVooroverlegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01AanvragenVooroverlegOperationCompleted);
            }
            this.InvokeAsync("vrgDi01AanvragenVooroverleg", new object[] {
                        vrgDi01AanvragenVooroverleg1}, this.vrgDi01AanvragenVooroverlegOperationCompleted, userState);
        }
        
        private void OnvrgDi01AanvragenVooroverlegOperationCompleted(object arg) {
            if ((this.vrgDi01AanvragenVooroverlegCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01AanvragenVooroverlegCompleted(this, new vrgDi01AanvragenVooroverlegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01IntrekkenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01IntrekkenAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01IntrekkenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag1) {
            object[] results = this.Invoke("vrgDi01IntrekkenAanvraag", new object[] {
                        vrgDi01IntrekkenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01IntrekkenAanvraag(vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01IntrekkenAanvraag", new object[] {
                        vrgDi01IntrekkenAanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01IntrekkenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01IntrekkenAanvraagAsync(vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag1) {
            this.vrgDi01IntrekkenAanvraagAsync(vrgDi01IntrekkenAanvraag1, null);
        }
        
        /// <remarks/>
        public void vrgDi01IntrekkenAanvraagAsync(vrgDi01IntrekkenAanvraag vrgDi01IntrekkenAanvraag1, object userState) {
            if ((this.vrgDi01IntrekkenAanvraagOperationCompleted == null)) {
                this.vrgDi01IntrekkenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01IntrekkenAanvraagOperationCompleted);
            }
            this.InvokeAsync("vrgDi01IntrekkenAanvraag", new object[] {
                        vrgDi01IntrekkenAanvraag1}, this.vrgDi01IntrekkenAanvraagOperationCompleted, userState);
        }
        
        private void OnvrgDi01IntrekkenAanvraagOperationCompleted(object arg) {
            if ((this.vrgDi01IntrekkenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01IntrekkenAanvraagCompleted(this, new vrgDi01IntrekkenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01IndienenAanvulling", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01IndienenAanvulling([System.Xml.Serialization.XmlElementAttribute("vrgDi01IndienenAanvulling", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling1) {
            object[] results = this.Invoke("vrgDi01IndienenAanvulling", new object[] {
                        vrgDi01IndienenAanvulling1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01IndienenAanvulling(vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01IndienenAanvulling", new object[] {
                        vrgDi01IndienenAanvulling1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01IndienenAanvulling(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01IndienenAanvullingAsync(vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling1) {
            this.vrgDi01IndienenAanvullingAsync(vrgDi01IndienenAanvulling1, null);
        }
        
        /// <remarks/>
        public void vrgDi01IndienenAanvullingAsync(vrgDi01IndienenAanvulling vrgDi01IndienenAanvulling1, object userState) {
            if ((this.vrgDi01IndienenAanvullingOperationCompleted == null)) {
                this.vrgDi01IndienenAanvullingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01IndienenAanvullingOperationCompleted);
            }
            this.InvokeAsync("vrgDi01IndienenAanvulling", new object[] {
                        vrgDi01IndienenAanvulling1}, this.vrgDi01IndienenAanvullingOperationCompleted, userState);
        }
        
        private void OnvrgDi01IndienenAanvullingOperationCompleted(object arg) {
            if ((this.vrgDi01IndienenAanvullingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01IndienenAanvullingCompleted(this, new vrgDi01IndienenAanvullingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01VerwijderenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01VerwijderenAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01VerwijderenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag1) {
            object[] results = this.Invoke("vrgDi01VerwijderenAanvraag", new object[] {
                        vrgDi01VerwijderenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01VerwijderenAanvraag(vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01VerwijderenAanvraag", new object[] {
                        vrgDi01VerwijderenAanvraag1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01VerwijderenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01VerwijderenAanvraagAsync(vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag1) {
            this.vrgDi01VerwijderenAanvraagAsync(vrgDi01VerwijderenAanvraag1, null);
        }
        
        /// <remarks/>
        public void vrgDi01VerwijderenAanvraagAsync(vrgDi01VerwijderenAanvraag vrgDi01VerwijderenAanvraag1, object userState) {
            if ((this.vrgDi01VerwijderenAanvraagOperationCompleted == null)) {
                this.vrgDi01VerwijderenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01VerwijderenAanvraagOperationCompleted);
            }
            this.InvokeAsync("vrgDi01VerwijderenAanvraag", new object[] {
                        vrgDi01VerwijderenAanvraag1}, this.vrgDi01VerwijderenAanvraagOperationCompleted, userState);
        }
        
        private void OnvrgDi01VerwijderenAanvraagOperationCompleted(object arg) {
            if ((this.vrgDi01VerwijderenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01VerwijderenAanvraagCompleted(this, new vrgDi01VerwijderenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01WijzigGemachtigde", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01WijzigGemachtigde([System.Xml.Serialization.XmlElementAttribute("vrgDi01WijzigGemachtigde", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde1) {
            object[] results = this.Invoke("vrgDi01WijzigGemachtigde", new object[] {
                        vrgDi01WijzigGemachtigde1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01WijzigGemachtigde(vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01WijzigGemachtigde", new object[] {
                        vrgDi01WijzigGemachtigde1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01WijzigGemachtigde(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01WijzigGemachtigdeAsync(vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde1) {
            this.vrgDi01WijzigGemachtigdeAsync(vrgDi01WijzigGemachtigde1, null);
        }
        
        /// <remarks/>
        public void vrgDi01WijzigGemachtigdeAsync(vrgDi01WijzigGemachtigde vrgDi01WijzigGemachtigde1, object userState) {
            if ((this.vrgDi01WijzigGemachtigdeOperationCompleted == null)) {
                this.vrgDi01WijzigGemachtigdeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01WijzigGemachtigdeOperationCompleted);
            }
            this.InvokeAsync("vrgDi01WijzigGemachtigde", new object[] {
                        vrgDi01WijzigGemachtigde1}, this.vrgDi01WijzigGemachtigdeOperationCompleted, userState);
        }
        
        private void OnvrgDi01WijzigGemachtigdeOperationCompleted(object arg) {
            if ((this.vrgDi01WijzigGemachtigdeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01WijzigGemachtigdeCompleted(this, new vrgDi01WijzigGemachtigdeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01VoegAdviesToe", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01VoegAdviesToe([System.Xml.Serialization.XmlElementAttribute("vrgDi01VoegAdviesToe", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe1) {
            object[] results = this.Invoke("vrgDi01VoegAdviesToe", new object[] {
                        vrgDi01VoegAdviesToe1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01VoegAdviesToe(vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01VoegAdviesToe", new object[] {
                        vrgDi01VoegAdviesToe1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01VoegAdviesToe(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01VoegAdviesToeAsync(vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe1) {
            this.vrgDi01VoegAdviesToeAsync(vrgDi01VoegAdviesToe1, null);
        }
        
        /// <remarks/>
        public void vrgDi01VoegAdviesToeAsync(vrgDi01VoegAdviesToe vrgDi01VoegAdviesToe1, object userState) {
            if ((this.vrgDi01VoegAdviesToeOperationCompleted == null)) {
                this.vrgDi01VoegAdviesToeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01VoegAdviesToeOperationCompleted);
            }
            this.InvokeAsync("vrgDi01VoegAdviesToe", new object[] {
                        vrgDi01VoegAdviesToe1}, this.vrgDi01VoegAdviesToeOperationCompleted, userState);
        }
        
        private void OnvrgDi01VoegAdviesToeOperationCompleted(object arg) {
            if ((this.vrgDi01VoegAdviesToeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01VoegAdviesToeCompleted(this, new vrgDi01VoegAdviesToeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenAdvies", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01AanvragenAdvies([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenAdvies", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1) {
            object[] results = this.Invoke("vrgDi01AanvragenAdvies", new object[] {
                        vrgDi01AanvragenAdvies1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDi01AanvragenAdvies(vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01AanvragenAdvies", new object[] {
                        vrgDi01AanvragenAdvies1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDi01AanvragenAdvies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDi01AanvragenAdviesAsync(vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1) {
            this.vrgDi01AanvragenAdviesAsync(vrgDi01AanvragenAdvies1, null);
        }
        
        /// <remarks/>
        public void vrgDi01AanvragenAdviesAsync(vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1, object userState) {
            if ((this.vrgDi01AanvragenAdviesOperationCompleted == null)) {
                this.vrgDi01AanvragenAdviesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01AanvragenAdviesOperationCompleted);
            }
            this.InvokeAsync("vrgDi01AanvragenAdvies", new object[] {
                        vrgDi01AanvragenAdvies1}, this.vrgDi01AanvragenAdviesOperationCompleted, userState);
        }
        
        private void OnvrgDi01AanvragenAdviesOperationCompleted(object arg) {
            if ((this.vrgDi01AanvragenAdviesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01AanvragenAdviesCompleted(this, new vrgDi01AanvragenAdviesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDu01LeverenOrganisatieGegevens", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDu01LeverenOrganisatieGegevens([System.Xml.Serialization.XmlElementAttribute("vrgDu01LeverenOrganisatieGegevens", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDu01LeverenOrganisatieGegevens vrgDu01LeverenOrganisatieGegevens1) {
            object[] results = this.Invoke("vrgDu01LeverenOrganisatieGegevens", new object[] {
                        vrgDu01LeverenOrganisatieGegevens1});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginvrgDu01LeverenOrganisatieGegevens(vrgDu01LeverenOrganisatieGegevens vrgDu01LeverenOrganisatieGegevens1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDu01LeverenOrganisatieGegevens", new object[] {
                        vrgDu01LeverenOrganisatieGegevens1}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndvrgDu01LeverenOrganisatieGegevens(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void vrgDu01LeverenOrganisatieGegevensAsync(vrgDu01LeverenOrganisatieGegevens vrgDu01LeverenOrganisatieGegevens1) {
            this.vrgDu01LeverenOrganisatieGegevensAsync(vrgDu01LeverenOrganisatieGegevens1, null);
        }
        
        /// <remarks/>
        public void vrgDu01LeverenOrganisatieGegevensAsync(vrgDu01LeverenOrganisatieGegevens vrgDu01LeverenOrganisatieGegevens1, object userState) {
            if ((this.vrgDu01LeverenOrganisatieGegevensOperationCompleted == null)) {
                this.vrgDu01LeverenOrganisatieGegevensOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDu01LeverenOrganisatieGegevensOperationCompleted);
            }
            this.InvokeAsync("vrgDu01LeverenOrganisatieGegevens", new object[] {
                        vrgDu01LeverenOrganisatieGegevens1}, this.vrgDu01LeverenOrganisatieGegevensOperationCompleted, userState);
        }
        
        private void OnvrgDu01LeverenOrganisatieGegevensOperationCompleted(object arg) {
            if ((this.vrgDu01LeverenOrganisatieGegevensCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDu01LeverenOrganisatieGegevensCompleted(this, new vrgDu01LeverenOrganisatieGegevensCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        new public void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
