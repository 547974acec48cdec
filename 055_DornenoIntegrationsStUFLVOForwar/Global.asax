<%@ Application Inherits="Dorneno.Integrations.StUFLVO.ForwardService.Global" Language="C#" %>
