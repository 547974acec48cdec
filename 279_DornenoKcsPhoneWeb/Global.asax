<%@ Application Inherits="Dorneno.Kcs.Phone.Web.Global" Language="C#" %>
