<%@ Application Inherits="Dorneno.Kcs.Documents.Web.RebusWeb" Language="C#" %>
