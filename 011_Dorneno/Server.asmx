<%@ WebService Language="C#" Class="Dorneno.SydaFen.Server, MideTec" %>
