namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310
{
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TimeClockPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TimeTopologyComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.setPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.animateColorPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.animateMotionPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.animatePrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.DefaultStylePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TemporalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ImageCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.EngineeringCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.DerivedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ProjectedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GeocentricCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VerticalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GeographicCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CompoundCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GeneralTransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ConversionRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.PassThroughOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ConcatenatedOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CoordinateOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.DatumRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CylindricalCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.PolarCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.UserDefinedCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.LinearCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ReferenceSystemRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TopoVolumePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TopoSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TopoCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TopoPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GeometricComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CompositeSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CompositeSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.CompositeCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiPolygonPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiLineStringPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MultiGeometryPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TimeGeometricPrimitivePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.LinearRingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AbstractMetaDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersVraagbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ZRASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ZRALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ZKRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ZKRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WYKSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WYKLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WRDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WRDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WPLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WPLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WGDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WGDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WDOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WDOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VESSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VESLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VBTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VBTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TGOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TGOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SRVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SRVSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SRVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SRVLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SBDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SBDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RSDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RSDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RDSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RDSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.PNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.PNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.OPRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.OPRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NPSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NPSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NNPSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NNPLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NATSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.NATLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MACSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.MACLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.LNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.LNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KZASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KZALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KWDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KWDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KGMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KGMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.IRESa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.IRELk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.HHDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.HHDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GORSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GORLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GEMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GEMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.BRTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.BRTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AVRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AVRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ARVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ARVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AOASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AOALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ACDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ACDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WYKbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WRDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WPLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WGDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.WDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.VBTtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.TDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SRVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.SBDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.RDStabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.OPRbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.LNDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KWDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.KGMtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.IREbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.HHDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GORbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.GEMbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.BRTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AVRtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ARVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AbstractGMLType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.Stuurgegevens))]
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol
    {





        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoLk01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdoLk01([System.Xml.Serialization.XmlElementAttribute("wdoLk01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WDOLk01 wdoLk011)
        {
            object[] results = this.Invoke("wdoLk01", new object[] {
                        wdoLk011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwdoLk01(Dorneno.Integrations.StUF.BG.v0310.WDOLk01 wdoLk011, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("wdoLk01", new object[] {
                        wdoLk011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdoLk01(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wdoLk01Async(Dorneno.Integrations.StUF.BG.v0310.WDOLk01 wdoLk011)
        {
            this.wdoLk01Async(wdoLk011, null);
        }

        /// <remarks/>
        public void wdoLk01Async(Dorneno.Integrations.StUF.BG.v0310.WDOLk01 wdoLk011, object userState)
        {
            if ((this.wdoLk01OperationCompleted == null))
            {
                this.wdoLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdoLk01OperationCompleted);
            }
            this.InvokeAsync("wdoLk01", new object[] {
                        wdoLk011}, this.wdoLk01OperationCompleted, userState);
        }

        private void OnwdoLk01OperationCompleted(object arg)
        {
            if ((this.wdoLk01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdoLk01Completed(this, new wdoLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSa01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdoSa01([System.Xml.Serialization.XmlElementAttribute("wdoSa01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.WDOSa01 wdoSa011)
        {
            object[] results = this.Invoke("wdoSa01", new object[] {
                        wdoSa011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwdoSa01(Dorneno.Integrations.StUF.BG.v0310.WDOSa01 wdoSa011, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("wdoSa01", new object[] {
                        wdoSa011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdoSa01(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wdoSa01Async(Dorneno.Integrations.StUF.BG.v0310.WDOSa01 wdoSa011)
        {
            this.wdoSa01Async(wdoSa011, null);
        }

        /// <remarks/>
        public void wdoSa01Async(Dorneno.Integrations.StUF.BG.v0310.WDOSa01 wdoSa011, object userState)
        {
            if ((this.wdoSa01OperationCompleted == null))
            {
                this.wdoSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdoSa01OperationCompleted);
            }
            this.InvokeAsync("wdoSa01", new object[] {
                        wdoSa011}, this.wdoSa01OperationCompleted, userState);
        }

        private void OnwdoSa01OperationCompleted(object arg)
        {
            if ((this.wdoSa01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdoSa01Completed(this, new wdoSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSa03", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdoSa03([System.Xml.Serialization.XmlElementAttribute("wdoSa03", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdoSa03 wdoSa031)
        {
            object[] results = this.Invoke("wdoSa03", new object[] {
                        wdoSa031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwdoSa03(Dorneno.Integrations.StUF.BG.v0310.wdoSa03 wdoSa031, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("wdoSa03", new object[] {
                        wdoSa031}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdoSa03(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wdoSa03Async(Dorneno.Integrations.StUF.BG.v0310.wdoSa03 wdoSa031)
        {
            this.wdoSa03Async(wdoSa031, null);
        }

        /// <remarks/>
        public void wdoSa03Async(Dorneno.Integrations.StUF.BG.v0310.wdoSa03 wdoSa031, object userState)
        {
            if ((this.wdoSa03OperationCompleted == null))
            {
                this.wdoSa03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdoSa03OperationCompleted);
            }
            this.InvokeAsync("wdoSa03", new object[] {
                        wdoSa031}, this.wdoSa03OperationCompleted, userState);
        }

        private void OnwdoSa03OperationCompleted(object arg)
        {
            if ((this.wdoSa03Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdoSa03Completed(this, new wdoSa03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSh01", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdoSh01([System.Xml.Serialization.XmlElementAttribute("wdoSh01", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdoSh01 wdoSh011)
        {
            object[] results = this.Invoke("wdoSh01", new object[] {
                        wdoSh011});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwdoSh01(Dorneno.Integrations.StUF.BG.v0310.wdoSh01 wdoSh011, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("wdoSh01", new object[] {
                        wdoSh011}, callback, asyncState);
        }

        /// <remarks/>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndwdoSh01(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public void wdoSh01Async(Dorneno.Integrations.StUF.BG.v0310.wdoSh01 wdoSh011)
        {
            this.wdoSh01Async(wdoSh011, null);
        }

        /// <remarks/>
        public void wdoSh01Async(Dorneno.Integrations.StUF.BG.v0310.wdoSh01 wdoSh011, object userState)
        {
            if ((this.wdoSh01OperationCompleted == null))
            {
                this.wdoSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnwdoSh01OperationCompleted);
            }
            this.InvokeAsync("wdoSh01", new object[] {
                        wdoSh011}, this.wdoSh01OperationCompleted, userState);
        }

        private void OnwdoSh01OperationCompleted(object arg)
        {
            if ((this.wdoSh01Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.wdoSh01Completed(this, new wdoSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/wdoSh03", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht wdoSh03([System.Xml.Serialization.XmlElementAttribute("wdoSh03", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.wdoSh03 wdoSh031)
        {
            object[] results = this.Invoke("wdoSh03", new object[] {
                        wdoSh031});
            return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginwdoSh03(Dorneno.Integrations.StUF.BG.v0310.wdoSh03 wdoSh031, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("wdoSh03", new object[] {
                        wdoSh031}, callback, asyncState);
        }
    }
}
