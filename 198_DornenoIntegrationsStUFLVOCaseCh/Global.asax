<%@ Application Inherits="Dorneno.Integrations.StUFLVO.CaseChangeService.Global" Language="C#" %>
