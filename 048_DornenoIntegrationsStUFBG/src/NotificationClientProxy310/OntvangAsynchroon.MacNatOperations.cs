namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using Dorneno.Integrations.StUF.BG.v0310;
    
    
    /// <remarks/>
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
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        
        
        
        
        
        /// <remarks/>
        public void macLk01Async(MACLk01 macLk011, object userState) {
            if ((this.macLk01OperationCompleted == null)) {
                this.macLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmacLk01OperationCompleted);
            }
            this.InvokeAsync("macLk01", new object[] {
                        macLk011}, this.macLk01OperationCompleted, userState);
        }
        
        private void OnmacLk01OperationCompleted(object arg) {
            if ((this.macLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.macLk01Completed(this, new macLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht macSa01([System.Xml.Serialization.XmlElementAttribute("macSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] MACSa01 macSa011) {
            object[] results = this.Invoke("macSa01", new object[] {
                        macSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmacSa01(MACSa01 macSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("macSa01", new object[] {
                        macSa011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndmacSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void macSa01Async(MACSa01 macSa011) {
            this.macSa01Async(macSa011, null);
        }
        
        /// <remarks/>
        public void macSa01Async(MACSa01 macSa011, object userState) {
            if ((this.macSa01OperationCompleted == null)) {
                this.macSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmacSa01OperationCompleted);
            }
            this.InvokeAsync("macSa01", new object[] {
                        macSa011}, this.macSa01OperationCompleted, userState);
        }
        
        private void OnmacSa01OperationCompleted(object arg) {
            if ((this.macSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.macSa01Completed(this, new macSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht macSa03([System.Xml.Serialization.XmlElementAttribute("macSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSa03 macSa031) {
            object[] results = this.Invoke("macSa03", new object[] {
                        macSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmacSa03(macSa03 macSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("macSa03", new object[] {
                        macSa031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndmacSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void macSa03Async(macSa03 macSa031) {
            this.macSa03Async(macSa031, null);
        }
        
        /// <remarks/>
        public void macSa03Async(macSa03 macSa031, object userState) {
            if ((this.macSa03OperationCompleted == null)) {
                this.macSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmacSa03OperationCompleted);
            }
            this.InvokeAsync("macSa03", new object[] {
                        macSa031}, this.macSa03OperationCompleted, userState);
        }
        
        private void OnmacSa03OperationCompleted(object arg) {
            if ((this.macSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.macSa03Completed(this, new macSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht macSh01([System.Xml.Serialization.XmlElementAttribute("macSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSh01 macSh011) {
            object[] results = this.Invoke("macSh01", new object[] {
                        macSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmacSh01(macSh01 macSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("macSh01", new object[] {
                        macSh011}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndmacSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void macSh01Async(macSh01 macSh011) {
            this.macSh01Async(macSh011, null);
        }
        
        /// <remarks/>
        public void macSh01Async(macSh01 macSh011, object userState) {
            if ((this.macSh01OperationCompleted == null)) {
                this.macSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmacSh01OperationCompleted);
            }
            this.InvokeAsync("macSh01", new object[] {
                        macSh011}, this.macSh01OperationCompleted, userState);
        }
        
        private void OnmacSh01OperationCompleted(object arg) {
            if ((this.macSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.macSh01Completed(this, new macSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/macSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht macSh03([System.Xml.Serialization.XmlElementAttribute("macSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] macSh03 macSh031) {
            object[] results = this.Invoke("macSh03", new object[] {
                        macSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmacSh03(macSh03 macSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("macSh03", new object[] {
                        macSh031}, callback, asyncState);
        }
        
        /// <remarks/>
        public Bv03Bericht EndmacSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public void macSh03Async(macSh03 macSh031) {
            this.macSh03Async(macSh031, null);
        }
        
        /// <remarks/>
        public void macSh03Async(macSh03 macSh031, object userState) {
            if ((this.macSh03OperationCompleted == null)) {
                this.macSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnmacSh03OperationCompleted);
            }
            this.InvokeAsync("macSh03", new object[] {
                        macSh031}, this.macSh03OperationCompleted, userState);
        }
        
        private void OnmacSh03OperationCompleted(object arg) {
            if ((this.macSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.macSh03Completed(this, new macSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/natLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht natLk01([System.Xml.Serialization.XmlElementAttribute("natLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NATLk01 natLk011) {
            object[] results = this.Invoke("natLk01", new object[] {
                        natLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginnatLk01(NATLk01 natLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("natLk01", new object[] {
                        natLk011}, callback, asyncState);
        }
    }
}
