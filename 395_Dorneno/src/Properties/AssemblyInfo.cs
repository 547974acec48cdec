// The site's start before Application_Start (QuanoBex.PreApplicationStart.Start): nothing else calls it.
using System.Web;

[assembly: PreApplicationStartMethod(typeof(QuanoBex.PreApplicationStart), "Start")]
