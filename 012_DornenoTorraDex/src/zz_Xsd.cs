// Placeholder while issue 26's TorraDex site is measured: replace with the real declaration.
namespace Dorneno.DornenoApp { public class Xsd { public Xsd(object a){} } }
