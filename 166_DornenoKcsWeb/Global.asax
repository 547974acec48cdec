<%@ Application Inherits="Dorneno.Kcs.Web.KcsApplication" Language="C#" %>
