<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ValidationSetFormService, QuanoBex" %>
