<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.TemplateEditorFormService, QuanoBex" %>
