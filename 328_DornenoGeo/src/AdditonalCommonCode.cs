/*
 * Two enumerations: the kinds of map layer, including NotSet, and the result codes of a URL check,
 * ending with Valid.
 */
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Dorneno.Geo
{
  public enum LayerType
  {
    NotSet,
    TMS,
    WMTS,
    WMS,
    WFS
  }

  public enum CheckUrlResult
  {
    Error,
    NotFound,
    NeedsBasicAuth,
    BasicAuthFailed,
    NotWFS,
    NoUsableWFSLayers,
    NotWhiteListed,
    RedirectJOINWfsUrl,
    Valid
  }
}
