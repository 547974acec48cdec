namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GerelateerdeAanvragen))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGBijlageGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactpersoonGrp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGNNPBGkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGINRkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VRGorganisatie))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Stuurgegevens))]
    public class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol, IOntvangAsynchroon {
        
        private System.Threading.SendOrPostCallback Fo01OperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01AanvragenAanvullingOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01OpvragenAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01WijzigStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01WijzigBevoegdGezagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01WijzigProcedureOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01AanvragenAdviesOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01KoppelZaakAanAanvraagOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01OpvragenOrganisatieGegevensOperationCompleted;
        
        private System.Threading.SendOrPostCallback vrgDi01AanhoudenBeslissingOperationCompleted;
        
        public OntvangAsynchroon() : this(string.Empty) {
        }
        
        public OntvangAsynchroon(string url) {
            this.Url = url;
        }
        
        public event Fo01CompletedEventHandler Fo01Completed;
        
        public event vrgDi01AanvragenAanvullingCompletedEventHandler vrgDi01AanvragenAanvullingCompleted;
        
        public event vrgDi01OpvragenAanvraagCompletedEventHandler vrgDi01OpvragenAanvraagCompleted;
        
        public event vrgDi01WijzigStatusCompletedEventHandler vrgDi01WijzigStatusCompleted;
        
        public event vrgDi01WijzigBevoegdGezagCompletedEventHandler vrgDi01WijzigBevoegdGezagCompleted;
        
        public event vrgDi01WijzigProcedureCompletedEventHandler vrgDi01WijzigProcedureCompleted;
        
        public event vrgDi01AanvragenAdviesCompletedEventHandler vrgDi01AanvragenAdviesCompleted;
        
        public event vrgDi01KoppelZaakAanAanvraagCompletedEventHandler vrgDi01KoppelZaakAanAanvraagCompleted;
        
        public event vrgDi01OpvragenOrganisatieGegevensCompletedEventHandler vrgDi01OpvragenOrganisatieGegevensCompleted;
        
        public event vrgDi01AanhoudenBeslissingCompletedEventHandler vrgDi01AanhoudenBeslissingCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Fo01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht Fo01([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")] Fo01Bericht Fo01Bericht) {
            object[] results = this.Invoke("Fo01", new object[] {
                        Fo01Bericht});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginFo01(Fo01Bericht Fo01Bericht, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Fo01", new object[] {
                        Fo01Bericht}, callback, asyncState);
        }
        
        public Bv03Bericht EndFo01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void Fo01Async(Fo01Bericht Fo01Bericht) {
            this.Fo01Async(Fo01Bericht, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenAanvulling", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01AanvragenAanvulling([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenAanvulling", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenAanvulling vrgDi01AanvragenAanvulling1) {
            object[] results = this.Invoke("vrgDi01AanvragenAanvulling", new object[] {
                        vrgDi01AanvragenAanvulling1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01AanvragenAanvulling(vrgDi01AanvragenAanvulling vrgDi01AanvragenAanvulling1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01AanvragenAanvulling", new object[] {
                        vrgDi01AanvragenAanvulling1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01AanvragenAanvulling(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01AanvragenAanvullingAsync(vrgDi01AanvragenAanvulling vrgDi01AanvragenAanvulling1) {
            this.vrgDi01AanvragenAanvullingAsync(vrgDi01AanvragenAanvulling1, null);
        }
        
        public void vrgDi01AanvragenAanvullingAsync(vrgDi01AanvragenAanvulling vrgDi01AanvragenAanvulling1, object userState) {
            if ((this.vrgDi01AanvragenAanvullingOperationCompleted == null)) {
                this.vrgDi01AanvragenAanvullingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01AanvragenAanvullingOperationCompleted);
            }
            this.InvokeAsync("vrgDi01AanvragenAanvulling", new object[] {
                        vrgDi01AanvragenAanvulling1}, this.vrgDi01AanvragenAanvullingOperationCompleted, userState);
        }
        
        private void OnvrgDi01AanvragenAanvullingOperationCompleted(object arg) {
            if ((this.vrgDi01AanvragenAanvullingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01AanvragenAanvullingCompleted(this, new vrgDi01AanvragenAanvullingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01OpvragenAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01OpvragenAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01OpvragenAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01OpvragenAanvraag vrgDi01OpvragenAanvraag1) {
            object[] results = this.Invoke("vrgDi01OpvragenAanvraag", new object[] {
                        vrgDi01OpvragenAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01OpvragenAanvraag(vrgDi01OpvragenAanvraag vrgDi01OpvragenAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01OpvragenAanvraag", new object[] {
                        vrgDi01OpvragenAanvraag1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01OpvragenAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01OpvragenAanvraagAsync(vrgDi01OpvragenAanvraag vrgDi01OpvragenAanvraag1) {
            this.vrgDi01OpvragenAanvraagAsync(vrgDi01OpvragenAanvraag1, null);
        }
        
        public void vrgDi01OpvragenAanvraagAsync(vrgDi01OpvragenAanvraag vrgDi01OpvragenAanvraag1, object userState) {
            if ((this.vrgDi01OpvragenAanvraagOperationCompleted == null)) {
                this.vrgDi01OpvragenAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01OpvragenAanvraagOperationCompleted);
            }
            this.InvokeAsync("vrgDi01OpvragenAanvraag", new object[] {
                        vrgDi01OpvragenAanvraag1}, this.vrgDi01OpvragenAanvraagOperationCompleted, userState);
        }
        
        private void OnvrgDi01OpvragenAanvraagOperationCompleted(object arg) {
            if ((this.vrgDi01OpvragenAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01OpvragenAanvraagCompleted(this, new vrgDi01OpvragenAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01WijzigStatus", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01WijzigStatus([System.Xml.Serialization.XmlElementAttribute("vrgDi01WijzigStatus", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01WijzigStatus vrgDi01WijzigStatus1) {
            object[] results = this.Invoke("vrgDi01WijzigStatus", new object[] {
                        vrgDi01WijzigStatus1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01WijzigStatus(vrgDi01WijzigStatus vrgDi01WijzigStatus1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01WijzigStatus", new object[] {
                        vrgDi01WijzigStatus1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01WijzigStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01WijzigStatusAsync(vrgDi01WijzigStatus vrgDi01WijzigStatus1) {
            this.vrgDi01WijzigStatusAsync(vrgDi01WijzigStatus1, null);
        }
        
        public void vrgDi01WijzigStatusAsync(vrgDi01WijzigStatus vrgDi01WijzigStatus1, object userState) {
            if ((this.vrgDi01WijzigStatusOperationCompleted == null)) {
                this.vrgDi01WijzigStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01WijzigStatusOperationCompleted);
            }
            this.InvokeAsync("vrgDi01WijzigStatus", new object[] {
                        vrgDi01WijzigStatus1}, this.vrgDi01WijzigStatusOperationCompleted, userState);
        }
        
        private void OnvrgDi01WijzigStatusOperationCompleted(object arg) {
            if ((this.vrgDi01WijzigStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01WijzigStatusCompleted(this, new vrgDi01WijzigStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01WijzigBevoegdGezag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01WijzigBevoegdGezag([System.Xml.Serialization.XmlElementAttribute("vrgDi01WijzigBevoegdGezag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01WijzigBevoegdGezag vrgDi01WijzigBevoegdGezag1) {
            object[] results = this.Invoke("vrgDi01WijzigBevoegdGezag", new object[] {
                        vrgDi01WijzigBevoegdGezag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01WijzigBevoegdGezag(vrgDi01WijzigBevoegdGezag vrgDi01WijzigBevoegdGezag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01WijzigBevoegdGezag", new object[] {
                        vrgDi01WijzigBevoegdGezag1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01WijzigBevoegdGezag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01WijzigBevoegdGezagAsync(vrgDi01WijzigBevoegdGezag vrgDi01WijzigBevoegdGezag1) {
            this.vrgDi01WijzigBevoegdGezagAsync(vrgDi01WijzigBevoegdGezag1, null);
        }
        
        public void vrgDi01WijzigBevoegdGezagAsync(vrgDi01WijzigBevoegdGezag vrgDi01WijzigBevoegdGezag1, object userState) {
            if ((this.vrgDi01WijzigBevoegdGezagOperationCompleted == null)) {
                this.vrgDi01WijzigBevoegdGezagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01WijzigBevoegdGezagOperationCompleted);
            }
            this.InvokeAsync("vrgDi01WijzigBevoegdGezag", new object[] {
                        vrgDi01WijzigBevoegdGezag1}, this.vrgDi01WijzigBevoegdGezagOperationCompleted, userState);
        }
        
        private void OnvrgDi01WijzigBevoegdGezagOperationCompleted(object arg) {
            if ((this.vrgDi01WijzigBevoegdGezagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01WijzigBevoegdGezagCompleted(this, new vrgDi01WijzigBevoegdGezagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01WijzigProcedure", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01WijzigProcedure([System.Xml.Serialization.XmlElementAttribute("vrgDi01WijzigProcedure", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01WijzigProcedure vrgDi01WijzigProcedure1) {
            object[] results = this.Invoke("vrgDi01WijzigProcedure", new object[] {
                        vrgDi01WijzigProcedure1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01WijzigProcedure(vrgDi01WijzigProcedure vrgDi01WijzigProcedure1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01WijzigProcedure", new object[] {
                        vrgDi01WijzigProcedure1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01WijzigProcedure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01WijzigProcedureAsync(vrgDi01WijzigProcedure vrgDi01WijzigProcedure1) {
            this.vrgDi01WijzigProcedureAsync(vrgDi01WijzigProcedure1, null);
        }
        
        public void vrgDi01WijzigProcedureAsync(vrgDi01WijzigProcedure vrgDi01WijzigProcedure1, object userState) {
            if ((this.vrgDi01WijzigProcedureOperationCompleted == null)) {
                this.vrgDi01WijzigProcedureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01WijzigProcedureOperationCompleted);
            }
            this.InvokeAsync("vrgDi01WijzigProcedure", new object[] {
                        vrgDi01WijzigProcedure1}, this.vrgDi01WijzigProcedureOperationCompleted, userState);
        }
        
        private void OnvrgDi01WijzigProcedureOperationCompleted(object arg) {
            if ((this.vrgDi01WijzigProcedureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01WijzigProcedureCompleted(this, new vrgDi01WijzigProcedureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanvragenAdvies", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01AanvragenAdvies([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanvragenAdvies", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1) {
            object[] results = this.Invoke("vrgDi01AanvragenAdvies", new object[] {
                        vrgDi01AanvragenAdvies1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01AanvragenAdvies(vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01AanvragenAdvies", new object[] {
                        vrgDi01AanvragenAdvies1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01AanvragenAdvies(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01AanvragenAdviesAsync(vrgDi01AanvragenAdvies vrgDi01AanvragenAdvies1) {
            this.vrgDi01AanvragenAdviesAsync(vrgDi01AanvragenAdvies1, null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01KoppelZaakAanAanvraag", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01KoppelZaakAanAanvraag([System.Xml.Serialization.XmlElementAttribute("vrgDi01KoppelZaakAanAanvraag", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01KoppelZaakAanAanvraag vrgDi01KoppelZaakAanAanvraag1) {
            object[] results = this.Invoke("vrgDi01KoppelZaakAanAanvraag", new object[] {
                        vrgDi01KoppelZaakAanAanvraag1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01KoppelZaakAanAanvraag(vrgDi01KoppelZaakAanAanvraag vrgDi01KoppelZaakAanAanvraag1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01KoppelZaakAanAanvraag", new object[] {
                        vrgDi01KoppelZaakAanAanvraag1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01KoppelZaakAanAanvraag(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01KoppelZaakAanAanvraagAsync(vrgDi01KoppelZaakAanAanvraag vrgDi01KoppelZaakAanAanvraag1) {
            this.vrgDi01KoppelZaakAanAanvraagAsync(vrgDi01KoppelZaakAanAanvraag1, null);
        }
        
        public void vrgDi01KoppelZaakAanAanvraagAsync(vrgDi01KoppelZaakAanAanvraag vrgDi01KoppelZaakAanAanvraag1, object userState) {
            if ((this.vrgDi01KoppelZaakAanAanvraagOperationCompleted == null)) {
                this.vrgDi01KoppelZaakAanAanvraagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01KoppelZaakAanAanvraagOperationCompleted);
            }
            this.InvokeAsync("vrgDi01KoppelZaakAanAanvraag", new object[] {
                        vrgDi01KoppelZaakAanAanvraag1}, this.vrgDi01KoppelZaakAanAanvraagOperationCompleted, userState);
        }
        
        private void OnvrgDi01KoppelZaakAanAanvraagOperationCompleted(object arg) {
            if ((this.vrgDi01KoppelZaakAanAanvraagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01KoppelZaakAanAanvraagCompleted(this, new vrgDi01KoppelZaakAanAanvraagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01OpvragenOrganisatieGegevens", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01OpvragenOrganisatieGegevens([System.Xml.Serialization.XmlElementAttribute("vrgDi01OpvragenOrganisatieGegevens", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01OpvragenOrganisatieGegevens vrgDi01OpvragenOrganisatieGegevens1) {
            object[] results = this.Invoke("vrgDi01OpvragenOrganisatieGegevens", new object[] {
                        vrgDi01OpvragenOrganisatieGegevens1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01OpvragenOrganisatieGegevens(vrgDi01OpvragenOrganisatieGegevens vrgDi01OpvragenOrganisatieGegevens1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01OpvragenOrganisatieGegevens", new object[] {
                        vrgDi01OpvragenOrganisatieGegevens1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01OpvragenOrganisatieGegevens(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01OpvragenOrganisatieGegevensAsync(vrgDi01OpvragenOrganisatieGegevens vrgDi01OpvragenOrganisatieGegevens1) {
            this.vrgDi01OpvragenOrganisatieGegevensAsync(vrgDi01OpvragenOrganisatieGegevens1, null);
        }
        
        public void vrgDi01OpvragenOrganisatieGegevensAsync(vrgDi01OpvragenOrganisatieGegevens vrgDi01OpvragenOrganisatieGegevens1, object userState) {
            if ((this.vrgDi01OpvragenOrganisatieGegevensOperationCompleted == null)) {
                this.vrgDi01OpvragenOrganisatieGegevensOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01OpvragenOrganisatieGegevensOperationCompleted);
            }
            this.InvokeAsync("vrgDi01OpvragenOrganisatieGegevens", new object[] {
                        vrgDi01OpvragenOrganisatieGegevens1}, this.vrgDi01OpvragenOrganisatieGegevensOperationCompleted, userState);
        }
        
        private void OnvrgDi01OpvragenOrganisatieGegevensOperationCompleted(object arg) {
            if ((this.vrgDi01OpvragenOrganisatieGegevensCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01OpvragenOrganisatieGegevensCompleted(this, new vrgDi01OpvragenOrganisatieGegevensCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("vrgDi01AanhoudenBeslissing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht vrgDi01AanhoudenBeslissing([System.Xml.Serialization.XmlElementAttribute("vrgDi01AanhoudenBeslissing", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")] vrgDi01AanhoudenBeslissing vrgDi01AanhoudenBeslissing1) {
            object[] results = this.Invoke("vrgDi01AanhoudenBeslissing", new object[] {
                        vrgDi01AanhoudenBeslissing1});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginvrgDi01AanhoudenBeslissing(vrgDi01AanhoudenBeslissing vrgDi01AanhoudenBeslissing1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("vrgDi01AanhoudenBeslissing", new object[] {
                        vrgDi01AanhoudenBeslissing1}, callback, asyncState);
        }
        
        public Bv03Bericht EndvrgDi01AanhoudenBeslissing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void vrgDi01AanhoudenBeslissingAsync(vrgDi01AanhoudenBeslissing vrgDi01AanhoudenBeslissing1) {
            this.vrgDi01AanhoudenBeslissingAsync(vrgDi01AanhoudenBeslissing1, null);
        }
        
        public void vrgDi01AanhoudenBeslissingAsync(vrgDi01AanhoudenBeslissing vrgDi01AanhoudenBeslissing1, object userState) {
            if ((this.vrgDi01AanhoudenBeslissingOperationCompleted == null)) {
                this.vrgDi01AanhoudenBeslissingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvrgDi01AanhoudenBeslissingOperationCompleted);
            }
            this.InvokeAsync("vrgDi01AanhoudenBeslissing", new object[] {
                        vrgDi01AanhoudenBeslissing1}, this.vrgDi01AanhoudenBeslissingOperationCompleted, userState);
        }
        
        private void OnvrgDi01AanhoudenBeslissingOperationCompleted(object arg) {
            if ((this.vrgDi01AanhoudenBeslissingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.vrgDi01AanhoudenBeslissingCompleted(this, new vrgDi01AanhoudenBeslissingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
