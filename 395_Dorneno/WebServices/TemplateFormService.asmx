<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.TemplateFormService, QuanoBex" %>
