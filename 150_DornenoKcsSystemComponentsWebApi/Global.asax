<%@ Application Inherits="Dorneno.Kcs.SystemComponents.WebApi.WebApiApplication" Language="C#" %>
