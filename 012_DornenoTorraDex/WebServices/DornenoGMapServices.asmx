<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.DornenoGMapServices, Dorneno.TorraDex" %>
