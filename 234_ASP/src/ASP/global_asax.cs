namespace ASP {
    /// <summary>
    /// The application class ASP.NET generates from the MideTec site's Global.asax (Inherits="Dorneno.SydaFen.Global"),
    /// which the compiled screens name as their ApplicationInstance; no file held it.
    /// </summary>
    public class global_asax : global::Dorneno.SydaFen.Global {
    }
}
