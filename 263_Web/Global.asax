<%@ Application Inherits="Dorneno.Kcs.Tickets.Web.Global" Language="C#" %>
