<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.BAGServices, Dorneno.TorraDex" %>
