<%@ WebService Language="C#" Class="Decos.TorraDex.DDCWebService, Dorneno.TorraDex" %>
