<%@ Application Codebehind="Global.asax.cs" Inherits="Dorneno.Integrations.ExternalData.EventReceptionService.Global" Language="C#" %>
