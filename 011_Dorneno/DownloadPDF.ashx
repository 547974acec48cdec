<%@ WebHandler Class="Dorneno.ManagementReports.Viewer.DownloadPDF, MideTec" %>
