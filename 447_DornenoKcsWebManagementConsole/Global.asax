<%@ Application Inherits="Dorneno.Kcs.Web.ManagementConsole.KcsApplication" Language="C#" %>
