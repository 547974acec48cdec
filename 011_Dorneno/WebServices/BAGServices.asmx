<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.BAGServices, MideTec" %>
