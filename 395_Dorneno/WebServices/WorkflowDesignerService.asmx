<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.WorkflowDesignerService, QuanoBex" %>
