<%@ Application Inherits="Dorneno.Kcs.Tasks.Web.Global" Language="C#" %>
