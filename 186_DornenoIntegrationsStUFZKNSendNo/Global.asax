<%@ Application Inherits="Dorneno.Integrations.StUFZKN.SendNotificationService.Global" Language="C#" %>
