<%@ Application Inherits="Dorneno.Join.Management.Controllers.WebApiApplication" Language="C#" %>
