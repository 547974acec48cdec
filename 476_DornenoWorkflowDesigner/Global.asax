<%@ Application Inherits="Dorneno.Workflow.Designer.WCF.WFDesignerApplication" Language="C#" %>
