<%@ Application Inherits="Dorneno.Kcs.Files.Web.RebusWeb" Language="C#" %>
