<%@ WebHandler Class="Dorneno.ManagementReports.Viewer.RenderGeneratedReport, MideTec" %>
