/*
 * Sends one npsLv01 request message to a SOAP service over HTTP and returns the npsLa01 answer
 * message, using the transport and XML serialization built into SoapHttpClientProtocol. The
 * constructor sets a default endpoint. The attributes on the class tell the serializer which
 * derived schema types it may meet. The single operation method passes its request to the
 * inherited Invoke and casts the first result back to the answer type. Apart from inherited
 * settings such as Url and Timeout, the client keeps no state between calls. Callers construct it,
 * optionally change Url, and then call the operation.
 */
namespace Dorneno.Integrations.StUF.BG.BeantwoordVraag
{
    using System.Xml.Serialization;

    // The binding attribute names the SOAP binding and its XML namespace for the method below.
    // Each XmlInclude registers a derived type with the XmlSerializer that Invoke uses. This lets
    // an instance of that type sit in a member declared as its base type: it is written with an
    // xsi:type marker and read back as the derived type. If one of these lines is removed,
    // serializing such an instance throws InvalidOperationException, and a response that names the
    // type in xsi:type can no longer be deserialized into it.
    [System.Web.Services.WebServiceBindingAttribute(Name="SOAPOntvangSynchroon", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.Foutbericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeTargetMetEntiteittype))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeTarget))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeOther))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AnytypeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersKennisgeving))]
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AbstractGMLType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.StatusMetagegevenbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.AVRtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ARVtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ACDtabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.ParametersVraagbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dorneno.Integrations.StUF.BG.v0310.Stuurgegevens))]
    public class PrefillEformsClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        // The constructor only assigns the endpoint; every other protocol setting keeps the
        // default from the base class.
        public PrefillEformsClient() {
            // This is the default target for every call made through this instance. Set Url to
            // another address after construction and before calling the operation to reach a
            // different server, because Invoke reads Url at call time.
            this.Url = "http://mockhost.example:8088/mockSOAPOntvangSynchroon";
        }

        // The first string becomes the SOAPAction header sent with the request. Literal use means
        // the body follows the XML schema types directly, with no SOAP encoding. Bare parameter
        // style means the request object itself becomes the body element, not a wrapper named
        // after the method. Because of that, the XmlElement attributes on the parameter and the
        // return value set the element names and namespace that appear in the body. They must
        // match the service's contract, or the server will not recognise the request and the reply
        // will not map to npsLa01.
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/npsLv01-prs-GezinssituatieOpAdresAanvrager" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.WebMethodAttribute(MessageName = "npsLv01-prs-GezinssituatieOpAdresAanvrager")]
        [return: System.Xml.Serialization.XmlElementAttribute("npsLa01-prs-GezinssituatieOpAdresAanvrager", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        public Dorneno.Integrations.StUF.BG.v0310.npsLa01 GezinssituatieOpAdresAanvrager([System.Xml.Serialization.XmlElementAttribute("npsLv01-prs-GezinssituatieOpAdresAanvrager", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.npsLv01 npsLv011) {
            // Invoke serializes the parameter array into the request body, posts it synchronously
            // and blocks until the reply arrives or Timeout expires. It then deserializes the
            // response body into an object array with one entry per return part. The operation
            // name passed here must match the method's MessageName so that Invoke finds the
            // metadata built from the attributes above. A SOAP fault from the server surfaces as a
            // SoapException, and transport failures surface as WebException; neither is caught
            // here, so both reach the caller.
            object[] results = this.Invoke("npsLv01-prs-GezinssituatieOpAdresAanvrager", new object[] {
                        npsLv011});
            // With Bare style and a single return element, the answer is always at index zero. The
            // cast is valid because the return attribute maps the response element onto npsLa01.
            return ((Dorneno.Integrations.StUF.BG.v0310.npsLa01)(results[0]));
        }
    }
}
