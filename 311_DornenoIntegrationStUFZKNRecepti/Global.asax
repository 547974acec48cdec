<%@ Application Inherits="Dorneno.Integration.StUFZKN.ReceptionService.Global" Language="C#" %>
