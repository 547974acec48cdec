<%@ Application Inherits="Dorneno.Integrations.StUFLVO.ReceptionService.Global" Language="C#" %>
