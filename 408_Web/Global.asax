<%@ Application Inherits="Dorneno.Kcs.ContactHistory.Web.RebusWeb" Language="C#" %>
