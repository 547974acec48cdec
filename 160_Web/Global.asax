<%@ Application Inherits="Dorneno.Kcs.Themes.Web.RebusWeb" Language="C#" %>
