<%@ Application Inherits="Dorneno.Kcs.Cases.Web.RebusWeb" Language="C#" %>
