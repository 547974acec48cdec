<%@ Application Codebehind="Global.asax.cs" Inherits="Dorneno.Integration.Admin.Web.Global" Language="C#" %>
