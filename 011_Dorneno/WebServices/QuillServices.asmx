<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.QuillServices, MideTec" %>
