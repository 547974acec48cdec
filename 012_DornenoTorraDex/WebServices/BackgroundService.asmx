<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.BackgroundService, Dorneno.TorraDex" %>
