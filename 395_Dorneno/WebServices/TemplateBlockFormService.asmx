<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.TemplateBlockFormService, QuanoBex" %>
