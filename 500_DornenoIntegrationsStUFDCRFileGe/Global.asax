<%@ Application Inherits="Dorneno.Integrations.StUFDCR.FileGeneratorService.Global" Language="C#" %>
