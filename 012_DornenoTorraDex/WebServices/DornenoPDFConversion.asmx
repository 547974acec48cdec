<%@ WebService Language="C#" Class="Dorneno.TorraDex.WebServices.DornenoPDFConversion, Dorneno.TorraDex" %>
