<%@ Application Inherits="Dorneno.Kcs.SystemComponents.Web.Global" Language="C#" %>
