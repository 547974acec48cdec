namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Dorneno.Integrations.StUF.BG.v0310;

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Stuurgegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeClockPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeTopologyComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersVraagbasis))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractMetaDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeGeometricPrimitivePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LinearRingPropertyType))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractGMLType))]
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {




        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht nnpSa03([System.Xml.Serialization.XmlElementAttribute("nnpSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSa03 nnpSa031) {
            object[] results = this.Invoke("nnpSa03", new object[] {
                        nnpSa031});
            return ((Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginnnpSa03(nnpSa03 nnpSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nnpSa03", new object[] {
                        nnpSa031}, callback, asyncState);
        }

        public Bv03Bericht EndnnpSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void nnpSa03Async(nnpSa03 nnpSa031) {
            this.nnpSa03Async(nnpSa031, null);
        }

        public void nnpSa03Async(nnpSa03 nnpSa031, object userState) {
            if ((this.nnpSa03OperationCompleted == null)) {
                this.nnpSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnnpSa03OperationCompleted);
            }
            this.InvokeAsync("nnpSa03", new object[] {
                        nnpSa031}, this.nnpSa03OperationCompleted, userState);
        }

        private void OnnnpSa03OperationCompleted(object arg) {
            if ((this.nnpSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nnpSa03Completed(this, new nnpSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht nnpSh01([System.Xml.Serialization.XmlElementAttribute("nnpSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSh01 nnpSh011) {
            object[] results = this.Invoke("nnpSh01", new object[] {
                        nnpSh011});
            return ((Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginnnpSh01(nnpSh01 nnpSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nnpSh01", new object[] {
                        nnpSh011}, callback, asyncState);
        }

        public Bv03Bericht EndnnpSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void nnpSh01Async(nnpSh01 nnpSh011) {
            this.nnpSh01Async(nnpSh011, null);
        }

        public void nnpSh01Async(nnpSh01 nnpSh011, object userState) {
            if ((this.nnpSh01OperationCompleted == null)) {
                this.nnpSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnnpSh01OperationCompleted);
            }
            this.InvokeAsync("nnpSh01", new object[] {
                        nnpSh011}, this.nnpSh01OperationCompleted, userState);
        }

        private void OnnnpSh01OperationCompleted(object arg) {
            if ((this.nnpSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nnpSh01Completed(this, new nnpSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/nnpSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht nnpSh03([System.Xml.Serialization.XmlElementAttribute("nnpSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] nnpSh03 nnpSh031) {
            object[] results = this.Invoke("nnpSh03", new object[] {
                        nnpSh031});
            return ((Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginnnpSh03(nnpSh03 nnpSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("nnpSh03", new object[] {
                        nnpSh031}, callback, asyncState);
        }

        public Bv03Bericht EndnnpSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void nnpSh03Async(nnpSh03 nnpSh031) {
            this.nnpSh03Async(nnpSh031, null);
        }

        public void nnpSh03Async(nnpSh03 nnpSh031, object userState) {
            if ((this.nnpSh03OperationCompleted == null)) {
                this.nnpSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnnpSh03OperationCompleted);
            }
            this.InvokeAsync("nnpSh03", new object[] {
                        nnpSh031}, this.nnpSh03OperationCompleted, userState);
        }

        private void OnnnpSh03OperationCompleted(object arg) {
            if ((this.nnpSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nnpSh03Completed(this, new nnpSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht npsLk01([System.Xml.Serialization.XmlElementAttribute("npsLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NPSLk01 npsLk011) {
            object[] results = this.Invoke("npsLk01", new object[] {
                        npsLk011});
            return ((Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginnpsLk01(NPSLk01 npsLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("npsLk01", new object[] {
                        npsLk011}, callback, asyncState);
        }

        public Bv03Bericht EndnpsLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }

        public void npsLk01Async(NPSLk01 npsLk011) {
            this.npsLk01Async(npsLk011, null);
        }

        public void npsLk01Async(NPSLk01 npsLk011, object userState) {
            if ((this.npsLk01OperationCompleted == null)) {
                this.npsLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnnpsLk01OperationCompleted);
            }
            this.InvokeAsync("npsLk01", new object[] {
                        npsLk011}, this.npsLk01OperationCompleted, userState);
        }

        private void OnnpsLk01OperationCompleted(object arg) {
            if ((this.npsLk01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.npsLk01Completed(this, new npsLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht npsSa01([System.Xml.Serialization.XmlElementAttribute("npsSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] NPSSa01 npsSa011) {
            object[] results = this.Invoke("npsSa01", new object[] {
                        npsSa011});
            return ((Bv03Bericht)(results[0]));
        }

        public System.IAsyncResult BeginnpsSa01(NPSSa01 npsSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("npsSa01", new object[] {
                        npsSa011}, callback, asyncState);
        }

        public Bv03Bericht EndnpsSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
    }
}
