<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.ListServices, Dorneno.TorraDex" %>
