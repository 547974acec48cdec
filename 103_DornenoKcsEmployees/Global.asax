<%@ Application Inherits="Dorneno.Kcs.Employees.Web.RebusWeb" Language="C#" %>
