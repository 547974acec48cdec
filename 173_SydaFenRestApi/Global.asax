<%@ Application Inherits="SydaFen.RestApi.WebApiApplication" Language="C#" %>
