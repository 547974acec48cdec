<%@ WebService Language="C#" Class="Decos.SydaFen.WebServices.ScanServices, MideTec" %>
