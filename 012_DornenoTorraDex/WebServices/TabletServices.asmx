<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.TabletServices, Dorneno.TorraDex" %>
