<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.CkEditorServices, Dorneno.TorraDex" %>
