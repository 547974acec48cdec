// The site's start before Application_Start (Dorneno.SydaFen.PreApplicationStart.Start): nothing else calls it.
using System.Web;

[assembly: PreApplicationStartMethod(typeof(Dorneno.SydaFen.PreApplicationStart), "Start")]
