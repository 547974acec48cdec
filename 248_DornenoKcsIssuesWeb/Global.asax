<%@ Application Inherits="Dorneno.Kcs.Issues.Web.Global" Language="C#" %>
