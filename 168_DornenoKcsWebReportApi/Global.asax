<%@ Application Inherits="Dorneno.Kcs.Web.ReportApi.WebApiApplication" Language="C#" %>
