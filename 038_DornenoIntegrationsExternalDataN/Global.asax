<%@ Application Codebehind="Global.asax.cs" Inherits="Dorneno.Integrations.ExternalData.NotificationReceptionService.Global" Language="C#" %>
