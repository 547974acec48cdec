<%@ Application Inherits="Dorneno.Kcs.Domains.Web.RebusWeb" Language="C#" %>
