// The panel's web part manager, as its markup declares it (ID MideTecPartManager; see 234's compiled copy of WebPartManagerPanel.ascx).
public partial class WebPartManagerPanel
{
    protected global::Dorneno.SydaFen.DornenoFMWebPartManager MideTecPartManager;
}
