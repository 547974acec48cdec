namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using Dorneno.Integrations.StUF.BG.v0310;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    [XmlInclude(typeof(v0310.TimeClockPropertyType))]
    [XmlInclude(typeof(v0310.TimeTopologyComplexPropertyType))]
    [XmlInclude(typeof(v0310.setPrototype))]
    [XmlInclude(typeof(v0310.animateColorPrototype))]
    [XmlInclude(typeof(v0310.animateMotionPrototype))]
    [XmlInclude(typeof(v0310.animatePrototype))]
    [XmlInclude(typeof(v0310.DefaultStylePropertyType))]
    [XmlInclude(typeof(v0310.TemporalCRSRefType))]
    [XmlInclude(typeof(v0310.ImageCRSRefType))]
    [XmlInclude(typeof(v0310.EngineeringCRSRefType))]
    [XmlInclude(typeof(v0310.DerivedCRSRefType))]
    [XmlInclude(typeof(v0310.ProjectedCRSRefType))]
    [XmlInclude(typeof(v0310.GeocentricCRSRefType))]
    [XmlInclude(typeof(v0310.VerticalCRSRefType))]
    [XmlInclude(typeof(v0310.GeographicCRSRefType))]
    [XmlInclude(typeof(v0310.CompoundCRSRefType))]
    [XmlInclude(typeof(v0310.TransformationRefType))]
    [XmlInclude(typeof(v0310.GeneralTransformationRefType))]
    [XmlInclude(typeof(v0310.ConversionRefType))]
    [XmlInclude(typeof(v0310.PassThroughOperationRefType))]
    [XmlInclude(typeof(v0310.ConcatenatedOperationRefType))]
    [XmlInclude(typeof(v0310.CoordinateOperationRefType))]
    [XmlInclude(typeof(v0310.DatumRefType))]
    [XmlInclude(typeof(v0310.CylindricalCSRefType))]
    [XmlInclude(typeof(v0310.PolarCSRefType))]
    [XmlInclude(typeof(v0310.UserDefinedCSRefType))]
    [XmlInclude(typeof(v0310.LinearCSRefType))]
    [XmlInclude(typeof(v0310.ReferenceSystemRefType))]
    [XmlInclude(typeof(v0310.TopoVolumePropertyType))]
    [XmlInclude(typeof(v0310.TopoSurfacePropertyType))]
    [XmlInclude(typeof(v0310.TopoCurvePropertyType))]
    [XmlInclude(typeof(v0310.TopoPointPropertyType))]
    [XmlInclude(typeof(v0310.GeometricComplexPropertyType))]
    [XmlInclude(typeof(v0310.CompositeSolidPropertyType))]
    [XmlInclude(typeof(v0310.CompositeSurfacePropertyType))]
    [XmlInclude(typeof(v0310.CompositeCurvePropertyType))]
    [XmlInclude(typeof(v0310.MultiPolygonPropertyType))]
    [XmlInclude(typeof(v0310.MultiLineStringPropertyType))]
    [XmlInclude(typeof(v0310.MultiSolidPropertyType))]
    [XmlInclude(typeof(v0310.MultiSurfacePropertyType))]
    [XmlInclude(typeof(v0310.MultiCurvePropertyType))]
    [XmlInclude(typeof(v0310.MultiPointPropertyType))]
    [XmlInclude(typeof(v0310.MultiGeometryPropertyType))]
    [XmlInclude(typeof(v0310.RingPropertyType))]
    [XmlInclude(typeof(v0310.TimeGeometricPrimitivePropertyType))]
    [XmlInclude(typeof(v0310.LinearRingPropertyType))]
    [XmlInclude(typeof(v0310.AbstractMetaDataType))]
    [XmlInclude(typeof(v0310.AnytypeTargetMetEntiteittype))]
    [XmlInclude(typeof(v0310.AnytypeTarget))]
    [XmlInclude(typeof(v0310.AnytypeOther))]
    [XmlInclude(typeof(v0310.AnytypeKennisgeving))]
    [XmlInclude(typeof(v0310.ParametersVraagbasis))]
    [XmlInclude(typeof(v0310.ParametersAntwoord))]
    [XmlInclude(typeof(v0310.ZRASa02))]
    [XmlInclude(typeof(v0310.ZRALk02))]
    [XmlInclude(typeof(v0310.ZKRSa02))]
    [XmlInclude(typeof(v0310.ZKRLk02))]
    [XmlInclude(typeof(v0310.WYKSa02))]
    [XmlInclude(typeof(v0310.WYKLk02))]
    [XmlInclude(typeof(v0310.WRDSa02))]
    [XmlInclude(typeof(v0310.WRDLk02))]
    [XmlInclude(typeof(v0310.WPLSa02))]
    [XmlInclude(typeof(v0310.WPLLk02))]
    [XmlInclude(typeof(v0310.WOZSa02))]
    [XmlInclude(typeof(v0310.WOZLk02))]
    [XmlInclude(typeof(v0310.WGDSa02))]
    [XmlInclude(typeof(v0310.WGDLk02))]
    [XmlInclude(typeof(v0310.WDOSa02))]
    [XmlInclude(typeof(v0310.WDOLk02))]
    [XmlInclude(typeof(v0310.WDLSa02))]
    [XmlInclude(typeof(v0310.WDLLk02))]
    [XmlInclude(typeof(v0310.VESSa02))]
    [XmlInclude(typeof(v0310.VESLk02))]
    [XmlInclude(typeof(v0310.VBTSa02))]
    [XmlInclude(typeof(v0310.VBTLk02))]
    [XmlInclude(typeof(v0310.TGOSa02))]
    [XmlInclude(typeof(v0310.TGOLk02))]
    [XmlInclude(typeof(v0310.TDLSa02))]
    [XmlInclude(typeof(v0310.TDLLk02))]
    [XmlInclude(typeof(v0310.SRVSa02))]
    [XmlInclude(typeof(v0310.SRVSa01))]
    [XmlInclude(typeof(v0310.SRVLk02))]
    [XmlInclude(typeof(v0310.SRVLk01))]
    [XmlInclude(typeof(v0310.SBDSa02))]
    [XmlInclude(typeof(v0310.SBDLk02))]
    [XmlInclude(typeof(v0310.RSDSa02))]
    [XmlInclude(typeof(v0310.RSDLk02))]
    [XmlInclude(typeof(v0310.RDSSa02))]
    [XmlInclude(typeof(v0310.RDSLk02))]
    [XmlInclude(typeof(v0310.PNDSa02))]
    [XmlInclude(typeof(v0310.PNDLk02))]
    [XmlInclude(typeof(v0310.OPRSa02))]
    [XmlInclude(typeof(v0310.OPRLk02))]
    [XmlInclude(typeof(v0310.NPSSa02))]
    [XmlInclude(typeof(v0310.NPSLk02))]
    [XmlInclude(typeof(v0310.NNPSa02))]
    [XmlInclude(typeof(v0310.NNPLk02))]
    [XmlInclude(typeof(v0310.NATSa02))]
    [XmlInclude(typeof(v0310.NATLk02))]
    [XmlInclude(typeof(v0310.MACSa02))]
    [XmlInclude(typeof(v0310.MACLk02))]
    [XmlInclude(typeof(v0310.LNDSa02))]
    [XmlInclude(typeof(v0310.LNDLk02))]
    [XmlInclude(typeof(v0310.KZASa02))]
    [XmlInclude(typeof(v0310.KZALk02))]
    [XmlInclude(typeof(v0310.KWDSa02))]
    [XmlInclude(typeof(v0310.KWDLk02))]
    [XmlInclude(typeof(v0310.KOZSa02))]
    [XmlInclude(typeof(v0310.KOZLk02))]
    [XmlInclude(typeof(v0310.KGMSa02))]
    [XmlInclude(typeof(v0310.KGMLk02))]
    [XmlInclude(typeof(v0310.IRESa02))]
    [XmlInclude(typeof(v0310.IRELk02))]
    [XmlInclude(typeof(v0310.HHDSa02))]
    [XmlInclude(typeof(v0310.HHDLk02))]
    [XmlInclude(typeof(v0310.GORSa02))]
    [XmlInclude(typeof(v0310.GORLk02))]
    [XmlInclude(typeof(v0310.GEMSa02))]
    [XmlInclude(typeof(v0310.GEMLk02))]
    [XmlInclude(typeof(v0310.BRTSa02))]
    [XmlInclude(typeof(v0310.BRTLk02))]
    [XmlInclude(typeof(v0310.AVRSa02))]
    [XmlInclude(typeof(v0310.AVRLk02))]
    [XmlInclude(typeof(v0310.ARVSa02))]
    [XmlInclude(typeof(v0310.ARVLk02))]
    [XmlInclude(typeof(v0310.AOASa02))]
    [XmlInclude(typeof(v0310.AOALk02))]
    [XmlInclude(typeof(v0310.ACDSa02))]
    [XmlInclude(typeof(v0310.ACDLk02))]
    [XmlInclude(typeof(v0310.WYKbasis))]
    [XmlInclude(typeof(v0310.WRDbasis))]
    [XmlInclude(typeof(v0310.WPLbasis))]
    [XmlInclude(typeof(v0310.WGDbasis))]
    [XmlInclude(typeof(v0310.WDLbasis))]
    [XmlInclude(typeof(v0310.VBTtabel))]
    [XmlInclude(typeof(v0310.TDLbasis))]
    [XmlInclude(typeof(v0310.SRVtabel))]
    [XmlInclude(typeof(v0310.SBDbasis))]
    [XmlInclude(typeof(v0310.RDStabel))]
    [XmlInclude(typeof(v0310.OPRbasis))]
    [XmlInclude(typeof(v0310.LNDtabel))]
    [XmlInclude(typeof(v0310.KWDbasis))]
    [XmlInclude(typeof(v0310.KGMtabel))]
    [XmlInclude(typeof(v0310.IREbasis))]
    [XmlInclude(typeof(v0310.HHDbasis))]
    [XmlInclude(typeof(v0310.GORbasis))]
    [XmlInclude(typeof(v0310.GEMbasis))]
    [XmlInclude(typeof(v0310.BRTbasis))]
    [XmlInclude(typeof(v0310.AVRtabel))]
    [XmlInclude(typeof(v0310.ARVtabel))]
    [XmlInclude(typeof(v0310.AbstractGMLType))]
    [XmlInclude(typeof(v0310.StatusMetagegevenbasis))]
    [XmlInclude(typeof(v0310.ACDtabel))]
    [XmlInclude(typeof(v0310.ParametersKennisgeving))]
    [XmlInclude(typeof(v0310.Stuurgegevens))]
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht oprSa01([System.Xml.Serialization.XmlElementAttribute("oprSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] OPRSa01 oprSa011) {
            object[] results = this.Invoke("oprSa01", new object[] {
                        oprSa011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginoprSa01(OPRSa01 oprSa011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("oprSa01", new object[] {
                        oprSa011}, callback, asyncState);
        }
        
        public Bv03Bericht EndoprSa01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void oprSa01Async(OPRSa01 oprSa011) {
            this.oprSa01Async(oprSa011, null);
        }
        
        public void oprSa01Async(OPRSa01 oprSa011, object userState) {
            if ((this.oprSa01OperationCompleted == null)) {
                this.oprSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoprSa01OperationCompleted);
            }
            this.InvokeAsync("oprSa01", new object[] {
                        oprSa011}, this.oprSa01OperationCompleted, userState);
        }
        
        private void OnoprSa01OperationCompleted(object arg) {
            if ((this.oprSa01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oprSa01Completed(this, new oprSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht oprSa03([System.Xml.Serialization.XmlElementAttribute("oprSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.oprSa03 oprSa031) {
            object[] results = this.Invoke("oprSa03", new object[] {
                        oprSa031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginoprSa03(Dorneno.Integrations.StUF.BG.v0310.oprSa03 oprSa031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("oprSa03", new object[] {
                        oprSa031}, callback, asyncState);
        }
        
        public Bv03Bericht EndoprSa03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void oprSa03Async(Dorneno.Integrations.StUF.BG.v0310.oprSa03 oprSa031) {
            this.oprSa03Async(oprSa031, null);
        }
        
        public void oprSa03Async(Dorneno.Integrations.StUF.BG.v0310.oprSa03 oprSa031, object userState) {
            if ((this.oprSa03OperationCompleted == null)) {
                this.oprSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoprSa03OperationCompleted);
            }
            this.InvokeAsync("oprSa03", new object[] {
                        oprSa031}, this.oprSa03OperationCompleted, userState);
        }
        
        private void OnoprSa03OperationCompleted(object arg) {
            if ((this.oprSa03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oprSa03Completed(this, new oprSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht oprSh01([System.Xml.Serialization.XmlElementAttribute("oprSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.oprSh01 oprSh011) {
            object[] results = this.Invoke("oprSh01", new object[] {
                        oprSh011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginoprSh01(Dorneno.Integrations.StUF.BG.v0310.oprSh01 oprSh011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("oprSh01", new object[] {
                        oprSh011}, callback, asyncState);
        }
        
        public Bv03Bericht EndoprSh01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void oprSh01Async(Dorneno.Integrations.StUF.BG.v0310.oprSh01 oprSh011) {
            this.oprSh01Async(oprSh011, null);
        }
        
        public void oprSh01Async(Dorneno.Integrations.StUF.BG.v0310.oprSh01 oprSh011, object userState) {
            if ((this.oprSh01OperationCompleted == null)) {
                this.oprSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoprSh01OperationCompleted);
            }
            this.InvokeAsync("oprSh01", new object[] {
                        oprSh011}, this.oprSh01OperationCompleted, userState);
        }
        
        private void OnoprSh01OperationCompleted(object arg) {
            if ((this.oprSh01Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oprSh01Completed(this, new oprSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/oprSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht oprSh03([System.Xml.Serialization.XmlElementAttribute("oprSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.oprSh03 oprSh031) {
            object[] results = this.Invoke("oprSh03", new object[] {
                        oprSh031});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginoprSh03(Dorneno.Integrations.StUF.BG.v0310.oprSh03 oprSh031, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("oprSh03", new object[] {
                        oprSh031}, callback, asyncState);
        }
        
        public Bv03Bericht EndoprSh03(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void oprSh03Async(Dorneno.Integrations.StUF.BG.v0310.oprSh03 oprSh031) {
            this.oprSh03Async(oprSh031, null);
        }
        
        public void oprSh03Async(Dorneno.Integrations.StUF.BG.v0310.oprSh03 oprSh031, object userState) {
            if ((this.oprSh03OperationCompleted == null)) {
                this.oprSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnoprSh03OperationCompleted);
            }
            this.InvokeAsync("oprSh03", new object[] {
                        oprSh031}, this.oprSh03OperationCompleted, userState);
        }
        
        private void OnoprSh03OperationCompleted(object arg) {
            if ((this.oprSh03Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.oprSh03Completed(this, new oprSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/pndLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Bv03Bericht pndLk01([System.Xml.Serialization.XmlElementAttribute("pndLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.PNDLk01 pndLk011) {
            object[] results = this.Invoke("pndLk01", new object[] {
                        pndLk011});
            return ((Bv03Bericht)(results[0]));
        }
        
        public System.IAsyncResult BeginpndLk01(Dorneno.Integrations.StUF.BG.v0310.PNDLk01 pndLk011, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pndLk01", new object[] {
                        pndLk011}, callback, asyncState);
        }
        
        public Bv03Bericht EndpndLk01(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Bv03Bericht)(results[0]));
        }
        
        public void pndLk01Async(Dorneno.Integrations.StUF.BG.v0310.PNDLk01 pndLk011) {
            this.pndLk01Async(pndLk011, null);
        }
    }
}
