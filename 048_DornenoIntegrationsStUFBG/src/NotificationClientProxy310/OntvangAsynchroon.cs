#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SOAPOntvangAsynchroon", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.setPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.animateColorPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.animateMotionPrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.animatePrototype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.DefaultStylePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TemporalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ImageCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.EngineeringCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.DerivedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ProjectedCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GeocentricCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VerticalCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GeographicCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CompoundCRSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GeneralTransformationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ConversionRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.PassThroughOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ConcatenatedOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CoordinateOperationRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.DatumRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CylindricalCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.PolarCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.UserDefinedCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.LinearCSRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ReferenceSystemRefType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TopoVolumePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TopoSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TopoCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TopoPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GeometricComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CompositeSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CompositeSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.CompositeCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiPolygonPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiLineStringPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiSolidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiSurfacePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiCurvePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiPointPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MultiGeometryPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TimeGeometricPrimitivePropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TimeClockPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TimeTopologyComplexPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.LinearRingPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AbstractMetaDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ParametersVraagbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ZRASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ZRALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ZKRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ZKRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WYKSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WYKLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WRDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WRDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WPLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WPLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WGDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WGDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WDOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WDOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VESSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VESLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VBTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VBTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TGOSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TGOLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TDLSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TDLLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SRVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SRVSa01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SRVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SRVLk01))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SBDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SBDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RSDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RSDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RDSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RDSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.PNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.PNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.OPRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.OPRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NPSSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NPSLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NNPSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NNPLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NATSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.NATLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MACSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.MACLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.LNDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.LNDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KZASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KZALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KWDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KWDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KOZSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KOZLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KGMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KGMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.IRESa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.IRELk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.HHDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.HHDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GORSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GORLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GEMSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GEMLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.BRTSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.BRTLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AVRSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AVRLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ARVSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ARVLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AOASa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AOALk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ACDSa02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ACDLk02))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WYKbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WRDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WPLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WGDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.WDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.VBTtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.TDLbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SRVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.SBDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.RDStabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.OPRbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.LNDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KWDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.KGMtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.IREbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.HHDbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GORbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.GEMbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.BRTbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AVRtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ARVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.AbstractGMLType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.ParametersKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(v0310.Stuurgegevens))]
    public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback Bv03OperationCompleted;
        private System.Threading.SendOrPostCallback Fo01OperationCompleted;
        private System.Threading.SendOrPostCallback Fo03OperationCompleted;
        private System.Threading.SendOrPostCallback acdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback acdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback acdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback aoaLk01OperationCompleted;
        private System.Threading.SendOrPostCallback aoaSa01OperationCompleted;
        private System.Threading.SendOrPostCallback aoaSa03OperationCompleted;
        private System.Threading.SendOrPostCallback aoaSh01OperationCompleted;
        private System.Threading.SendOrPostCallback aoaSh03OperationCompleted;
        private System.Threading.SendOrPostCallback arvLk01OperationCompleted;
        private System.Threading.SendOrPostCallback arvSa01OperationCompleted;
        private System.Threading.SendOrPostCallback arvSa03OperationCompleted;
        private System.Threading.SendOrPostCallback avrLk01OperationCompleted;
        private System.Threading.SendOrPostCallback avrSa01OperationCompleted;
        private System.Threading.SendOrPostCallback avrSa03OperationCompleted;
        private System.Threading.SendOrPostCallback brtLk01OperationCompleted;
        private System.Threading.SendOrPostCallback brtSa01OperationCompleted;
        private System.Threading.SendOrPostCallback brtSa03OperationCompleted;
        private System.Threading.SendOrPostCallback brtSh01OperationCompleted;
        private System.Threading.SendOrPostCallback brtSh03OperationCompleted;
        private System.Threading.SendOrPostCallback gemLk01OperationCompleted;
        private System.Threading.SendOrPostCallback gemSa01OperationCompleted;
        private System.Threading.SendOrPostCallback gemSa03OperationCompleted;
        private System.Threading.SendOrPostCallback gemSh01OperationCompleted;
        private System.Threading.SendOrPostCallback gemSh03OperationCompleted;
        private System.Threading.SendOrPostCallback gorLk01OperationCompleted;
        private System.Threading.SendOrPostCallback gorSa01OperationCompleted;
        private System.Threading.SendOrPostCallback gorSa03OperationCompleted;
        private System.Threading.SendOrPostCallback gorSh01OperationCompleted;
        private System.Threading.SendOrPostCallback gorSh03OperationCompleted;
        private System.Threading.SendOrPostCallback hhdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback hhdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback hhdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback hhdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback hhdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback ireLk01OperationCompleted;
        private System.Threading.SendOrPostCallback ireSa01OperationCompleted;
        private System.Threading.SendOrPostCallback ireSa03OperationCompleted;
        private System.Threading.SendOrPostCallback ireSh01OperationCompleted;
        private System.Threading.SendOrPostCallback ireSh03OperationCompleted;
        private System.Threading.SendOrPostCallback kgmLk01OperationCompleted;
        private System.Threading.SendOrPostCallback kgmSa01OperationCompleted;
        private System.Threading.SendOrPostCallback kgmSa03OperationCompleted;
        private System.Threading.SendOrPostCallback kozLk01OperationCompleted;
        private System.Threading.SendOrPostCallback kozSa01OperationCompleted;
        private System.Threading.SendOrPostCallback kozSa03OperationCompleted;
        private System.Threading.SendOrPostCallback kozSh01OperationCompleted;
        private System.Threading.SendOrPostCallback kozSh03OperationCompleted;
        private System.Threading.SendOrPostCallback kwdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback kwdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback kwdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback kwdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback kwdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback kzaLk01OperationCompleted;
        private System.Threading.SendOrPostCallback kzaSa01OperationCompleted;
        private System.Threading.SendOrPostCallback kzaSa03OperationCompleted;
        private System.Threading.SendOrPostCallback kzaSh01OperationCompleted;
        private System.Threading.SendOrPostCallback kzaSh03OperationCompleted;
        private System.Threading.SendOrPostCallback lndLk01OperationCompleted;
        private System.Threading.SendOrPostCallback lndSa01OperationCompleted;
        private System.Threading.SendOrPostCallback lndSa03OperationCompleted;
        private System.Threading.SendOrPostCallback macLk01OperationCompleted;
        private System.Threading.SendOrPostCallback macSa01OperationCompleted;
        private System.Threading.SendOrPostCallback macSa03OperationCompleted;
        private System.Threading.SendOrPostCallback macSh01OperationCompleted;
        private System.Threading.SendOrPostCallback macSh03OperationCompleted;
        private System.Threading.SendOrPostCallback natLk01OperationCompleted;
        private System.Threading.SendOrPostCallback natSa01OperationCompleted;
        private System.Threading.SendOrPostCallback natSa03OperationCompleted;
        private System.Threading.SendOrPostCallback nnpLk01OperationCompleted;
        private System.Threading.SendOrPostCallback nnpSa01OperationCompleted;
        private System.Threading.SendOrPostCallback nnpSa03OperationCompleted;
        private System.Threading.SendOrPostCallback nnpSh01OperationCompleted;
        private System.Threading.SendOrPostCallback nnpSh03OperationCompleted;
        private System.Threading.SendOrPostCallback npsLk01OperationCompleted;
        private System.Threading.SendOrPostCallback npsSa01OperationCompleted;
        private System.Threading.SendOrPostCallback npsSa03OperationCompleted;
        private System.Threading.SendOrPostCallback npsSh01OperationCompleted;
        private System.Threading.SendOrPostCallback npsSh03OperationCompleted;
        private System.Threading.SendOrPostCallback oprLk01OperationCompleted;
        private System.Threading.SendOrPostCallback oprSa01OperationCompleted;
        private System.Threading.SendOrPostCallback oprSa03OperationCompleted;
        private System.Threading.SendOrPostCallback oprSh01OperationCompleted;
        private System.Threading.SendOrPostCallback oprSh03OperationCompleted;
        private System.Threading.SendOrPostCallback pndLk01OperationCompleted;
        private System.Threading.SendOrPostCallback pndSa01OperationCompleted;
        private System.Threading.SendOrPostCallback pndSa03OperationCompleted;
        private System.Threading.SendOrPostCallback pndSh01OperationCompleted;
        private System.Threading.SendOrPostCallback pndSh03OperationCompleted;
        private System.Threading.SendOrPostCallback rdsLk01OperationCompleted;
        private System.Threading.SendOrPostCallback rdsSa01OperationCompleted;
        private System.Threading.SendOrPostCallback rdsSa03OperationCompleted;
        private System.Threading.SendOrPostCallback rsdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback rsdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback rsdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback rsdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback rsdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback sbdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback sbdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback sbdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback sbdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback sbdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback tdlLk01OperationCompleted;
        private System.Threading.SendOrPostCallback tdlSa01OperationCompleted;
        private System.Threading.SendOrPostCallback tdlSa03OperationCompleted;
        private System.Threading.SendOrPostCallback tdlSh01OperationCompleted;
        private System.Threading.SendOrPostCallback tdlSh03OperationCompleted;
        private System.Threading.SendOrPostCallback tgoLk01OperationCompleted;
        private System.Threading.SendOrPostCallback tgoSa01OperationCompleted;
        private System.Threading.SendOrPostCallback tgoSa03OperationCompleted;
        private System.Threading.SendOrPostCallback tgoSh01OperationCompleted;
        private System.Threading.SendOrPostCallback tgoSh03OperationCompleted;
        private System.Threading.SendOrPostCallback vbtLk01OperationCompleted;
        private System.Threading.SendOrPostCallback vbtSa01OperationCompleted;
        private System.Threading.SendOrPostCallback vbtSa03OperationCompleted;
        private System.Threading.SendOrPostCallback vesLk01OperationCompleted;
        private System.Threading.SendOrPostCallback vesSa01OperationCompleted;
        private System.Threading.SendOrPostCallback vesSa03OperationCompleted;
        private System.Threading.SendOrPostCallback vesSh01OperationCompleted;
        private System.Threading.SendOrPostCallback vesSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wdlLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wdlSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wdlSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wdlSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wdlSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wdoLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wdoSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wdoSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wdoSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wdoSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wgdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wgdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wgdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wgdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wgdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wozLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wozSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wozSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wozSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wozSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wplLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wplSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wplSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wplSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wplSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wrdLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wrdSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wrdSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wrdSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wrdSh03OperationCompleted;
        private System.Threading.SendOrPostCallback wykLk01OperationCompleted;
        private System.Threading.SendOrPostCallback wykSa01OperationCompleted;
        private System.Threading.SendOrPostCallback wykSa03OperationCompleted;
        private System.Threading.SendOrPostCallback wykSh01OperationCompleted;
        private System.Threading.SendOrPostCallback wykSh03OperationCompleted;
        private System.Threading.SendOrPostCallback zkrLk01OperationCompleted;
        private System.Threading.SendOrPostCallback zkrSa01OperationCompleted;
        private System.Threading.SendOrPostCallback zkrSa03OperationCompleted;
        private System.Threading.SendOrPostCallback zkrSh01OperationCompleted;
        private System.Threading.SendOrPostCallback zkrSh03OperationCompleted;
        private System.Threading.SendOrPostCallback zraLk01OperationCompleted;
        private System.Threading.SendOrPostCallback zraSa01OperationCompleted;
        private System.Threading.SendOrPostCallback zraSa03OperationCompleted;
        private System.Threading.SendOrPostCallback zraSh01OperationCompleted;
        private System.Threading.SendOrPostCallback zraSh03OperationCompleted;
    }
}

#pragma warning restore 1591
