<%@ Application Inherits="Dorneno.Integrations.StUFDCR.DocumentMergeReceptionService.Global" Language="C#" %>
