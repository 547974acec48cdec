<%@ Application Inherits="Dorneno.Kcs.Web.Api.WebApiApplication" Language="C#" %>
